/*
 * Keeps the last awakened instance in a static field so that static calls can play the task
 * particle or play and stop the scene particle. With none alive, each call does nothing.
 */
using UnityEngine;

/// <summary>
/// The scene's task and scene completion particles.
/// </summary>
public class MyParticles : MonoBehaviour {

	public ParticleSystem taskParticle, sceneParticle;
	static MyParticles particles;

	void Awake () {
		particles = this;
	}

	public static void TaskCompletionParticle () {
		if (particles)
			particles.taskParticle.Play ();
	}

	public static void SceneCompPaticle () {
		if (particles)
			particles.sceneParticle.Play ();
	}

	public static void stopParticl () {
		if (particles)
			particles.sceneParticle.Stop ();
	}
}
