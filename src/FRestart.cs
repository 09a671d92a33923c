/*
 * On start, marks the game over and saves the larger of Fhighscore and Fscore under "FHighScore".
 * A later tap loads scene index 2 and clears gameOver, unless the back screen or chartBoostShow
 * flag is set.
 */
using UnityEngine;

public class FRestart : MonoBehaviour
{
	void Start ()
	{
		CCAppController.gameOver = true;

		if(CCAppController.Fhighscore < CCAppController.Fscore)
		{
			CCAppController.Fhighscore = CCAppController.Fscore;
		}
		PlayerPrefs.SetInt("FHighScore",CCAppController.Fhighscore);
		PlayerPrefs.Save();
	}

	void Update ()
	{
		if(!CCAppController.backScreen && !CCAppController.chartBoostShow){
			if(Utility.isClicked_2D(GetComponent<Collider2D>()))
			{
				CCAppController.gameOver = false;
				
				Application.LoadLevel(2);
			}
		}
	}
}
