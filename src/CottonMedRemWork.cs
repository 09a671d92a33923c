/*
 * Runs one cotton tool step: Start shows the tool pulsing, gives it a Drag and points the hand at
 * ind_pos_rect_1, and cottonToolWorking later sends it back to backPos and activates nextItem.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CottonMedRemWork : MonoBehaviour {

	public GameObject nextItem, currnt_item;


	public Vector3 ind_pos_rect_1, backPos;
	public Vector3 ind_initialPos;

	IEnumerator Start()
	{
		GameObject.Find ("hand").transform.position = ind_initialPos;
		currnt_item.SetActive (false);


		// The collider stays off until Drag has been added and a short wait has passed, so the
		// tool can't be grabbed half set up.
		this.gameObject.GetComponent<BoxCollider> ().enabled = false;
	


		iTween.ScaleTo (this.gameObject, iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1.0f),
			"time", 1f,
			"easetype", iTween.EaseType.linear,
			"looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds (.2f);
		this.gameObject.AddComponent<Drag> ();
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("position", ind_pos_rect_1,
			"time", 1f,
			"easetype", iTween.EaseType.linear,
			"looptype", iTween.LoopType.loop));
		yield return new WaitForSeconds (.1f);
		this.gameObject.GetComponent<BoxCollider> ().enabled = true;

	}//Start

	void Update()
	{
	}//Update

	IEnumerator cottonToolWorking()
	{
		iTween.Stop(GameObject.Find("hand"));
		MyParticles.TaskCompletionParticle ();
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (this.gameObject, iTween.Hash ("position", backPos,
			"time", 1f,
			"easetype", iTween.EaseType.easeInOutBack));

		yield return new WaitForSeconds (1f);
		// Once the tool has landed, its own sprite is shown again and child 0's sprite is hidden.
		this.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
		this.gameObject.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer> ().enabled = false;

		yield return new WaitForSeconds (0.1f);

		// In build index 8 the tools group first slides to x -1.46, and nextItem appears only
		// after that 1 s move; elsewhere it appears at once.
		if (Application.loadedLevel == 8)
		{
			iTween.MoveTo (GameObject.Find("tools"), iTween.Hash("x", -1.46f,
				"time", 1f,
				"easetype", iTween.EaseType.linear));

			yield return new WaitForSeconds (1f);
			nextItem.SetActive (true);

		}
		else
		{
			nextItem.SetActive (true);
		}
	}//cottonToolWorking
}//CottonMedRemWork
