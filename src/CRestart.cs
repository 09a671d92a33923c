/*
 * On start, marks the game over, keeps the larger of Cscore and Chighscore and saves it under
 * "CHighScore", then lets ScoreCheck choose between moving on and replaying. A later tap on the
 * collider, filtered by layer, loads scene index 2 unless the back screen or chartBoostShow flag
 * is set.
 */
using UnityEngine;

public class CRestart : MonoBehaviour
{
	public LayerMask				layer;
	void Start ()
	{
		CCAppController.gameOver = true;

		if(CCAppController.Cscore > CCAppController.Chighscore)
		{
			CCAppController.Chighscore = CCAppController.Cscore;
		}
		PlayerPrefs.SetInt("CHighScore",CCAppController.Chighscore);
		PlayerPrefs.Save();

		ScoreCheck ();
	}

	void Update ()
	{
		if(!CCAppController.backScreen && !CCAppController.chartBoostShow){
			if(Utility.isClicked_2Dlayer(GetComponent<Collider2D>(),layer))
			{
				CCAppController.gameOver = false;

				Application.LoadLevel(2);
			}
		}
	}

	public void ScoreCheck()
	{
		// With a requiredScore of 50, a score of 50 goes on to loadSceneNumber, while 49 clears
		// the score and flags and reloads this scene.
		if(CCAppController.Cscore >= DProjectManager.requiredScore)
		{
			Debug.LogError("Inside ScoreCheck ");
			Invoke("Load",0.01f);
		}
		else
		{
			DProjectManager.isReplay = true;
			Debug.LogError("Application Reloaded");
			CCAppController.Cscore = 0;
			CCAppController.Ctimeover = false;
			CCAppController.Cbombing =false;
			CCAppController.gameOver = false;
			Application.LoadLevel(Application.loadedLevel);
		}
	}

	public void Load()
	{
		Application.LoadLevel(DProjectManager.loadSceneNumber);
	}
}
