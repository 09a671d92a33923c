/*
 * Checks input and sound rules tied to flags on CCAppController: the play button's layer mask and
 * back-screen flag, the volume switch, and the two restart buttons.
 */
using UnityEngine;
using Xunit;

public class RuleTests : SceneTest
{
	[Fact]
	public void PlayIgnoresTapsOnOtherLayersAndBehindTheBackScreen ()
	{
		GameObject panel = Make ("Panel");
		GameObject play = Make ("Play", panel);
		play.AddComponent<BoxCollider2D> ();
		play.layer = 5;
		CPlay button = play.AddComponent<CPlay> ();
		button.arr = new [] { Make ("Timer", active: false) };
		// 1 << 4 covers only layer 4, so a tap on the layer-5 button does nothing. 1 << 5 matches,
		// but backScreen set to true still blocks the tap.
		button.lay = 1 << 4;
		Engine.Tap (Vector3.zero);
		Assert.True (panel.activeSelf);
		button.lay = 1 << 5;
		CCAppController.backScreen = true;
		Engine.Tap (Vector3.zero);
		Assert.True (panel.activeSelf);
		CCAppController.backScreen = false;
		Engine.Tap (Vector3.zero);
		Assert.False (panel.activeSelf);
		Assert.True (button.arr [0].activeSelf);
	}

	[Fact]
	public void SoundsPlayOnlyWithTheVolumeOn ()
	{
		Effects ();
		Engine.Step ();
		AudioSource sound = GameObject.Find ("MainPage").GetComponent<AudioSource> ();
		CCAppController.volume = false;
		MainPage.ClickSounds ();
		Assert.False (sound.isPlaying);
		CCAppController.volume = true;
		MainPage.painicSounds ();
		Assert.True (sound.isPlaying);
	}

	[Fact]
	public void RestartEndsTheGameOverWithTheVolumeOff ()
	{
		CCAppController.volume = false;
		CCAppController.Cscore = DProjectManager.requiredScore = 0;
		// Runs the same press and release on an FRestart, then on a CRestart with layer 1. Each
		// must clear gameOver and load level 2 one step later.
		foreach (bool odd in new [] { true, false })
		{
			GameObject restart = Make ("Restart");
			restart.AddComponent<BoxCollider2D> ();
			if (odd) restart.AddComponent<FRestart> ();
			else restart.AddComponent<CRestart> ().layer = 1;
			Engine.Press (Vector3.zero);
			Engine.Step ();
			Engine.Release ();
			Assert.False (CCAppController.gameOver);
			Engine.Step ();
			Assert.Equal (2, Application.loadedLevel);
		}
	}
}
