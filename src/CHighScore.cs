/*
 * Draws the current score with a "Score : " prefix as a GUI label; Update rebuilds the static text
 * from CCAppController.Cscore every frame, OnGUI draws it at ScorePos, and Awake sizes the style's
 * font once.
 */
using UnityEngine;

public class CHighScore : MonoBehaviour {


	public GUIStyle bubbleStyle;
	public int fontSize;
	public Vector2 ScorePos;

	private static string _bubbleTxt;
	
	
	private Vector3 rectPosition;

	// Use this for initialization
	void Awake () {
		
		rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);

		
		bubbleStyle.fontSize = Mathf.FloorToInt(CCAppController.getMWidth(fontSize));

	}
	
	void Start () {
	}


	void Update () {
		_bubbleTxt ="Score : " + CCAppController.Cscore;
	}
	void OnGUI(){

		GUI.Label (new Rect (CCAppController.getMWidth (ScorePos.x), CCAppController.getMHeight (ScorePos.y), 0, 0), _bubbleTxt, bubbleStyle);
	}
	
	public static void SetText(string bubbleTxt)
	{
		_bubbleTxt = bubbleTxt;
		
		
		
	}

}
