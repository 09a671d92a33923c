/*
 * Plays a germ-spraying scene. The dragged spray tool counts each of eight germs in a row once,
 * and all eight bring the next buttons and return the tool.
 */
using UnityEngine;
using Xunit;

public class GermTests : SceneTest
{
	static void Build ()
	{
		Effects ();
		Make ("Level").AddComponent<Level_6> ();
		for (int i = 0; i < 8; i++)
		{
			// Germs stand at x = -3.5, -2.5 and so on up to 3.5, and only germ0 has b_next set.
			GameObject germ = Sprite ("germ" + i, null, i - 3.5f, 0);
			germ.tag = "germs";
			germ.AddComponent<BoxCollider> ().size = new Vector3 (0.5f, 0.5f, 1);
			germsMovement movement = germ.AddComponent<germsMovement> ();
			movement.x1 = movement.x2 = i - 3.5f;
			movement.b_next = i == 0;
		}
		GameObject spray = Sprite ("sprayTool", null, 0, -3);
		spray.AddComponent<BoxCollider> ().isTrigger = true;
		spray.AddComponent<destory_germs> ();
		spray.AddComponent<Drag> ();
		Make ("spryPart").AddComponent<ParticleSystem> ().Play ();
		foreach (string name in new [] { "sprySnd", "hand", "next", "next1" })
			Sprite (name, null, 5);
	}

	/// <summary>
	/// Moves the pointer in 0.1 steps from 'from' towards 'to', in either direction, with one frame
	/// for each position.
	/// </summary>
	static void Sweep (float from, float to)
	{
		for (float x = from; from < to ? x <= to : x >= to; x += from < to ? 0.1f : -0.1f)
		{
			Engine.Move (new Vector3 (x, 0, 0));
			Engine.Step ();
		}
	}

	[Fact]
	public void SprayingEightGermsBringsTheNextButton ()
	{
		Engine.Scene (3, Build);
		Engine.Load (3);
		Engine.Step ();
		Engine.Press (new Vector3 (0, -3, 0));
		Engine.Step ();
		// Sweeping to -0.5 passes the four germs from -3.5 to -0.5. Sweeping back must not count
		// them again.
		Sweep (-4, -0.5f);
		Assert.Equal (4, Level_6.i_germCount);
		Sweep (-0.5f, -4);
		Assert.Equal (4, Level_6.i_germCount);
		Sweep (-4, 4);
		Engine.Release ();
		Assert.Equal (8, Level_6.i_germCount);
		Assert.False (GameObject.Find ("spryPart").GetComponent<ParticleSystem> ().isPlaying);
		Assert.Null (GameObject.Find ("sprayTool").GetComponent<Drag> ());
		Engine.Run (1);
		Assert.Equal (new Vector3 (0, -3, 0), GameObject.Find ("sprayTool").transform.position);
		Assert.Equal (2.88f, GameObject.Find ("next").transform.position.x, 3);
		Assert.Equal (2.88f, GameObject.Find ("next1").transform.position.x, 3);
		Assert.Equal (Vector3.zero, GameObject.Find ("germ0").transform.localScale);

		// Reloading the scene must reset the static count to 0.
		Engine.Load (3);
		Engine.Step ();
		Assert.Equal (0, Level_6.i_germCount);
	}
}
