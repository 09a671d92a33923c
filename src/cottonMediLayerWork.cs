/*
 * Runs a two-stage cotton step on Cottool. Start slides the lequid in and makes Cottool draggable
 * toward the first area. working_rect_1 dips the tool, takes the lequid away and loads the
 * second-stage drag values. working_rect_2 sends the tool back and brings in nextItem, with extra
 * setup in build indices 6 and 8.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class cottonMediLayerWork : MonoBehaviour {

	public GameObject nextItem;
	public GameObject currnt_item;
	public Vector3 leq_pos;
	public GameObject Cottool;
	public Vector3 ind_pos_rect_1, ind_pos_rect_2, backPos;
	/// <summary>
	/// Drag bounds for the second stage, which working_rect_1 copies into Cottool's
	/// dragValuesContainer.
	/// </summary>
	public float gx, lx, gy, ly;



	public AudioSource dip, rub;

	/// <summary>
	/// Second-stage pos, copied into dragValuesContainer in the same way.
	/// </summary>
	public Vector3 pos;
	public Vector3 ind_initialPos;

	IEnumerator Start()
	{
		GameObject.Find ("hand").transform.position = ind_initialPos;
		GameObject.Find ("hand1").transform.position = new Vector2(-1.64f, -0.35f);

		currnt_item.SetActive (false);
		iTween.ScaleTo (Cottool, iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1.0f),
			"time", 1f,
			"easetype", iTween.EaseType.linear,
			"looptype", iTween.LoopType.pingPong));
		// Cottool's collider stays off until Drag is added, then comes on 0.1 s later.
		Cottool.GetComponent<BoxCollider> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("lequid"), iTween.Hash ("position", leq_pos,
			"time", 1f,
			"easetype", iTween.EaseType.easeInOutBack));
		// The move sound plays 0.7 s in, while the 1 s lequid slide is still running, and the hand
		// appears 0.4 s after that.
		yield return new WaitForSeconds (.7f);
		MainPage.moveSounds ();
		yield return new WaitForSeconds (.4f);
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("position", ind_pos_rect_1,
			"time", 1f,
			"easetype", iTween.EaseType.linear,
			"looptype", iTween.LoopType.loop));
		Cottool.AddComponent<Drag> ();
		yield return new WaitForSeconds (.1f);
		Cottool.GetComponent<BoxCollider> ().enabled = true;

	}//Start

	void Update()
	{
	}//Update

	IEnumerator working_rect_1()
	{
		iTween.Stop (GameObject.Find ("hand"));
		GameObject.Find ("hand").transform.position = new Vector3 (-1.17f, -1.11f);	

		yield return new WaitForSeconds (1f);
		dip.Play ();
		// Ping-pongs Cottool toward (-2.41, -0.35) in 0.5 s legs; the 3 s wait allows about six
		// legs before the motion is stopped.
		iTween.MoveTo (Cottool, iTween.Hash ("x", -2.41f, "y", -0.35f,
			"time", 0.5f,
			"easetype", iTween.EaseType.linear,
			"looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(3f);
		iTween.Stop(Cottool);
		dip.Stop();
		// After the dipping stops, lifts the tool to y 0.28 over 1 s.
		iTween.MoveTo(Cottool, iTween.Hash("x", -2.41f, "y", 0.28f,
			"time", 1f,
			"easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);
		MainPage.ClickSounds ();
		MyParticles.TaskCompletionParticle ();
		iTween.MoveTo (GameObject.Find ("lequid"), iTween.Hash ("x", -10f,
			"time", 1f,
			"easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (Cottool, iTween.Hash ("z", 0f,
			"time", 0.5f,
			"easetype", iTween.EaseType.linear));
		iTween.ScaleTo (Cottool, iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1.0f),
			"time", 1f,
			"easetype", iTween.EaseType.linear,
			"looptype", iTween.LoopType.pingPong));
			
		yield return new WaitForSeconds (0.6f);
		// Replaces the dragValuesContainer settings with this component's second-stage gx, lx, gy,
		// ly and pos and clears rect2cont, all before a fresh Drag is added.
		Cottool.GetComponent<dragValuesContainer>().rect2cont = false;
		Cottool.GetComponent<dragValuesContainer> ().Gx = gx;
		Cottool.GetComponent<dragValuesContainer> ().Lx = lx;
		Cottool.GetComponent<dragValuesContainer> ().Gy = gy;
		Cottool.GetComponent<dragValuesContainer> ().Ly = ly;
		Cottool.GetComponent<dragValuesContainer> ().pos = pos;
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("position", ind_pos_rect_2,
			"time", 1f,
			"easetype", iTween.EaseType.linear,
			"looptype", iTween.LoopType.loop));
		Cottool.AddComponent<Drag> ();
		yield return new WaitForSeconds (.1f);
		Cottool.GetComponent<BoxCollider> ().enabled = true;
	}//working_rect_1

	IEnumerator working_rect_2()
	{
		rub.Stop ();
		MainPage.ClickSounds ();
		iTween.MoveTo (Cottool, iTween.Hash ("position", backPos,
			"time", 1f,
			"easetype", iTween.EaseType.linear));
		iTween.Stop (GameObject.Find ("hand"));
		MyParticles.TaskCompletionParticle ();
		yield return new WaitForSeconds (1f);
		nextItem.SetActive (true);

		// Build index 6 only swaps nextItem's sprite. Build index 8 also pulses nextItem, enables
		// its collider and restarts the hand from (-0.59, -4.19) toward (0.87, -1.07).
		if (Application.loadedLevel == 6)
		{
			nextItem.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Level_2/needle/needle icon");
		} 
		else if (Application.loadedLevel == 8)
		{
			iTween.ScaleTo (nextItem, iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1.0f),
				"time", 1f,
				"easetype", iTween.EaseType.linear,
				"looptype", iTween.LoopType.pingPong));
			nextItem.GetComponent<BoxCollider> ().enabled = true;

			iTween.Stop (GameObject.Find ("hand"));
			// The hand stays hidden for 0.1 s while it jumps to its new start point.
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("hand").transform.position = new Vector2 (-0.59f, -4.19f);

			yield return new WaitForSeconds (.1f);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;

			iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("position", new Vector3 (0.87f, -1.07f, 0f),
				"time", 1f,
				"easetype", iTween.EaseType.linear,
				"looptype", iTween.LoopType.loop));
		} 

		yield return new WaitForSeconds (.1f);
	}//working_rect_2
}//cottonMediLayerWork
