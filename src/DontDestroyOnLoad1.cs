/*
 * Keeps this object alive across scene loads and copies its assigned banner base and top-games
 * objects into static fields. The static off methods can then hide them from any scene; an
 * unassigned field keeps the earlier static value.
 */
using UnityEngine;
using UnityEngine.UI;

public class DontDestroyOnLoad1 : MonoBehaviour {
	public GameObject BannerBase;
	public GameObject TopGame;

	public static GameObject bannerbase;
	public static GameObject topgames;
	void Awake(){
		if(BannerBase)
			bannerbase=BannerBase;
		if(TopGame)
			topgames=TopGame;
		DontDestroyOnLoad(this.gameObject);
	}

	public static void TopGameOff()
	{
		topgames.SetActive(false);
	}

	public static void BannerBaseOff()
	{
		bannerbase.SetActive(false);
	}
}
