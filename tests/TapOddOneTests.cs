/*
 * Runs the find-the-odd-picture mini game across two visits to the scene. The test checks the
 * score, the count of games, the background change and how many pictures are shown. It also checks
 * that time-over clears the pictures and saves the best score before loading the scene in
 * loadSceneNumber. Picture builds a prefab that carries an inactive "Tick" child. Grid reads that
 * child to tell fresh pictures from ones already resolved. A second test fills all ten picture-set
 * fields by reflection and checks that both list holders collect them in order.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class TapOddOneTests : SceneTest
{
	static GameObject Picture (string name, bool odd)
	{
		GameObject g = Engine.Prefab (Make (name));
		g.AddComponent<BoxCollider2D> ();
		g.AddComponent<AudioSource> ();
		g.AddComponent<FSpriteClick> ().isOdd = odd;
		Make ("Tick", g, active: false);
		return g;
	}

	/// <summary>
	/// Only pictures whose first child, the tick, is still hidden are counted. This leaves out the
	/// old grid while it is being cleared.
	/// </summary>
	static FSpriteClick[] Grid () { return Engine.All<FSpriteClick> ().Where (p => !p.gameObject.transform.GetChild (0).gameObject.activeSelf).ToArray (); }

	[Fact]
	public void OddTapsScoreTheGridGrowsAndTimeOverSavesTheBestOfEachVisit ()
	{
		// Scene 6 is where time-over is expected to go once each visit ends.
		DProjectManager.loadSceneNumber = 6;
		GameObject[] set = { Picture ("Copy", false), Picture ("Odd", true) };
		GameObject game = null, clock = null;
		FTimer timer = null;
		FBackgroundChange background = null;
		Engine.Scene (MiniGameScene.Index, () => {
			game = Make ("TapOddOne", active: false);
			FSpawner spawner = Make ("spawner", game).AddComponent<FSpawner> ();
			spawner.character1 = spawner.character2 = spawner.character3 = spawner.character4 = spawner.character5 = set;
			spawner.character6 = spawner.character7 = spawner.character8 = spawner.character9 = spawner.character10 = set;
			game.AddComponent<FGamePlayCount> ();
			Make ("Score", game).AddComponent<FHighScore> ().bubbleStyle = new GUIStyle ();
			background = Sprite ("Background", game).AddComponent<FBackgroundChange> ();
			background.backgrounds = new [] { new Sprite (), new Sprite () };
			GameObject timeOver = Make ("TimeOver", game, active: false);
			timeOver.AddComponent<BoxCollider2D> ();
			timeOver.AddComponent<FRestart> ();
			timeOver.AddComponent<FFinalScore> ().bubbleStyle = new GUIStyle ();
			timeOver.AddComponent<FFinalHighScore> ().bubbleStyle = new GUIStyle ();
			clock = Make ("Timer", game, active: false);
			timer = clock.AddComponent<FTimer> ();
			timer.timer = 60;
			timer.timeOver = timeOver;
			timer.testFont = new GUIStyle ();
			GameObject panel = Make ("Panel", game);
			Make ("Play", panel, 0, -4.5f).AddComponent<BoxCollider2D> ();
			// The Play button turns on the clock object when tapped. The visit checks this through
			// clock.activeSelf.
			panel.transform.GetChild (0).gameObject.AddComponent<FPlay> ().plays = new [] { clock };
		});
		Action visit = () => {
			Engine.Run (0.5f);
			Engine.Load (MiniGameScene.Index);
			game.SetActive (true);
			Engine.Step ();
			Engine.Tap (new Vector3 (0, -4.5f, 0));
			Assert.True (clock.activeSelf);
			Assert.Equal (4, Grid ().Length);
			Assert.Contains ("Score : 0", GUI.labels);
		};
		// Two frames after the timer is nearly zero, every picture is gone. One frame later, scene
		// 6 has been loaded.
		Action timeOverAfterAnOddTap = () => {
			Engine.Tap (Grid ().Single (p => p.isOdd).transform.position);
			timer.timer = 0.01f;
			Engine.Step ();
			Engine.Step ();
			Assert.Empty (Engine.All<FSpriteClick> ());
			Engine.Step ();
			Assert.Equal (6, Application.loadedLevel);
		};
		visit ();

		Assert.Single (Grid (), p => p.isOdd);
		Engine.Tap (Grid ().Single (p => p.isOdd).transform.position);
		Assert.Equal (1, CCAppController.Fscore);
		Assert.Equal (1, CCAppController.FnoOfGames);
		Assert.Contains ("Score : 1", GUI.labels);
		Assert.Contains (background.GetComponent<SpriteRenderer> ().sprite, background.backgrounds);
		// For 0.4 s after a hit, the four old pictures still exist. A fresh, unticked grid of four
		// appears 0.1 s later.
		Engine.Run (0.4f);
		Assert.Equal (4, Engine.All<FSpriteClick> ().Length);
		Engine.Run (0.1f);
		Assert.Equal (4, Grid ().Length);

		// A wrong tap leaves the score at 1 but still counts as a game. The next grid has six
		// pictures, and a later round has nine.
		Engine.Tap (Grid ().First (p => !p.isOdd).transform.position);
		Assert.Equal (1, CCAppController.Fscore);
		Assert.Equal (2, CCAppController.FnoOfGames);
		Engine.Run (0.5f);
		Assert.Equal (6, Grid ().Length);
		Engine.Tap (Grid ().Single (p => p.isOdd).transform.position);
		Engine.Run (0.5f);
		Assert.Equal (6, Grid ().Length);
		Engine.Tap (Grid ().Single (p => p.isOdd).transform.position);
		Engine.Run (0.5f);
		Assert.Equal (9, Grid ().Length);
		timeOverAfterAnOddTap ();
		// Four odd taps in this visit give a score and high score of 4.
		Assert.Equal (4, PlayerPrefs.GetInt ("FHighScore"));

		// Console.Error is captured so the test can fail if the replay writes anything to it.
		string log = Log (() => {
			visit ();
			timeOverAfterAnOddTap ();
		});
		// The score starts again for each visit. The saved best of 4 is kept because the new score
		// of 1 is lower.
		Assert.Equal (1, CCAppController.Fscore);
		Assert.Equal (4, PlayerPrefs.GetInt ("FHighScore"));
		Assert.Empty (log);
	}

	[Fact]
	public void EveryPictureSetCanBeChosen ()
	{
		GameObject holder = Make ("Lists");
		FCharacterList list = holder.AddComponent<FCharacterList> ();
		FSpawner spawner = holder.AddComponent<FSpawner> ();
		GameObject[][] sets = Enumerable.Range (0, 10).Select (i => new [] { Picture ("Copy" + i, false), Picture ("Odd" + i, true) }).ToArray ();
		foreach (object script in new object[] { list, spawner })
			for (int i = 0; i < 10; i++)
				script.GetType ().GetField ("character" + (i + 1)).SetValue (script, sets [i]);
		// charList is static, so clearing it first means only the sets added on this frame's Start
		// are compared.
		FCharacterList.charList.Clear ();
		Engine.Step ();
		Assert.Equal (sets, FCharacterList.charList.Cast<GameObject[]> ());
		Assert.Equal (sets, spawner.charList.Cast<GameObject[]> ());
	}
}
