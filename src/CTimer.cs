/*
 * Counts timer down each physics step, and once it reaches zero sets Ctimeover, shows timeOver and
 * disables itself. Each step it also makes a two-digit seconds string, which OnGUI draws through
 * the static totalTime at a position scaled to the screen.
 */
using UnityEngine;

public class CTimer : MonoBehaviour 
{

	public GameObject		timeOver;
	public float 			timer = 0;
	public GUIStyle			testFont;
	private string			seconds;
	public static string	totalTime;
	public Vector2			timerPosition;
	private bool GameEnd;

	// Use this for initialization
	void Start ()
	{
		GameEnd = false;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	void FixedUpdate()
	{
		if (!GameEnd) {
			// Inside FixedUpdate, Time.deltaTime gives the fixed step length.
			timer -= Time.deltaTime;
		}
		if(timer <= 0)
		{
			GameEnd = true;
			CCAppController.Ctimeover = true;
			timeOver.SetActive(true);
			gameObject.SetActive(false);
		}
		 // The cast truncates toward zero, so 7.9 gives "07", 12.3 gives "12" and -0.4 gives "00".
		 int x = (int)timer;
		 seconds = x.ToString ();
		if(seconds.Length == 1){
		seconds = "0"+seconds;
		}
	}

	void OnGUI()
	{
		testFont.fontSize = (int)CCAppController.getMWidth(65);
		totalTime = seconds;
		GUI.Label (new Rect (CCAppController.getMWidth(timerPosition.x),CCAppController.getMHeight(timerPosition.y),0,0), totalTime, testFont);
	}
}
