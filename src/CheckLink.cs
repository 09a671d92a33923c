/*
 * One second after start, unless RemoveAds is 1, it picks the banner for this scene. With
 * "CanShowPromotionBanner" at YES it hides AdMob and shows the promotion banner a second later;
 * otherwise it requests AdMob and hides the promotion banner.
 */
using UnityEngine;

public class CheckLink : MonoBehaviour {
	public GameObject moreGames;
	public GameObject promotionBanner;

	// Use this for initialization
	void Start () {
		Invoke ("CheckNow", 1);
	}
	void CheckNow()
	{
		if (PlayerPrefs.GetInt("RemoveAds") != 1) {

			if (PlayerPrefs.GetString ("CanShowPromotionBanner") == "YES") {
				
				AdMob.HideBanner ();
				Invoke ("ShowPromotionBanner", 1);

			} else {
				
				AdMob.RequestBanner ();
				promotionBanner.SetActive (false);
			}
			// Shown only in level 1, and never hidden here.
			if (PlayerPrefs.GetString ("CanshowPromotionIcons") == "YES" && Application.loadedLevel==1) {
				moreGames.SetActive (true);
			}
		}
	}
	void ShowPromotionBanner()
	{
		promotionBanner.SetActive (true);
				
		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
