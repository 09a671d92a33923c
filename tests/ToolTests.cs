/*
 * Drives the medical-tool scripts by dragging tools onto target boxes and checking where each tool
 * ends up and what the step reveals. Tool gives every tool a step number, a landing box from (Gx,
 * Gy) to (Lx, Ly) and a landing point. Each work script adds its own work area (gx, gy)–(lx, ly),
 * a return position and the next item to show. The tests cover cotton dipped and rubbed, a syringe
 * filled and injected, and cotton removal and drip tools revealing what comes next.
 */
using UnityEngine;
using Xunit;

public class ToolTests : SceneTest
{
	[Fact]
	public void CottonDipsInTheLiquidThenRubsTheWound ()
	{
		Engine.Scene (6, () =>
		{
			Effects ();
			GameObject root = Make ("Level");
			Level_1 level = root.AddComponent<Level_1> ();
			level.chartr = Sprite ("chart", root, 5, 0);
			level.chair = Sprite ("chair", root, 5, -2);
			GameObject cotton = level.cotonTool = Tool ("cotton", root, 2, -3, 2, -3, -1, -1, 1, new Vector3 (-2.41f, 0.28f, 0));
			cotton.GetComponent<dragValuesContainer> ().rect2cont = true;
			cottonMediLayerWork work = cotton.AddComponent<cottonMediLayerWork> ();
			work.enabled = false;
			work.Cottool = cotton;
			work.nextItem = Sprite ("needle", root, 2, -3);
			work.nextItem.SetActive (false);
			work.currnt_item = Sprite ("current", root);
			work.gx = work.gy = 0;
			work.lx = work.ly = 2;
			work.pos = new Vector3 (1, 1, 0);
			work.backPos = new Vector3 (2, -3, 0);
			work.dip = work.rub = Sprite ("sounds").GetComponent<AudioSource> ();
			foreach (string name in new [] { "hand", "hand1", "lequid", "ind" })
				Sprite (name);
		});
		Engine.Load (6);
		// After 3.5 s the cotton script is enabled and the chart has moved from x = 5 to 1.49.
		Engine.Run (3.5f);
		GameObject cotton = GameObject.Find ("cotton");
		Assert.True (cotton.GetComponent<cottonMediLayerWork> ().enabled);
		Assert.Equal (1.49f, GameObject.Find ("chart").transform.position.x, 3);
		// The point (-2, 0) lies inside the landing box (-3, -1)–(-1, 1), so the cotton settles on
		// its pos (-2.41, 0.28) and becomes draggable.
		DragTo (cotton, -2, 0);
		Engine.Run (7);
		Assert.Equal (new Vector3 (-2.41f, 0.28f, 0), cotton.transform.position);
		Assert.NotNull (cotton.GetComponent<Drag> ());
		// The point (1.5, 1.5) lies inside the work area (0, 0)–(2, 2). After the rub, the cotton
		// returns to backPos (2, -3) and the needle shows with its icon sprite.
		DragTo (cotton, 1.5f, 1.5f);
		Engine.Run (1.1f);
		Assert.Equal (new Vector3 (2, -3, 0), cotton.transform.position);
		Assert.True (GameObject.Find ("needle").activeSelf);
		Assert.Equal ("Level_2/needle/needle icon", GameObject.Find ("needle").GetComponent<SpriteRenderer> ().sprite.name);
	}

	[Fact]
	public void SyringeFillsAtTheBottleAndInjectsThePatient ()
	{
		MyParticles particles = Effects ();
		GameObject root = Make ("Injection");
		InjuctionWorking work = root.AddComponent<InjuctionWorking> ();
		GameObject syringe = work.Injunction = Tool ("injection_toolWork", root, 2, -3, 3, -2, 0, 0, 2, new Vector3 (-1, 1, 0));
		Button (syringe.AddComponent<tk2dButton> (), root, "fill_injuction", 1).enabled = false;
		work.nextItem = Make ("next item", root, active: false);
		work.currnt_item = Make ("current", root);
		work.mask = Make ("mask", root);
		work.gx = work.gy = -1;
		work.lx = work.ly = 1;
		work.pos = new Vector3 (0.5f, 0.5f, 0);
		work.i_val = 3;
		work.b_leqCall = true;
		work.injectionVoiceBtn = work.pushSound = Sprite ("sounds").GetComponent<AudioSource> ();
		foreach (string name in new [] { "hand", "hand1", "hand2", "injection_bottle", "injection medicine", "med_leyer" })
			Sprite (name);
		Sprite ("push", syringe);
		Engine.Run (1.3f);
		// The point (-1, 1) is the syringe's pos inside its box (-2, 0)–(0, 2). Landing there
		// enables the button that fills it.
		DragTo (syringe, -1, 1);
		Engine.Run (1.1f);
		Assert.True (syringe.GetComponent<tk2dButton> ().enabled);
		Engine.Tap (syringe.transform.position);
		Engine.Run (5.5f);
		Assert.False (work.mask.activeSelf);
		// Filling hides the mask, sets the medicine layer's scale to (0.7, 0, 0) and moves the
		// button on to item 2.
		Assert.Equal (new Vector3 (0.7f, 0, 0), GameObject.Find ("med_leyer").transform.localScale);
		Assert.Equal (2, syringe.GetComponent<tk2dButton> ().itemNumber);
		// The point (0, 0) lies inside the work area (-1, -1)–(1, 1), so the syringe snaps at once
		// to work.pos (0.5, 0.5).
		DragTo (syringe, 0, 0);
		Assert.Equal (new Vector3 (0.5f, 0.5f, 0), syringe.transform.position);
		Engine.Run (1.1f);
		Engine.Tap (syringe.transform.position);
		Engine.Run (5.5f);
		Assert.True (work.mask.activeSelf);
		Assert.True (work.nextItem.activeSelf);
		Assert.True (particles.taskParticle.isPlaying);
	}

	[Fact]
	public void CottonRemovalAndDripToolShowTheirNextItems ()
	{
		GameObject root = Make ("Level");
		GameObject cotton = Tool ("cotton", root, 2, -3, 4, -1, -1, 1, 1);
		Sprite ("working", cotton);
		CottonMedRemWork removal = cotton.AddComponent<CottonMedRemWork> ();
		GameObject drip = Tool ("drip", root, -2, -3, 5, -1, -1, 1, 1);
		DripToolWorkimg dripWork = drip.AddComponent<DripToolWorkimg> ();
		removal.nextItem = Make ("after cotton", root, active: false);
		dripWork.nextItem = Make ("after drip", root, active: false);
		removal.currnt_item = dripWork.currnt_item = Make ("current", root);
		removal.backPos = new Vector3 (2, -3, 0);
		foreach (string name in new [] { "hand", "hand1", "ind" })
			Sprite (name);
		Engine.Run (0.4f);

		// A drop at (3, 3), outside the box (-1, -1)–(1, 1), sends the cotton back to (2, -3)
		// without showing the next item.
		DragTo (cotton, 3, 3);
		Engine.Run (1.5f);
		Assert.Equal (new Vector3 (2, -3, 0), cotton.transform.position);
		Assert.False (removal.nextItem.activeSelf);
		DragTo (cotton, 0, 0);
		Engine.Run (1.3f);
		Assert.True (removal.nextItem.activeSelf);
		Assert.Equal (new Vector3 (2, -3, 0), cotton.transform.position);

		// The drip tool dropped inside its box shows its next item and sets the "ind" sprite's
		// sorting order to 12.
		DragTo (drip, 0, 0);
		Engine.Run (0.5f);
		Assert.True (dripWork.nextItem.activeSelf);
		Assert.Equal (12, GameObject.Find ("ind").GetComponent<SpriteRenderer> ().sortingOrder);
	}
}
