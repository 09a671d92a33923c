/*
 * When a collider tagged "germs" enters this trigger, plays its sound, disables its BoxCollider
 * and shrinks it to zero over 0.5 s. It then adds one to the static Level_6.i_germCount. On the
 * eighth germ it stops the spray sound and particles and plays the completion effects. It also
 * hides "hand", removes Drag from "sprayTool" and sends that tool back to
 * GameManager.Instance.is_old_position. Finally it slides "next" to x 2.88.
 */
using UnityEngine;

public class destory_germs : MonoBehaviour {

	void OnTriggerEnter(Collider other) 
	{
		if (other.gameObject.tag == "germs") 
		{
			other.gameObject.GetComponent<AudioSource>().Play();
			// With its collider off, a germ cannot enter the trigger again and be counted twice.
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			iTween.ScaleTo(other.gameObject,iTween.Hash("scale",new Vector3(0,0,0),"time",0.5f,"easetype",iTween.EaseType.linear));
			Level_6.i_germCount++;
			// The test is for equality, so the completion steps run only on the eighth germ.
			if(Level_6.i_germCount == 8)
			{
				GameObject.Find("sprySnd").GetComponent<AudioSource>().Stop ();
				MyParticles.SceneCompPaticle ();
				MainPage.ClickSounds ();
				GameObject.Find("spryPart").GetComponent<ParticleSystem>().Stop();
				MyParticles.TaskCompletionParticle ();
				GameObject.Find ("hand").GetComponent<SpriteRenderer>().enabled= false;
				Object.Destroy (GameObject.Find("sprayTool").GetComponent<Drag>());
				iTween.MoveTo(GameObject.Find("sprayTool"),iTween.Hash("position",GameManager.Instance.is_old_position,"time",1.0f,"easetype",iTween.EaseType.linear));
				Debug.Log("next");
				iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",2.88f,"time",1.0f,"easetype",iTween.EaseType.easeInOutBack));
			}
		}
	}
}
