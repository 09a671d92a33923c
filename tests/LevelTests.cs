/*
 * Plays three treatment levels with tools, buttons and timed runs. It checks which objects show,
 * which buttons switch on and off, and where the next button ends up.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	/// <summary>
	/// Makes each named sprite at the scene root, then returns the Level object that the level
	/// script goes on.
	/// </summary>
	static GameObject Sprites (params string[] names)
	{
		foreach (string name in names) Sprite (name);
		return Make ("Level");
	}

	/// <summary>
	/// Places a button sprite at (x, y) with a working child sprite; the button sends the given
	/// message and item number to target.
	/// </summary>
	static tk2dButton Button (string name, GameObject target, string message, int item, float x, float y)
	{
		GameObject g = Sprite (name, null, x, y);
		Sprite ("working", g);
		return Button (g.AddComponent<tk2dButton> (), target, message, item);
	}

	[Fact]
	public void BloodSampleFromBandToGermScene ()
	{
		MyParticles particles = Effects ();
		GameObject root = Sprites ("ind", "hand", "hand1", "dip", "blood drop", "blood", "dr_hand", "tools");
		Level_2 level = root.AddComponent<Level_2> ();
		level.bandTool = Tool ("band", root, 2, -3, 6, -1, -1, 1, 1);
		Sprite ("working", level.bandTool);
		level.cottonTool = Make ("cotton tool", root, active: false);
		level.coton = Make ("cotton", root, active: false);
		level.germScene = Make ("germs", root, active: false);
		level.mask = Make ("mask", root);
		Button ("straight hand", root, "changeHand", 0, -2, 2).enabled = false;
		tk2dButton needle = Button ("needleTool", root, "needtoolBtn", 1, -2, 0);
		Button ("next", root, "next_btn", 0, 2, 4);
		Tool ("bottleTool", root, 0, -4, 0, 0, 0, 0, 0);
		Tool ("strip", root, -2, -4, 7, 1, -1, 3, 1).GetComponent<BoxCollider> ().enabled = false;
		Engine.Run (0.4f);
		DragTo (level.bandTool, 0, 0);
		Engine.Run (1.1f);
		// This tap hits the straight hand button at (-2, 2), which starts disabled. The test
		// expects the cotton tool to show after it.
		Engine.Tap (new Vector3 (-2, 2, 0));
		Engine.Run (0.5f);
		Assert.True (level.cottonTool.activeSelf);

		// After the needle tap and 7.5 s the blood drop must be destroyed, and the needle's item
		// number must move from 1 to 2.
		Engine.Tap (needle.transform.position);
		Engine.Run (7.5f);
		Assert.Null (GameObject.Find ("blood drop"));
		Assert.Equal (2, needle.itemNumber);
		// Dropping the strip at (2, 0) disables the needle for about two seconds. The second tap
		// then brings the cotton and moves the tools to x = -3.4.
		DragTo (GameObject.Find ("strip"), 2, 0);
		Assert.False (needle.enabled);
		Engine.Run (2.1f);
		Assert.True (needle.enabled);
		Engine.Tap (needle.transform.position);
		Engine.Run (3.2f);
		Assert.True (level.coton.activeSelf);
		Assert.Equal (-3.4f, GameObject.Find ("tools").transform.position.x, 3);
		// Tapping next at (2, 4) shows the germ scene and stops the scene particles.
		Engine.Tap (new Vector3 (2, 4, 0));
		Engine.Run (0.5f);
		Assert.True (level.germScene.activeSelf);
		Assert.False (particles.sceneParticle.isPlaying);
	}

	[Fact]
	public void NeedleRunsTheClockThenTheNextButtonComes ()
	{
		GameObject root = Sprites ("ind", "needle", "drip", "hand1", "clock", "clockticking", "second", "minute needle", "hour", "tools", "dr_hand", "next");
		Level_3 level = root.AddComponent<Level_3> ();
		level.bottle = Sprite ("bottle", root, 1, 1);
		Sprite ("working", level.bottle);
		level.mask = Make ("mask", root, active: false);
		level.coton = Make ("cotton", root, active: false);
		tk2dButton needle = Button ("needleTool", root, "needtoolBtn", 1, -2, 0);
		needle.enabled = false;
		Tool ("tray", root, 2, -3, 7, -1, -1, 1, 1).AddComponent<Drag> ();
		Engine.Step ();
		DragTo (GameObject.Find ("tray"), 0, 0);
		Engine.Run (2.1f);
		// After the needle tap the clock runs. At 9.5 s the hour hand reads -23 degrees and the
		// ticking plays. By 15 s the ticking has stopped, the cotton shows and the bottle is a
		// child of tools.
		Engine.Tap (needle.transform.position);
		Engine.Run (9.5f);
		Assert.Equal (-23, GameObject.Find ("hour").transform.eulerAngles.z, 3);
		Assert.True (GameObject.Find ("clockticking").GetComponent<AudioSource> ().isPlaying);
		Engine.Run (5.5f);
		Assert.False (GameObject.Find ("clockticking").GetComponent<AudioSource> ().isPlaying);
		Assert.True (level.coton.activeSelf);
		Assert.Same (GameObject.Find ("tools").transform, level.bottle.transform.parent);
		Engine.Run (1);
		Assert.Equal (2.88f, GameObject.Find ("next").transform.position.x, 3);
	}

	[Fact]
	public void SugarTestReadsTheMachineThenTheBandageTwice ()
	{
		GameObject root = Sprites ("ind", "hand", "hand2", "needleSnd", "blood", "mchineSnd", "next");
		Level_4 level = root.AddComponent<Level_4> ();
		level.shuger_nedle = Button ("sugar needle", root, "shugar_needleWork", 0, -2, 0).gameObject;
		GameObject machine = level.shugarMachine = Tool ("machine", root, 2, -3, 8, -1, -1, 1, 1);
		machine.GetComponent<BoxCollider> ().enabled = false;
		for (int i = 0; i < 4; i++) Make ("part", machine, active: false);
		level.txt = Make ("reading", root, active: false);
		level.coton = Make ("cotton", root, active: false);
		tk2dButton bandage = Button ("bandage", root, "changeBandage", 2, 2, 2);
		level.bandage = bandage.gameObject;
		Engine.Step ();
		// After the sugar needle tap and 5.7 s the fourth machine part shows. Dropping the machine
		// shows the reading within a second and hides it again within 4.6 s, with the cotton
		// showing.
		Engine.Tap (new Vector3 (-2, 0, 0));
		Engine.Run (5.7f);
		Assert.True (machine.transform.GetChild (3).gameObject.activeSelf);
		DragTo (machine, 0, 0);
		Engine.Run (1);
		Assert.True (level.txt.activeSelf);
		Engine.Run (4.6f);
		Assert.False (level.txt.activeSelf);
		Assert.True (level.coton.activeSelf);

		// The first bandage tap swaps its sprite to level1/bandage 2 and moves its item number
		// from 2 to 3. The second tap brings the next button.
		Engine.Tap (bandage.transform.position);
		Engine.Run (0.6f);
		Assert.Equal ("level1/bandage 2", bandage.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal (3, bandage.itemNumber);
		Engine.Tap (bandage.transform.position);
		Engine.Run (1.6f);
		Assert.Equal (2.88f, GameObject.Find ("next").transform.position.x, 3);
	}
}
