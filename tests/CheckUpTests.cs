/*
 * Builds a check-up scene by hand and plays it through. Character 1 of four is shown, and four
 * tools are dragged in turn to the origin. Each drop shows its animation and raises the unlockItem
 * pref, and tool 2 also needs a tap on its button. At the end the next button slides in, particles
 * play, and the back button loads level 2.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CheckUpTests : SceneTest
{
	[Fact]
	public void FourToolsInTurnBringTheNextButtonAndBackLeaves ()
	{
		MyParticles particles = Effects ();
		CharSelection.i_chr = 1;
		GameObject root = Make ("CheckUp");
		CheckUpSceme scene = root.AddComponent<CheckUpSceme> ();
		scene.Chartrs = Enumerable.Range (0, 4).Select (i => Make ("char" + i, root)).ToArray ();
		// Tools and animation objects are indexed 1 to 4, with slot 0 left empty so that index i
		// matches step i.
		scene.tools = new GameObject[5];
		scene.objects.Add (null);
		for (int i = 1; i <= 4; i++)
		{
			GameObject tool = scene.tools [i] = Sprite ("tool" + i, root, i * 1.2f - 3, -3);
			tool.AddComponent<BoxCollider> ();
			dragValuesContainer values = tool.AddComponent<dragValuesContainer> ();
			values.Gx = values.Gy = -1;
			values.Lx = values.Ly = 1;
			values.i_val = 1;
			Sprite ("working", tool).SetActive (false);
			Make ("lock", tool);
			Make ("lock", tool);
			scene.objects.Add (Make ("animation" + i, root, active: false).AddComponent<mainPageBtnMove> ().gameObject);
		}
		// The working sprite made first under tool 2 holds a button and a blink that both start
		// disabled; the loop expects the button to be enabled once tool 2 is dropped.
		GameObject press = scene.tools [2].transform.GetChild (0).gameObject;
		Button (press.AddComponent<tk2dButton> (), root, "bgChecking").enabled = false;
		Sprite ("blink", press).AddComponent<Eye_Blinking> ().enabled = false;
		scene.waitTime = new [] { 0, 0.2f, 0.5f, 0.2f, 0.2f };
		scene.ResLink = new string[5];
		scene.toolsSounds = scene.taskcom = Enumerable.Range (0, 5).Select (i => Sprite ("sound" + i).GetComponent<AudioSource> ()).ToArray ();
		scene.ind_poss_initial = scene.ind_poss_to = new Vector3[6];
		foreach (string name in new [] { "hand", "hand1", "stretcher_move", "lip 1", "acheivement" })
			Sprite (name);
		foreach (string name in new [] { "bgText", "bgText1", "bgText2" })
		{
			Sprite (name).GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find (name).AddComponent<textEnable> ().enabled = false;
		}
		GameObject next = Sprite ("next", null, 5, 0);
		Button (Sprite ("back", null, -2.5f, 4.5f).AddComponent<tk2dButton> (), root, "goBack");
		scene.tools [1].AddComponent<Drag> ();
		Engine.Step ();
		Assert.True (scene.Chartrs [1].activeSelf);
		Assert.False (scene.Chartrs [2].activeSelf);

		// A drop at (2.5, 2.5) must fail. Tool 1 returns to its start x of 1 * 1.2 - 3 = -1.8, and
		// unlockItem stays 1.
		DragTo (scene.tools [1], 2.5f, 2.5f);
		Assert.Equal (new Vector3 (-1.8f, -3, 0), scene.tools [1].transform.position);
		Engine.Run (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("unlockItem"));
		Assert.False (scene.objects [1].activeSelf);

		for (int i = 1; i <= 4; i++)
		{
			DragTo (scene.tools [i], 0.2f, 0.3f);
			Assert.Equal (Vector3.zero, scene.tools [i].transform.position);
			Assert.True (scene.objects [i].activeSelf);
			if (i == 2)
			{
				Assert.True (press.GetComponent<tk2dButton> ().enabled);
				Engine.Tap (Vector3.zero);
				Assert.True (GameObject.Find ("bgText").GetComponent<SpriteRenderer> ().enabled);
			}
			Engine.Run (3);
			Assert.False (scene.objects [i].activeSelf);
			// unlockItem goes 2, 3, 4, 5 as tools 1 to 4 finish.
			Assert.Equal (i == 4 ? 5 : i + 1, PlayerPrefs.GetInt ("unlockItem"));
		}
		Assert.Equal (2.88f, next.transform.position.x, 3);
		Assert.True (particles.sceneParticle.isPlaying);

		Engine.Tap (GameObject.Find ("back").transform.position);
		Engine.Run (1);
		Assert.Equal (2, Application.loadedLevel);
	}
}
