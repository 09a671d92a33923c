/*
 * Draws Fhighscore with OnGUI at ScorePos scaled to the screen, with a font size scaled from
 * fontSize. Update rebuilds the text every frame, so a value passed to SetText lasts only until
 * the next Update.
 */
using UnityEngine;

public class FFinalHighScore : MonoBehaviour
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
		// A 0.01 s delay lets the scene run briefly before loadSceneNumber is loaded.
		Invoke("Load",0.01f);
	}

	public void Load()
	{
		Application.LoadLevel(DProjectManager.loadSceneNumber);
	}

	// Update is called once per frame
	void Update ()
	{
		_bubbleTxt = string.Empty + CCAppController.Fhighscore;
		


	}
	void OnGUI (){
		
		GUI.Label (new Rect (CCAppController.getMWidth(ScorePos.x),CCAppController.getMHeight(ScorePos.y),0,0), _bubbleTxt, bubbleStyle);
	}
	public static void SetText(string bubbleTxt)
	{
		_bubbleTxt = bubbleTxt;
	}
}
