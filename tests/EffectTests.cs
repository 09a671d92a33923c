/*
 * Checks small effect scripts: a grid option that copies its sprites to other objects and hides
 * the grid, and timers that blink, sweep a fill and deactivate an object while their objects are
 * active.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectTests : SceneTest
{
	[Fact]
	public void ChosenOptionIsCopiedAndTheGridHides ()
	{
		GameObject grid = Make ("Grid");
		GameObject option = Sprite ("Option", Make ("Row", grid));
		option.GetComponent<SpriteRenderer> ().sprite = new Sprite { name = "shirt" };
		Sprite ("Inside", option).GetComponent<SpriteRenderer> ().sprite = new Sprite { name = "pattern" };
		Options options = option.AddComponent<Options> ();
		options.chilObj = Sprite ("Child");
		options.parObj = Sprite ("Parent");
		options.parObj.SetActive (false);
		options.hand = Sprite ("Hand");
		Button (option.AddComponent<tk2dButton> (), option, "ClickGrid");
		Engine.Step ();
		// The tap copies the Inside sprite to chilObj and the option's own sprite to parObj. Half
		// a second later the grid is shrunk to zero width and inactive.
		Engine.Tap (Vector3.zero);
		Assert.Equal ("pattern", options.chilObj.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("shirt", options.parObj.GetComponent<SpriteRenderer> ().sprite.name);
		Engine.Run (0.5f);
		Assert.Equal (0, grid.transform.localScale.x);
		Assert.True (options.parObj.activeSelf);
		Assert.Equal (100, options.hand.GetComponent<SpriteRenderer> ().sortingOrder);
		Assert.False (grid.activeSelf);

		options.parObj.SetActive (false);
		grid.SetActive (true);
		option.SendMessage ("GridACtive");
		Assert.True (options.parObj.activeSelf);
		Assert.False (option.activeSelf);
	}

	[Fact]
	public void BlinkingSweepingAndHidingRunWhileEnabled ()
	{
		SpriteRenderer eye = Sprite ("Eye").GetComponent<SpriteRenderer> ();
		eye.gameObject.AddComponent<Eye_Blinking> ();
		Image light = Make ("Light").AddComponent<Image> ();
		light.gameObject.AddComponent<Eye_Blinking> ();
		Image fill = Make ("Fill").AddComponent<Image> ();
		Image inner = Make ("Inner", fill.gameObject).AddComponent<Image> ();
		fill.gameObject.AddComponent<filAmountBothOrigen> ();
		GameObject note = Make ("Note");
		// With endTime 1 the note is still active at 0.62 s and gone by 1.02 s. It must also be
		// gone again within 2 s after being switched back on.
		note.AddComponent<deactivationAfterTime> ().endTime = 1;

		Engine.Run (0.62f);
		Assert.Equal (0.155f, fill.fillAmount, 3);
		Assert.Equal (0, inner.fillAmount);
		Assert.True (note.activeSelf);
		Engine.Run (0.4f);
		Assert.False (note.activeSelf);
		note.SetActive (true);
		Engine.Run (2);
		Assert.False (note.activeSelf);
		Assert.Equal (0, fill.fillOrigin);
		// About 4.6 s in, both fills have switched origin to 1, with the outer fill near 0.75 and
		// the inner one near 0.25.
		Engine.Run (2);
		Assert.Equal (1, fill.fillOrigin);
		Assert.Equal (1, inner.fillOrigin);
		Assert.InRange (fill.fillAmount, 0.74f, 0.77f);
		Assert.InRange (inner.fillAmount, 0.23f, 0.26f);

		Assert.InRange (Toggles (eye, light, 6), 6, 20);
		eye.gameObject.SetActive (false);
		light.gameObject.SetActive (false);
		Assert.Equal (0, Toggles (eye, light, 3));
	}

	/// <summary>
	/// Counts enabled-state changes of both objects over the smallest whole number of steps not
	/// below seconds / Engine.dt. The second call expects zero once both objects are inactive.
	/// </summary>
	static int Toggles (SpriteRenderer eye, Image light, float seconds)
	{
		int toggles = 0;
		for (int i = 0; i < seconds / Engine.dt; i++)
		{
			bool eyeWas = eye.enabled, lightWas = light.enabled;
			Engine.Step ();
			toggles += (eyeWas != eye.enabled ? 1 : 0) + (lightWas != light.enabled ? 1 : 0);
		}
		return toggles;
	}
}
