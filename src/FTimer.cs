/*
 * Counts timer down each physics step, and once it reaches zero sets Ftimeover, shows timeOver and
 * disables itself. Ftimeover is the flag FSpawner checks to stop respawning. OnGUI draws the
 * two-digit seconds through the static totalTime.
 */
using UnityEngine;

public class FTimer : MonoBehaviour 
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
			timer -= Time.deltaTime;
		}
		if (timer <= 0) {
						GameEnd = true;
						CCAppController.Ftimeover = true;
						timeOver.SetActive (true);
						gameObject.SetActive (false);
				}
		// The cast truncates, so 5.7 shows as "05" and 23.2 as "23".
		int x = (int)timer;
		seconds = x.ToString ();
		if (seconds.Length == 1) {
						seconds = "0" + seconds;
				}
	}

	void OnGUI()
	{
		testFont.fontSize = (int)CCAppController.getMWidth(65);
		totalTime = seconds;
		GUI.Label (new Rect (CCAppController.getMWidth(timerPosition.x),CCAppController.getMHeight(timerPosition.y),0,0), totalTime, testFont);
	}
}
