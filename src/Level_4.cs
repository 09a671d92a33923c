/*
 * Runs a three-part level. shugar_needleWork pricks with shuger_nedle, grows the blood, then turns
 * shugarMachine into a pulsing draggable tool with a hint hand. shugar_MachineWork stops that
 * hint, plays the machine sound with txt shown for 4 s, moves the machine back and activates
 * coton. changeBandage swaps the bandage sprite over two clicks and then brings in "next".
 */
using UnityEngine;
using System.Collections;

public class Level_4 : MonoBehaviour 
{
	public GameObject shuger_nedle ;
	public GameObject shugarMachine ;
	public GameObject txt ;
	public GameObject coton ;
	public GameObject bandage ;

	// Use this for initialization
	void Start () 
	{
		iTween.RotateBy(GameObject.Find ("ind"), iTween.Hash("z", -360f, "speed",100f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	IEnumerator shugar_needleWork()
	{
		iTween.Stop (GameObject.Find ("hand")) ;
		yield return new WaitForSeconds(0.1f) ;
		MainPage.painicSounds();
		GameObject.Find ("needleSnd").GetComponent<AudioSource>().Play();
		// LoopType.loop replays the 0.6 s move from its start, so during the 2 s wait the needle
		// repeats the jab about three times before iTween.Stop.
		iTween.MoveTo (shuger_nedle, iTween.Hash ("x",0.7f, "y", -0.2f, "time", 0.6f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop)) ;
		yield return new WaitForSeconds (2) ;
		GameObject.Find ("needleSnd").GetComponent<AudioSource>().Stop();
		iTween.Stop (shuger_nedle) ;
		MainPage.painicSounds();
		Debug.Log ("scale blood") ;
		// The blood grows to full scale during the 2 s wait that follows.
		iTween.ScaleTo (GameObject.Find ("blood"), iTween.Hash ("scale", new Vector3 (1,1, 1),"Time",2f, "easetype", iTween.EaseType.linear)) ;
		yield return new WaitForSeconds (2) ;
		MyParticles.TaskCompletionParticle () ;
		MainPage.ClickSounds();
		MainPage.painicSounds();
		iTween.MoveTo(shuger_nedle, iTween.Hash("x",-1.24f,"y", -4.47f, "time", 1f, "Easetype", iTween.EaseType.easeInOutBack)) ;
		yield return new WaitForSeconds (0.5f) ;
		shuger_nedle.GetComponent<SpriteRenderer> ().enabled = true ;
		shuger_nedle.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer> ().enabled = false ;
		yield return new WaitForSeconds (0.7f) ;
		shugarMachine.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite>("Shuger/shuger machine icon") ;
		shugarMachine.transform.GetChild (1).gameObject.SetActive (true) ;
		shugarMachine.transform.GetChild (2).gameObject.SetActive (true) ;
		shugarMachine.transform.GetChild (3).gameObject.SetActive (true) ;
		// The scale is reset to 1 first, so the pingPong pulse always runs between 1 and 1.2
		// whatever scale the machine had before.
		shugarMachine.transform.localScale = new Vector3 (1,1, 1) ;
		iTween.ScaleTo (shugarMachine,iTween.Hash ("scale",new Vector3 (1.2f, 1.2f, 1), "time", 1f, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong)) ;
		// The hint hand is placed at the machine's start point, shown 0.2 s later, and loops
		// toward (0.87, -1.07) until shugar_MachineWork stops it.
		GameObject.Find ("hand").transform.position = new Vector2 (0.73f, -4.32f) ;
		yield return new WaitForSeconds (0.2f) ;
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true ;
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("position", new Vector3(0.87f, -1.07f, 0f), "time",1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop)) ;
		// Drag is attached before the collider is switched on 0.1 s later, matching the other
		// draggable tools.
		shugarMachine.AddComponent<Drag> () ;
		yield return new WaitForSeconds (0.1f) ;
		shugarMachine.GetComponent<BoxCollider> ().enabled = true ;
		

	}
	IEnumerator shugar_MachineWork()
	{
		iTween.Stop (GameObject.Find ("hand")) ;
		yield return new WaitForSeconds(0.1f) ;
		Debug.Log ("scale blood") ;
		// A sortingOrder of 12 draws the blood above sprites with a lower order during this step.
		GameObject.Find ("blood").GetComponent<SpriteRenderer> ().sortingOrder = 12 ;
		yield return new WaitForSeconds (0.4f) ;
		GameObject.Find ("mchineSnd").GetComponent<AudioSource>().Play();
		txt.SetActive (true) ;
		// The machine sound and txt stay on for 4 s before both are turned off.
		yield return new WaitForSeconds (4) ;
		GameObject.Find ("mchineSnd").GetComponent<AudioSource>().Stop();
		MainPage.ClickSounds();
		txt.SetActive (false) ;
		MyParticles.TaskCompletionParticle () ;
		iTween.MoveTo(shugarMachine, iTween.Hash("x",0.27f,"y", -4.47f, "time", 1f, "Easetype", iTween.EaseType.easeOutBack)) ;
		yield return new WaitForSeconds (0.5f) ;
		shugarMachine.GetComponent<SpriteRenderer> ().enabled = true ;
		shugarMachine.transform.GetChild (0).gameObject.SetActive (false) ;
		yield return new WaitForSeconds(0.6f) ;
		coton.SetActive (true) ;
		
	}
	IEnumerator changeBandage(int btn)
	{
		// The hint and the button are disabled at once, so a second click cannot start another run
		// during the waits.
		GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false ;
		bandage.GetComponent<tk2dButton> ().enabled = false ;
		Debug.Log ("sound particl") ;
		MainPage.ClickSounds();
		MyParticles.TaskCompletionParticle () ;
		yield return new WaitForSeconds (0.3f) ;
		// The sprite is picked by number, e.g. btn 2 loads "level1/bandage 2".
		bandage.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite>("level1/bandage "+btn) ;
		yield return new WaitForSeconds (0.3f) ;
		// With btn == 2, itemNumber becomes 3 and the button is re-enabled for another click.
		// Every other value, 3 included, takes the else branch and finishes by bringing "next" in
		// to x = 2.88.
		if (btn == 2) 
		{
			bandage.GetComponent<tk2dButton> ().itemNumber = 3 ;			
			Debug.Log ("show ind") ;
			GameObject.Find ("hand2").GetComponent<SpriteRenderer>().enabled = true ;
			bandage.GetComponent<tk2dButton> ().enabled = true ;
		} 
		else 
		{
			MyParticles.TaskCompletionParticle() ;
			MyParticles.SceneCompPaticle() ;
			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 2.88f, "time", 1f, "easetype", iTween.EaseType.easeInOutBack)) ;
		}
		
	}
}
