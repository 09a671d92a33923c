/*
 * Draws the saved high score as a GUI label: Update copies CCAppController.Chighscore into a
 * static string every frame, OnGUI draws it at ScorePos through getMWidth and getMHeight, and
 * Awake sets the style's font size once.
 */
using UnityEngine;

public class CFinalHighScore : MonoBehaviour {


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
		_bubbleTxt = ""+CCAppController.Chighscore;
	}
	void OnGUI(){

		GUI.Label (new Rect (CCAppController.getMWidth (ScorePos.x), CCAppController.getMHeight (ScorePos.y), 0, 0), _bubbleTxt, bubbleStyle);
	}
	
	public static void SetText(string bubbleTxt)
	{
		_bubbleTxt = bubbleTxt;
		
		
		
	}

}
