/*
 * Draws "Score : " followed by Fscore, the current round's score, with OnGUI. Update rebuilds the
 * text every frame, so a value passed to SetText lasts only until the next Update.
 */
using UnityEngine;

public class FHighScore : MonoBehaviour 
{
	public GUIStyle 							bubbleStyle; //Style for bubble text
	public int									fontSize;
	public Vector2								ScorePos;
	private static string    					_bubbleTxt;
	private Vector3 							rectPosition;
	
	
	// Use this for initialization
	void Awake ()
	{
		rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		bubbleStyle.fontSize = Mathf.FloorToInt(CCAppController.getMWidth(fontSize));
	}
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		_bubbleTxt = "Score : " + CCAppController.Fscore;
	}
	void OnGUI (){
		
		GUI.Label (new Rect (CCAppController.getMWidth(ScorePos.x),CCAppController.getMHeight(ScorePos.y),0,0), _bubbleTxt, bubbleStyle);
	}
	public static void SetText(string bubbleTxt)
	{
		_bubbleTxt = bubbleTxt;
	}
}
