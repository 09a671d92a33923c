/*
 * Loads the saved "FHighScore" into CCAppController.Fhighscore, and on the first run creates the
 * key with 0.
 */
using UnityEngine;

public class FGamePlayCount : MonoBehaviour
{
	void Start ()
	{
		if(!PlayerPrefs.HasKey("FHighScore"))
		{
			PlayerPrefs.SetInt("FHighScore",0);
			CCAppController.Fhighscore = 0;
		}
		else
		{
			CCAppController.Fhighscore = PlayerPrefs.GetInt("FHighScore");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
