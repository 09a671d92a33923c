using UnityEngine;

public class CGamePlayCount : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// A missing key is saved as 0 on first run, so the high score always reads as a number.
		if (!PlayerPrefs.HasKey ("CHighScore")) {
			PlayerPrefs.SetInt ("CHighScore", 0);
			CCAppController.Chighscore = 0;
		} else {
			CCAppController.Chighscore = PlayerPrefs.GetInt ("CHighScore");
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
