// Stand-ins for the ad services, which are not rebuilt: AdMob (the ad network's banner) and
// WatchVideo (the rewarded-video ad). They log and do no network work.
using UnityEngine;

public static class AdMob
{
	public static void RequestBanner () { Debug.Log ("AdMob: RequestBanner"); }
	public static void HideBanner () { Debug.Log ("AdMob: HideBanner"); }
}

/// <summary>Shows no video and reports it watched to the object named in PlayerPrefs "ObjectToFind".</summary>
public class WatchVideo : MonoBehaviour
{
	void ShowRewardedAd ()
	{
		Debug.Log ("WatchVideo: ShowRewardedAd");
		GameObject.Find (PlayerPrefs.GetString ("ObjectToFind")).SendMessage ("VideoWatched");
	}
}
