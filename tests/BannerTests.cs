/*
 * Runs the banner and ad-dialog scripts through scene loads and player preferences. MainPage
 * builds scene 1 for Engine.Scene. The first test reloads that scene under changing prefs, checks
 * log text, active flags, the Play collider and the ad dialog, then loads scene 2. The second test
 * gives two DialogueBanners fake PNG files and store URLs through prefs, then checks image sizes
 * and opened URLs.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BannerTests : SceneTest
{
	static CheckLink link;
	static AdDialogHandler handler;
	static GameObject banner;

	static void MainPage ()
	{
		// The holder is built only while the static banner tests false (null or destroyed), so a
		// reload that leaves it alive reuses it instead of making a second one.
		if (!banner)
		{
			DontDestroyOnLoad1 keep = Make ("Banners").AddComponent<DontDestroyOnLoad1> ();
			banner = keep.BannerBase = Make ("BannerBase", keep.gameObject, active: false);
			keep.gameObject.AddComponent<ActiveThisInScene> ().TopGames = keep.TopGame = Make ("TopGames", keep.gameObject);
		}
		link = Make ("Link").AddComponent<CheckLink> ();
		link.promotionBanner = banner;
		link.moreGames = Make ("MoreGames", active: false);
		handler = Make ("Dialogs").AddComponent<AdDialogHandler> ();
		handler.Buttons = new [] { Make ("Play") };
		handler.Buttons [0].AddComponent<BoxCollider2D> ();
		handler.adDialog = Make ("AdDialog", active: false);
		Make ("Frame", handler.adDialog);
		handler.mainBanner = banner;
	}

	[Fact]
	public void BannersFollowThePrefsAndOutliveSceneLoads ()
	{
		Engine.Scene (1, MainPage);
		// Only the icons pref is YES, so after 1.1 s RequestBanner must be logged and More Games
		// shown, while the promotion banner stays hidden.
		PlayerPrefs.SetString ("CanshowPromotionIcons", "YES");
		Engine.Load (1);
		string log = Log (() => Engine.Run (1.1f));
		Assert.Contains ("RequestBanner", log);
		Assert.True (link.moreGames.activeSelf);
		Assert.False (link.promotionBanner.activeSelf);

		// With the banner pref YES the banner is still hidden 1.1 s after the load and must appear
		// within the following second.
		PlayerPrefs.SetString ("CanShowPromotionBanner", "YES");
		Engine.Load (1);
		Assert.Contains ("HideBanner", Log (() => Engine.Run (1.1f)));
		Assert.False (link.promotionBanner.activeSelf);
		Engine.Run (1);
		Assert.True (link.promotionBanner.activeSelf);

		// Showing the dialog disables the Play collider at once, but the dialog appears only after
		// a second and hides the banner. Hiding re-enables the collider at once, and within 0.5 s
		// the Frame is shrunk to zero width.
		handler.ShowAdDialogHelper ();
		Assert.False (handler.Buttons [0].GetComponent<BoxCollider2D> ().enabled);
		Engine.Run (1);
		Assert.True (handler.adDialog.activeSelf);
		Assert.False (link.promotionBanner.activeSelf);
		handler.HideAdDialogHelper ();
		Assert.True (handler.Buttons [0].GetComponent<BoxCollider2D> ().enabled);
		Engine.Run (0.5f);
		Assert.False (handler.adDialog.activeSelf);
		Assert.Equal (0, handler.adDialog.transform.GetChild (0).localScale.x);
		Assert.True (link.promotionBanner.activeSelf);

		PlayerPrefs.SetString ("CanShowPromotionBanner", "NO");
		PlayerPrefs.SetInt ("RemoveAds", 1);
		Engine.Load (1);
		Assert.DoesNotContain ("Banner", Log (() => Engine.Run (2.1f)));
		Assert.False (link.moreGames.activeSelf);
		Assert.True (DontDestroyOnLoad1.topgames.activeSelf);

		Engine.Load (2);
		Engine.Step ();
		Assert.True (DontDestroyOnLoad1.bannerbase);
		Assert.False (DontDestroyOnLoad1.topgames.activeSelf);
		DontDestroyOnLoad1.BannerBaseOff ();
		Assert.False (DontDestroyOnLoad1.bannerbase.activeSelf);
	}

	/// <summary>
	/// Writes a 33-byte PNG header with the given size, the rest zero, and returns its file URI.
	/// The reversals assume BitConverter's little-endian order and store the sizes big-endian as
	/// PNG does: width 30 goes from 1E 00 00 00 to 00 00 00 1E at offset 16.
	/// </summary>
	static string Png (int width, int height)
	{
		string path = Path.Combine (Path.GetTempPath (), "banner" + width + "x" + height + ".png");
		byte[] png = new byte[33];
		new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R' }.CopyTo (png, 0);
		BitConverter.GetBytes (width).CopyTo (png, 16);
		BitConverter.GetBytes (height).CopyTo (png, 20);
		Array.Reverse (png, 16, 4);
		Array.Reverse (png, 20, 4);
		File.WriteAllBytes (path, png);
		return new Uri (path).AbsoluteUri;
	}

	[Fact]
	public void DialogBannersShowTheirImageAndOpenTheirStore ()
	{
		PlayerPrefs.SetString ("Dialog3BannerImageUrl", Png (30, 20));
		PlayerPrefs.SetString ("Dialog3BannerStoreUrl", "market://details?id=other.game");
		PlayerPrefs.SetString ("Dialog5BannerStoreUrl", AdsIds.appId);
		PlayerPrefs.SetString ("Dialog7BannerImageUrl", Png (40, 10));
		PlayerPrefs.SetString ("Dialog7BannerStoreUrl", "market://details?id=seventh.game");
		// The banners are items 3 and 5. Item 5's store URL is this app's own AdsIds.appId, and
		// the asserts expect it to show and open item 7's image and store instead.
		DialogueBanners[] banners = new DialogueBanners[2];
		for (int i = 0; i < 2; i++)
		{
			banners [i] = Make ("Banner" + i).AddComponent<DialogueBanners> ();
			banners [i].itemNumber = 3 + 2 * i;
			banners [i].myBanner = banners [i].gameObject.AddComponent<Image> ();
		}
		Engine.Run (0.1f);
		Assert.Equal (30, banners [0].myBanner.overrideSprite.texture.width);
		Assert.Equal (20, banners [0].myBanner.overrideSprite.texture.height);
		Assert.Equal (40, banners [1].myBanner.overrideSprite.texture.width);
		Assert.Contains ("OpenURL market://details?id=other.game", Log (banners [0].ImageClicked));
		Assert.Contains ("OpenURL market://details?id=seventh.game", Log (banners [1].ImageClicked));
	}
}
