/*
 * Loads the mini-game scene with a chosen next scene. It checks which dialog, game and text show,
 * and what the replay, video and scene-selection calls do.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MiniGameTests : SceneTest
{
	/// <summary>
	/// The next scene number is set before the scene is built and loaded, and one step runs before
	/// the built MiniGame is returned.
	/// </summary>
	static MiniGame Load (int next)
	{
		DProjectManager.loadSceneNumber = next;
		Engine.Scene (MiniGameScene.Index, MiniGameScene.Build);
		Engine.Load (MiniGameScene.Index);
		Engine.Step ();
		return MiniGameScene.miniGame;
	}

	[Fact]
	public void DialogsPickTheGameAndAVideoUnlocksTheScene ()
	{
		MiniGame game = Load (9);
		Assert.True (game.score300.activeSelf);
		Assert.False (game.playGame.activeSelf);
		Assert.Equal (300, DProjectManager.requiredScore);
		game.StartMiniGame ();
		Assert.True (game.miniGame.activeSelf);
		Assert.False (game.miniGameTapOddOne.activeSelf);
		Assert.False (game.gamePlayDialog.activeSelf);

		DProjectManager.isReplay = true;
		game = Load (9);
		Assert.True (game.gameReplayDialog.activeSelf);
		Assert.True (game.replayTextTimes.activeSelf);
		Assert.False (game.replayText.activeSelf);
		Assert.True (GameObject.Find ("1").GetComponent<Image> ().enabled);
		// Watching the video with next scene 9 sets the pref named 9 to 1 and loads level 9.
		game.WatchVideoCaller ();
		Engine.Step ();
		Assert.Equal (1, PlayerPrefs.GetInt ("9"));
		Assert.Equal (9, Application.loadedLevel);
		DProjectManager.isReplay = true;
		Assert.True (Load (10).replayTextTimes.activeSelf);
		Assert.True (GameObject.Find ("1").GetComponent<Image> ().enabled);

		game = Load (7);
		Assert.False (game.score300.activeSelf);
		game.StartMiniGame ();
		Assert.True (game.miniGameTapOddOne.activeSelf);
		Assert.False (game.miniGame.activeSelf);
		game.SceneSelection ();
		Engine.Step ();
		Assert.Equal (4, Application.loadedLevel);
	}
}
