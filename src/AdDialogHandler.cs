/*
 * Shows and hides an ad dialog, blocking taps on a set of buttons while it is open and swapping
 * the bottom banner out. Showing turns off each listed button's 2D collider, waits one second,
 * opens the dialog and hides the banner. Hiding turns the colliders back on, shrinks the dialog's
 * first child to zero over half a second, closes the dialog and restores the banner. The
 * PlayerPrefs value "CanShowPromotionBanner" chooses between the in-scene banner object and the
 * AdMob banner.
 */
using UnityEngine;
using System.Collections;

public class AdDialogHandler : MonoBehaviour {

	public GameObject[] Buttons;
	public GameObject mainBanner;
	public GameObject adDialog;
	public void DisableAllButtons()
	{
		for(int i =0; i < Buttons.Length; i++)
		{ if(Buttons[i].GetComponent<BoxCollider2D>()) 
			Buttons[i].GetComponent<BoxCollider2D>().enabled = false;
		}
	}
	
	public void EnableAllButons()
	{
		for(int i =0; i < Buttons.Length; i++)
		{
		if(Buttons[i].GetComponent<BoxCollider2D>())
			Buttons[i].GetComponent<BoxCollider2D>().enabled = true;
		}
	}

	private void DestroyBanner()
	{
		if(PlayerPrefs.GetString("CanShowPromotionBanner")=="YES")
		{
			Debug.Log("cross");
			mainBanner.SetActive(false);
		}
		else
		{
			
			AdMob.HideBanner();
		}
	}

	/// <summary>
	/// No banner comes back when RemoveAds is 1, so closing the dialog then leaves the banner area
	/// empty.
	/// </summary>
	private void ShowBanner()
	{  if (PlayerPrefs.GetInt("RemoveAds") != 1) {

			if (PlayerPrefs.GetString ("CanShowPromotionBanner") == "YES") {
				mainBanner.SetActive (true);
			} else {
			
				AdMob.RequestBanner ();
			}
		}
	}

	 public IEnumerator ShowAdDialog()
	{
		DisableAllButtons ();
		yield return new WaitForSeconds (1);
		adDialog.SetActive (true);
		DestroyBanner ();
	}
	
	public void ShowAdDialogHelper()
	{
	
		StartCoroutine(ShowAdDialog());
	}
	
	public IEnumerator HideAdDialog()
	{
		EnableAllButons();
		iTween.ScaleTo(adDialog.transform.GetChild(0).gameObject,iTween.Hash("x", 0, "y", 0, "z",1, "time" , 0.5, "easetype",iTween.EaseType.linear,"delay",0,"looptype",iTween.LoopType.none));
		yield return new WaitForSeconds (0.5f);
		adDialog.SetActive (false);
		ShowBanner ();
	}
	
	public void HideAdDialogHelper()
	{
		
		StartCoroutine(HideAdDialog());
	}
}
