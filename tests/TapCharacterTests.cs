/*
 * Plays the tap-the-character mini game through three rounds, checking the points or time each
 * character type gives, and what happens at the end of a round. A round that hits the wrong type,
 * or misses the required score, stays in the scene with the replay dialog. Reaching the required
 * score saves the high score and loads the scene set in loadSceneNumber. Play and Shown let each
 * round start from the Play button and wait for a given type to appear.
 */
using UnityEngine;
using Xunit;

public class TapCharacterTests : SceneTest
{
	static void Play ()
	{
		MiniGameScene.miniGame.StartMiniGame ();
		Engine.Step ();
		Engine.Tap (GameObject.Find ("Play").transform.position);
	}

	/// <summary>Waits for an object of that type to show.</summary>
	static Vector3 Shown (int type)
	{
		// Engine.Step runs as the loop increment, so every check after the first sees one more
		// frame. After 5000 frames with no match the test fails.
		for (int i = 0; i < 5000; i++, Engine.Step ())
			foreach (CHitting hit in Engine.All<CHitting> ())
				if (hit.characterType == type) return hit.transform.position;
		throw new System.Exception ("type " + type + " never showed");
	}

	static void TapFirst (int type) { Engine.Tap (Shown (type)); }

	[Fact]
	public void TapsScoreAndTheRoundEndsInReplayOrTheNextScene ()
	{
		Engine.Scene (MiniGameScene.Index, MiniGameScene.Build);
		DProjectManager.loadSceneNumber = 9;
		Engine.Load (MiniGameScene.Index);
		Engine.Step ();
		Play ();
		CTimer timer = GameObject.Find ("Timmer").GetComponent<CTimer> ();
		timer.timer = 100;
		CCAppController.backScreen = true;
		// While backScreen is set, three seconds pass without any CHitting appearing, so spawning
		// is held back.
		Engine.Run (3);
		Assert.Empty (Engine.All<CHitting> ());
		CCAppController.backScreen = false;
		TapFirst (1);
		Assert.Equal (5, CCAppController.Cscore);
		Assert.Contains ("Score : 5", GUI.labels);
		TapFirst (3);
		Assert.Equal (25, CCAppController.Cscore);
		Vector3 clock = Shown (2);
		float left = timer.timer;
		Engine.Tap (clock);
		// Type 2 adds two seconds. The expected value allows for two frames of countdown during
		// the tap.
		Assert.Equal (left + 2 - 2 * Engine.dt, timer.timer, 3);
		TapFirst (4);
		Engine.Step ();
		// Tapping type 4 wipes the score and opens the replay dialog one frame later.
		Assert.Equal (0, CCAppController.Cscore);
		Assert.True (MiniGameScene.miniGame.gameReplayDialog.activeSelf);

		Play ();
		TapFirst (3);
		GameObject.Find ("Timmer").GetComponent<CTimer> ().timer = 0.01f;
		Engine.Run (0.2f);
		Assert.Equal (20, PlayerPrefs.GetInt ("CHighScore"));
		Assert.Equal (MiniGameScene.Index, Application.loadedLevel);
		Assert.True (MiniGameScene.miniGame.gameReplayDialog.activeSelf);

		Play ();
		// Two taps give 5 + 20 = 25, which just meets this target, so time-over now leaves for
		// scene 9.
		DProjectManager.requiredScore = 25;
		TapFirst (1);
		TapFirst (3);
		GameObject.Find ("Timmer").GetComponent<CTimer> ().timer = 0.01f;
		Engine.Run (0.2f);
		Assert.Equal (25, PlayerPrefs.GetInt ("CHighScore"));
		Assert.Equal (9, Application.loadedLevel);
	}
}
