using UnityEngine;

/// <summary>
/// The main page's object, kept across scenes, with the sounds every scene plays.
/// </summary>
public class MainPage : MonoBehaviour {

	public AudioSource clickSound, moveSound, panicSound;
	static MainPage page;

	void Awake () {
		page = this;
		DontDestroyOnLoad (gameObject);
	}

	public static void ClickSounds () {
		Play (page ? page.clickSound : null);
	}

	public static void moveSounds () {
		Play (page ? page.moveSound : null);
	}

	public static void painicSounds () {
		Play (page ? page.panicSound : null);
	}

	static void Play (AudioSource sound) {
		if (CCAppController.volume && sound)
			sound.Play ();
	}
}
