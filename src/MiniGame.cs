/*
 * Sets up a mini-game scene. It resets CCAppController's score and end flags, registers itself
 * with DProjectManager, and then opens either the replay dialog, when DProjectManager.isReplay was
 * set, or the start dialog. Scenes 9 and 10 use miniGame and a replay counter that starts at 1;
 * other scenes use miniGameTapOddOne, with the counter at -1. On replay in scene 9 or 10, while
 * the PlayerPrefs key named after the scene number is still 0, a counter image is shown. Each
 * watched rewarded video then steps the counter down.
 */
using UnityEngine;



public class MiniGame : MonoBehaviour {
	public GameObject miniGame;
	public GameObject gamePlayDialog;
	public GameObject gameReplayDialog;

	/// <summary>
	/// Static, so it survives the scene reload in VideoWatched. Its value is also the name passed
	/// to GameObject.Find; for example, 2 looks for an object called "2".
	/// </summary>
	public static int replayTextCount=-1;

	public bool setTargetScore=false;
	public int targetScore=500;
	public GameObject replayText;
	public GameObject replayTextTimes;

	public GameObject score300;
	public GameObject playGame;

	public GameObject miniGameTapOddOne;



	void Start () {
		CCAppController.Cscore=0;
		CCAppController.Ctimeover=false;
		CCAppController.Cbombing=false;
		CCAppController.gameOver=false;

		DProjectManager.miniGame=this;
		if(DProjectManager.isReplay)
		{
			// Cleared first, so the next plain load of this scene starts normally and does not
			// replay again.
			DProjectManager.isReplay=false;
			Replay();

		}
		else
		{
			if(DProjectManager.loadSceneNumber==9 || DProjectManager.loadSceneNumber==10)
			{
				replayTextCount=1;
				score300.SetActive(true);
				playGame.SetActive(false);
			}
			else{
				replayTextCount=-1;

			}

		}

		if(setTargetScore)
		{
			DProjectManager.requiredScore=targetScore;
		}
	}
		
	void Update () {
		
	}
	public void StartMiniGame()
	{

		if(DProjectManager.loadSceneNumber==9 || DProjectManager.loadSceneNumber==10)
			miniGame.SetActive(true);
		else
			miniGameTapOddOne.SetActive(true);
		gamePlayDialog.SetActive(false);
		gameReplayDialog.SetActive(false);
		
	}
	public void Replay()
	{
		miniGame.SetActive(false);
		miniGameTapOddOne.SetActive (false);
		gamePlayDialog.SetActive(false);
		gameReplayDialog.SetActive(true);
		CheckVid();
	}

	void CheckVid()
	
	{if(PlayerPrefs.GetInt(""+DProjectManager.loadSceneNumber)==0 && DProjectManager.loadSceneNumber==9)
		{
			replayText.SetActive(false);
			replayTextTimes.SetActive(true);
			// A count of 0 is treated as 1, so there is an object named "1" to light up.
			if(replayTextCount==0)
			{
				replayTextCount=1;
			}
			if(GameObject.Find( ""+replayTextCount)!=null)
			{
				GameObject.Find( ""+replayTextCount).GetComponent<UnityEngine.UI.Image>().enabled=true;
			}
		}
			if(PlayerPrefs.GetInt(""+DProjectManager.loadSceneNumber)==0 && DProjectManager.loadSceneNumber==10)
			{
				replayText.SetActive(false);
				replayTextTimes.SetActive(true);
			if(replayTextCount==0)
			{
				replayTextCount=1;
			}
				if(GameObject.Find( ""+replayTextCount)!=null)
				{
					GameObject.Find( ""+replayTextCount).GetComponent<UnityEngine.UI.Image>().enabled=true;
				}
			}
	}
	public void WatchVideoCaller()
	{
		if(GameObject.Find("RewardedVideoCaller")!=null)
		{Debug.LogError("WatchVideoCaller");
			PlayerPrefs.SetString("ObjectToFind",gameObject.name);
			GameObject.Find("RewardedVideoCaller").GetComponent<WatchVideo>().SendMessage("ShowRewardedAd");
		}
		
	}
	public void VideoWatched()
	{Debug.LogError("VideoWatched "+replayTextCount);
		// Example: at 3, object "3" is turned off and the image on "2" is enabled, and the scene
		// stays. At 1, the count drops to 0, the scene's key is set to 1 so CheckVid skips the
		// counter later, and the scene reloads. Any other value also reloads the scene.
		if(replayTextCount==3 || replayTextCount==2)
		{
			if(GameObject.Find( ""+replayTextCount)!=null)
			{
				GameObject.Find( ""+replayTextCount).SetActive(false);
			}
			replayTextCount--;
			if(GameObject.Find( ""+replayTextCount)!=null)
			{
				GameObject.Find( ""+replayTextCount).GetComponent<UnityEngine.UI.Image>().enabled=true;
			}

		}
		else
		{Debug.LogError("VideoWatched Else");
			if(replayTextCount==1)
			{
				replayTextCount--;
				PlayerPrefs.SetInt(""+DProjectManager.loadSceneNumber,1);
			}
			Application.LoadLevel(DProjectManager.loadSceneNumber);
			Debug.LogError("VideoWatched");
		}
	}
	public void SceneSelection()
	{
		SceneLoader.LoadScene(4);
	}
}
