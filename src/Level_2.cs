/*
 * Runs a level as a chain of coroutines. Most of them play sounds or particles, tween scene
 * objects looked up by name, and end by enabling the next clickable object or showing a hint hand.
 * Start makes bandTool draggable. changeHand swaps the hand sprite and activates cottonTool.
 * move_drTray slides dr_hand away and enables needleTool, and needtoolBtn handles its values 1 and
 * 2. next_btn activates germScene. The steps are linked only by colliders and buttons being
 * switched on at the end of each coroutine, so shortening those waits can make an object clickable
 * before its animation finishes.
 */
using UnityEngine;
using System.Collections;

public class Level_2 : MonoBehaviour 
{	
	public GameObject cottonTool ;
	public GameObject bandTool ;
	public GameObject mask ;
	public GameObject coton ;
	public GameObject germScene ;
	// Use this for initialization
	IEnumerator Start () 
	{
		iTween.RotateBy(GameObject.Find ("ind"), iTween.Hash("z", -360f, "speed",100f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		// The collider stays off until Drag has been attached below, so the tool cannot be touched
		// before it is draggable. It comes back on 0.3 s after Start.
		bandTool.GetComponent<BoxCollider> ().enabled = false ;
		// PingPong makes the tool pulse endlessly between its current scale and 1.2 as a hint.
		iTween.ScaleTo (bandTool,iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1), "time", 1f, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong)) ;
		yield return new WaitForSeconds (0.2f) ;
		bandTool.AddComponent<Drag> () ;
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true ;
		// LoopType.loop restarts the hint hand from its start position every second, so it repeats
		// the motion toward (0.58, 3.89) until later steps stop it with iTween.Stop.
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("position", new Vector3(0.58f, 3.89f, 1), "time",1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop)) ;
		yield return new WaitForSeconds (0.1f) ;
		bandTool.GetComponent<BoxCollider> ().enabled = true ;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	IEnumerator bandToolBtnWork()
	{
		MyParticles.TaskCompletionParticle () ;		
		// The hint hand is placed now but only shown a second later.
		GameObject.Find ("hand1").transform.position = new Vector2 (0.44f, -0.77f) ;
		yield return new WaitForSeconds (1) ;
		GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true ;
		GameObject.Find ("straight hand").GetComponent<tk2dButton> ().enabled = true ;	
	}
	/// <summary>
	/// Disables the "straight hand" button and collider before swapping its sprite, so it cannot
	/// fire again. cottonTool is activated half a second later.
	/// </summary>
	IEnumerator changeHand()
	{
		MyParticles.TaskCompletionParticle ();
		MainPage.ClickSounds();
		GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false ;
		iTween.Stop (GameObject.Find ("hand")) ;
		GameObject.Find ("straight hand").GetComponent<tk2dButton> ().enabled = false ;
		GameObject.Find ("straight hand").GetComponent<BoxCollider> ().enabled = false ;
		GameObject.Find ("straight hand").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite>("Level_2/hand/rock hands") ;
		yield return new WaitForSeconds (0.5f) ;
		cottonTool.SetActive (true) ;
	}
	/// <summary>
	/// Only btn values 1 and 2 do anything. Any other value ends the coroutine at once.
	/// </summary>
	IEnumerator needtoolBtn(int btn)
	{
		if (btn == 1) 
		{
			mask.SetActive (false) ;
			MainPage.ClickSounds();
			MainPage.painicSounds();
			MyParticles.TaskCompletionParticle (); 
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false ;
			GameObject.Find ("bottleTool").GetComponent<dragValuesContainer> ().rect2cont = false ;
			mask.SetActive (true) ;
			GameObject.Find ("needleTool").GetComponent<tk2dButton> ().enabled = false ;
			// Sets the itemNumber to 2, the value the btn == 2 branch handles, while the button
			// itself stays disabled.
			GameObject.Find ("needleTool").GetComponent<tk2dButton> ().itemNumber = 2 ;
			MainPage.moveSounds();
			iTween.MoveTo (GameObject.Find ("needleTool"), iTween.Hash ("x",-0.16f,"y", 1.98f, "time", 1f, "easetype", iTween.EaseType.linear)) ;
			// 1.1 s is just past the needle's 1 s move, so the drip starts once the needle has
			// arrived.
			yield return new WaitForSeconds (1.1f) ;
			Debug.Log ("play drop particl") ;
			GameObject.Find ("dip").GetComponent<AudioSource>().Play();
			GameObject.Find ("blood drop").GetComponent<SpriteRenderer> ().enabled = true ;
			iTween.MoveTo (GameObject.Find ("blood drop"), iTween.Hash ("y", -0.21f, "time", 0.3f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop)) ;
			iTween.ScaleTo (GameObject.Find ("blood"),iTween.Hash ("scale",new Vector3 (1, 1, 1), "time", 3f, "easetype", iTween.EaseType.linear)) ;
			// The 4 s delay lets the blood finish its 3 s growth. The move then runs from 4 s to 5
			// s, which the 5 s wait below matches.
			iTween.MoveTo (GameObject.Find ("needleTool"), iTween.Hash ("x",-0.16f,"y", 1.42f, "time", 1f, "delay",4f, "easetype", iTween.EaseType.linear)) ;
			yield return new WaitForSeconds (5) ;
			MyParticles.TaskCompletionParticle ();
			Debug.Log ("stop Particl") ;
			GameObject.Find ("dip").GetComponent<AudioSource>().Stop();
			// Once inactive, "blood drop" can no longer be found with GameObject.Find, which only
			// returns active objects.
			GameObject.Find ("blood drop").SetActive(false);
			iTween.MoveTo (GameObject.Find ("bottleTool"), iTween.Hash ("x",1.6f,"y", -1.95f, "time", 1f, "easetype", iTween.EaseType.linear)) ;
			iTween.MoveTo (GameObject.Find ("dr_hand"), iTween.Hash ("x", -3.04f, "time", 1f, "easetype", iTween.EaseType.linear)) ;
			iTween.ScaleTo (GameObject.Find ("strip"),iTween.Hash ("scale",new Vector3 (1.2f, 1.2f, 1), "time", 1f, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong)) ;
			yield return new WaitForSeconds (1.2f) ;
			GameObject.Find ("hand1").transform.position = new Vector3 (-0.98f, -2.47f, 0f) ;
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true ;
			iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("position", new Vector3(2.17f, -1.99f, 0f), "time",1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop)) ;
			// As in Start, Drag is added first and the strip's collider is enabled 0.1 s later.
			GameObject.Find ("strip").AddComponent<Drag> () ;
			yield return new WaitForSeconds (0.1f) ;
			GameObject.Find ("strip").GetComponent<BoxCollider> ().enabled = true ;
		}
		else if (btn == 2) 
		{
			mask.SetActive (false) ;
			MainPage.ClickSounds();
			MainPage.painicSounds();
			// Parenting bandTool under "tools" makes it travel with that group when "tools" slides
			// to x = -3.4 at the end of this branch.
			bandTool.transform.parent = GameObject.Find ("tools").transform ;
			GameObject.Find ("needleTool").GetComponent<tk2dButton> ().enabled = false ;
			iTween.Stop (GameObject.Find ("hand")) ;
			MyParticles.TaskCompletionParticle ();
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false ;
			iTween.MoveTo (bandTool, iTween.Hash ("x",-2.51f,"y", -4.44f, "time", 1f, "Easetype", iTween.EaseType.easeInOutBack)) ;
			iTween.MoveTo (GameObject.Find ("needleTool"), iTween.Hash ("x",0.98f,"y", -4.58f, "time", 1f, "Easetype", iTween.EaseType.easeInOutBack)) ;
			GameObject.Find ("straight hand").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite>("Level_2/hand/straight hand") ;
			// At 0.6 s the 1 s moves are still running. The band's sprite is switched on and its
			// first child hidden, then the needle's 0.5 s later.
			yield return new WaitForSeconds (0.6f) ;
			bandTool.GetComponent<SpriteRenderer> ().enabled = true ;
			bandTool.transform.GetChild (0).gameObject.SetActive (false) ;
			yield return new WaitForSeconds (0.5f) ;
			GameObject.Find ("needleTool").GetComponent<SpriteRenderer> ().enabled = true ;
			GameObject.Find ("needleTool").transform.GetChild (0).gameObject.SetActive (false) ;
			yield return new WaitForSeconds (1) ;
			MainPage.moveSounds();
			iTween.MoveTo (GameObject.Find ("tools"), iTween.Hash ("x",-3.4f, "time", 1f, "Easetype", iTween.EaseType.linear)) ;
			yield return new WaitForSeconds (1) ;
			coton.SetActive (true) ;
		}
	}
	/// <summary>
	/// The hint hand1 and needleTool are enabled only after dr_hand's 1 s slide to x = -10 has
	/// ended, 2 s after the start.
	/// </summary>
	IEnumerator move_drTray()
	{
		yield return new WaitForSeconds(1) ;   
		iTween.MoveTo (GameObject.Find ("dr_hand"), iTween.Hash ("x", -10f, "time", 1f, "easetype", iTween.EaseType.linear)) ;
		yield return new WaitForSeconds (1) ;   
		GameObject.Find ("hand1").transform.position = new Vector3 (0.63f, 1.44f) ;
		GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true ;
		GameObject.Find ("needleTool").GetComponent<tk2dButton> ().enabled = true ;
	}
	/// <summary>
	/// Stops the looping hint hand, sends "next" to x = 10 and stops particles, then activates
	/// germScene half a second later.
	/// </summary>
	IEnumerator next_btn()
	{
		MainPage.ClickSounds();
		iTween.Stop (GameObject.Find ("hand")) ;
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 10f, "time", 1f, "easetype", iTween.EaseType.linear)) ;
		MyParticles.stopParticl () ;
		yield return new WaitForSeconds (0.5f) ;
		germScene.SetActive (true) ;
	}
}
