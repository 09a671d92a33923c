/*
 * Downloads a banner image from the URL stored in PlayerPrefs for item itemNumber, and opens that
 * item's store URL when clicked. When RemoveAds is 1, nothing is downloaded. If the item's store
 * URL equals AdsIds.appId, item 7's image and store URL are used instead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DialogueBanners : MonoBehaviour {

	public int itemNumber;
	public Image myBanner;
	/// <summary>
	/// ChangeIcon sets this, and ImageClicked reads it, so the click opens the store URL of the
	/// item whose image was requested.
	/// </summary>
	bool same=false;



	WWW www;
	void Awake()
	{

	}
	void Start()

	{if(PlayerPrefs.GetInt("RemoveAds")!=1)
		{
			ChangeIcon();
		}
	}

	void Update()
	{
	}


	void ChangeIcon()
	{same=false;
		if(PlayerPrefs.GetString("Dialog"+itemNumber+"BannerStoreUrl")==AdsIds.appId)
			same=true;
		if(!same)
			StartCoroutine(downloadImg(PlayerPrefs.GetString("Dialog"+itemNumber+"BannerImageUrl")));
		else
			StartCoroutine(downloadImg(PlayerPrefs.GetString("Dialog7BannerImageUrl")));
	}

	public void ImageClicked()
	{
		if(!same)
		Application.OpenURL(PlayerPrefs.GetString("Dialog"+itemNumber+"BannerStoreUrl"));
		else
		 Application.OpenURL(PlayerPrefs.GetString("Dialog7BannerStoreUrl"));

	}

	/// <summary>
	/// A failed download leaves the banner sprite as it is; whatever loads replaces it.
	/// </summary>
	IEnumerator downloadImg(string url)
	{

		// LoadImageIntoTexture resizes this 1x1 texture to the downloaded image, so the sprite
		// rect covers the whole picture.
		Texture2D texture = new Texture2D (1, 1);
		WWW www = new WWW (url);

		yield return www;
		if (!string.IsNullOrEmpty (www.error))
			yield break;

		www.LoadImageIntoTexture (texture);
		Sprite image = Sprite.Create (texture, new Rect (0, 0, texture.width, texture.height), new Vector2 (0.5f, 0.5f));
		myBanner.overrideSprite = image;

	}



}
