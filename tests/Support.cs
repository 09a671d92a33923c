using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts from an empty engine and the game's state as at launch.</summary>
public abstract class SceneTest
{
	protected SceneTest ()
	{
		Engine.Clear ();
		CCAppController.Cscore = CCAppController.Fscore = CCAppController.FnoOfGames = 0;
		CCAppController.Ctimeover = CCAppController.Ftimeover = CCAppController.backScreen = false;
		CCAppController.volume = true;
		DProjectManager.isReplay = false;
		UnityEngine.Random.InitState (7);
	}

	protected static GameObject Make (string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
	{
		return MiniGameScene.Make (name, parent, x, y, active);
	}

	/// <summary>An object with a sprite and a sound, as most named scene objects have.</summary>
	protected static GameObject Sprite (string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject g = Make (name, parent, x, y);
		g.AddComponent<SpriteRenderer> ();
		g.AddComponent<AudioSource> ();
		return g;
	}

	protected static T Button<T> (T button, GameObject target, string message, int item = 0) where T : tk2dButton
	{
		button.gameObject.AddComponent<BoxCollider> ();
		button.targetObject = target;
		button.messageName = message;
		button.itemNumber = item;
		return button;
	}

	/// <summary>A draggable tool whose target is the box from (Gx, Gy) to (Lx, Ly); it lands on pos.</summary>
	protected static GameObject Tool (string name, GameObject parent, float x, float y, int step, float Gx, float Gy, float Lx, float Ly, Vector3 pos = default)
	{
		GameObject g = Sprite (name, parent, x, y);
		g.AddComponent<BoxCollider> ();
		dragValuesContainer values = g.AddComponent<dragValuesContainer> ();
		values.Gx = Gx;
		values.Gy = Gy;
		values.Lx = Lx;
		values.Ly = Ly;
		values.pos = pos;
		values.i_val = step;
		return g;
	}

	/// <summary>The main page's sounds and the scene's particles.</summary>
	protected static MyParticles Effects ()
	{
		MainPage page = Make ("MainPage").AddComponent<MainPage> ();
		page.clickSound = page.moveSound = page.panicSound = page.gameObject.AddComponent<AudioSource> ();
		MyParticles particles = Make ("Particles").AddComponent<MyParticles> ();
		particles.taskParticle = particles.gameObject.AddComponent<ParticleSystem> ();
		particles.sceneParticle = Make ("SceneParticles").AddComponent<ParticleSystem> ();
		return particles;
	}

	/// <summary>Presses on the object, drags it to a world point and lets go.</summary>
	protected static void DragTo (GameObject g, float x, float y)
	{
		Engine.Press (g.transform.position);
		Engine.Step ();
		Engine.Move (new Vector3 (x, y, 0));
		Engine.Step ();
		Engine.Release ();
		Engine.Step ();
	}

	protected static string Log (Action action)
	{
		TextWriter was = Console.Error;
		StringWriter log = new StringWriter ();
		Console.SetError (log);
		try { action (); } finally { Console.SetError (was); }
		return log.ToString ();
	}
}
