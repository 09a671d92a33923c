// The host's part: registers the mini-game scene as the engine would load it, plays one round of
// the tap-the-character game by tapping what appears, and prints what the scripts computed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds scene 11 by hand, setting each script's fields as the scene would carry them, and leaves
/// the built MiniGame in miniGame so that Main can start the round.
/// </summary>
public static class MiniGameScene
{
	public const int Index = 11;
	public static MiniGame miniGame;

	/// <summary>
	/// Makes a named object under parent at (x, y) from that parent; a null or destroyed parent
	/// leaves it at the top of the scene.
	/// </summary>
	public static GameObject Make (string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
	{
		GameObject g = new GameObject (name);
		g.transform.parent = parent ? parent.transform : null;
		// This is set after parenting because the parent setter keeps the world position. Doing it
		// first would place the object at world (x, y) instead of at (x, y) from its parent.
		g.transform.localPosition = new Vector3 (x, y, 0);
		g.SetActive (active);
		return g;
	}

	/// <summary>
	/// Makes a template that sits outside the scene. On each enabled copy, its Animator's only
	/// state sends function upwards half a second in.
	/// </summary>
	static GameObject Popup (string name, string function)
	{
		GameObject g = Engine.Prefab (Make (name));
		g.AddComponent<Animator> ().AddState ("Show", (0.5f, function));
		return g;
	}

	/// <summary>The mini-game scene: its dialogs, the tap-the-character game and its time-over screen.</summary>
	public static void Build ()
	{
		GameObject root = Make ("MiniGame");
		miniGame = root.AddComponent<MiniGame> ();
		miniGame.setTargetScore = true;
		miniGame.targetScore = 300;
		miniGame.gamePlayDialog = Make ("GamePlayDialog", root);
		miniGame.score300 = Make ("Score300", miniGame.gamePlayDialog, active: false);
		miniGame.playGame = Make ("PlayGame", miniGame.gamePlayDialog);
		miniGame.gameReplayDialog = Make ("GameReplayDialog", root, active: false);
		miniGame.replayText = Make ("ReplayText", miniGame.gameReplayDialog);
		miniGame.replayTextTimes = Make ("ReplayTextTimes", miniGame.gameReplayDialog, active: false);
		Make ("1", miniGame.replayTextTimes).AddComponent<Image> ().enabled = false;
		Make ("RewardedVideoCaller").AddComponent<WatchVideo> ();
		miniGame.miniGameTapOddOne = Make ("TapOddOne", root, active: false);

		// TapCharacter starts inactive, so none of the scripts under it wake until something
		// activates it.
		GameObject game = miniGame.miniGame = Make ("TapCharacter", root, active: false);
		game.AddComponent<CGamePlayCount> ();
		game.AddComponent<Animator> ();
		game.AddComponent<CmultiRez> ();
		GameObject timeOver = Make ("TimeOver", game, active: false);
		timeOver.AddComponent<BoxCollider2D> ();
		timeOver.AddComponent<CRestart> ().layer = 1;
		timeOver.AddComponent<CFinalScore> ().bubbleStyle = new GUIStyle ();
		Make ("Best", timeOver).AddComponent<CFinalHighScore> ().bubbleStyle = new GUIStyle ();
		Make ("Score", game).AddComponent<CHighScore> ().bubbleStyle = new GUIStyle ();
		GameObject timer = Make ("Timmer", game, active: false);
		CTimer countdown = timer.AddComponent<CTimer> ();
		countdown.timer = 30;
		countdown.timeOver = timeOver;
		countdown.testFont = new GUIStyle ();

		// Every character below shares these four templates.
		GameObject charscore = Popup ("CharScore", "Destroy"), coinscore = Popup ("CoinScore", "Destroy"), time = Popup ("TimeScore", "Destroy");
		charscore.AddComponent<CDestroyscoreanim> ();
		coinscore.AddComponent<CDestroyscoreanim> ();
		time.AddComponent<CDestroyscoreanim> ();
		GameObject bomb = Popup ("Blast", "Dest");
		bomb.AddComponent<CBombDestroy> ();

		GameObject spawner = Make ("Spawner", game, active: false);
		CActivateObjects activate = spawner.AddComponent<CActivateObjects> ();
		// Nine buckets sit on a 3 x 3 grid centred on the origin. b % 3 picks the column at x
		// -1.8, 0 or 1.8, and b / 3 picks the row at y -2, 0 or 2. Bucket5, for example, sits at
		// (1.8, 0).
		activate.buckets = new GameObject[9];
		for (int b = 0; b < 9; b++)
		{
			GameObject bucket = activate.buckets [b] = Make ("Bucket" + b, game, (b % 3 - 1) * 1.8f, (b / 3 - 1) * 2f);
			CGeneratingObjects generating = bucket.AddComponent<CGeneratingObjects> ();
			GameObject holder = generating.parent = Make ("Holder", bucket, active: false);
			Animator animator = holder.AddComponent<Animator> ();
			// Up is added first, so it is the entry state. Each time the holder is enabled, Up
			// plays and 1.5 s later sends Down up through holder, bucket, game and root. Down and
			// Scale each send Reset after 0.3 s.
			animator.AddState ("Up", (1.5f, "Down"));
			animator.AddState ("Down", (0.3f, "Reset"));
			animator.AddState ("Scale", (0.3f, "Reset"));
			holder.AddComponent<CAnimationReset> ();
			generating.objects = new GameObject[4];
			// characterType is the array index plus one, so objects[0] is type 1.
			for (int type = 1; type <= 4; type++)
			{
				GameObject o = generating.objects [type - 1] = Make ("Type" + type, holder, active: false);
				o.AddComponent<SpriteRenderer> ();
				o.AddComponent<BoxCollider2D> ();
				o.AddComponent<AudioSource> ();
				CHitting hit = o.AddComponent<CHitting> ();
				hit.characterType = type;
				hit.parent = holder;
				hit.charscore = charscore;
				hit.coinscore = coinscore;
				hit.time = time;
				hit.bomb = bomb;
			}
		}

		GameObject panel = Make ("PlayPanel", game);
		GameObject play = Make ("Play", panel, 0, -4);
		play.AddComponent<BoxCollider2D> ();
		CPlay press = play.AddComponent<CPlay> ();
		press.lay = 1;
		press.arr = new [] { timer, spawner };
	}
}

public static class Program
{
	public static void Main ()
	{
		// This only registers the builder; nothing is made until Engine.Load.
		Engine.Scene (MiniGameScene.Index, MiniGameScene.Build);
		DProjectManager.loadSceneNumber = 9;
		Engine.Load (MiniGameScene.Index);
		// The first step runs Start on every script that woke during the load.
		Engine.Step ();
		// This is called between frames, when the engine is not running. Awake and OnEnable for
		// anything it activates therefore wait for the refresh at the start of the next step.
		MiniGameScene.miniGame.StartMiniGame ();
		Engine.Step ();
		// Find returns only active objects, so Play must be showing by now or this throws. Tap
		// presses for one frame and releases on the next, so GetMouseButtonDown is true during
		// exactly one Update.
		Engine.Tap (GameObject.Find ("Play").transform.position);
		HashSet<CHitting> tapped = new HashSet<CHitting> ();
		// Each pass either taps one character, taking two frames, or waits one frame, until the
		// scripts set Ctimeover.
		while (!CCAppController.Ctimeover)
		{
			CHitting[] shown = Engine.All<CHitting> ();
			// Characters that are no longer active are forgotten, so one that disappears and later
			// reappears can be tapped again.
			tapped.IntersectWith (shown);
			// Type 4 is never tapped, and a character still showing after its tap is not tapped
			// twice. All lists objects in creation order, so the first match in that order is
			// taken.
			CHitting next = shown.FirstOrDefault (hit => hit.characterType != 4 && !tapped.Contains (hit));
			if (next == null)
			{
				Engine.Step ();
				continue;
			}
			tapped.Add (next);
			Engine.Tap (next.transform.position);
		}
		Console.WriteLine ("Score: " + CCAppController.Cscore + " of " + DProjectManager.requiredScore);
		Console.WriteLine ("Time left: " + CTimer.totalTime);
		// Runs five more frames (0.1 / 0.02) before the saved high score and the loaded level are
		// read; a requested scene load happens only at the end of a step.
		Engine.Run (0.1f);
		// GetInt gives 0 when the key was never saved.
		Console.WriteLine ("High score saved: " + PlayerPrefs.GetInt ("CHighScore"));
		// loadedLevel stays 11 both when no load happened and when scene 11 was loaded again, and
		// the note is added in either case.
		Console.WriteLine ("Next scene: " + Application.loadedLevel + (Application.loadedLevel == MiniGameScene.Index ? " (the mini-game again, to replay)" : ""));
	}
}
