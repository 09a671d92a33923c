/*
 * Runs a needle-and-clock step. move_drTray slides dr_hand away and enables needleTool.
 * needtoolBtn then moves the needle in and shows a clock whose hands turn for a fixed time. After
 * that it gathers the needle and bottle into "tools", slides them aside, and brings in "next" and
 * coton.
 */
using UnityEngine;
using System.Collections;

public class Level_3 : MonoBehaviour 
{	
	public GameObject bottle ;
	public GameObject mask ;
	public GameObject coton ;

	// Use this for initialization
	
	void Start () 
	{
		iTween.RotateBy(GameObject.Find ("ind"), iTween.Hash("z", -360f, "speed",100f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	IEnumerator needtoolBtn()
	{
		MyParticles.TaskCompletionParticle ();
		MainPage.ClickSounds();
		MainPage.painicSounds();
		// Application.loadedLevel is the build index of the loaded scene, so these sorting orders
		// change only in the scene at index 7.
		if(Application.loadedLevel == 7)
		{
			GameObject.Find ("needle").GetComponent<SpriteRenderer> ().sortingOrder = 11 ;
			GameObject.Find ("drip").GetComponent<SpriteRenderer> ().sortingOrder = 12 ;
		}
		GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false ; 
		GameObject.Find ("ind").transform.position = new Vector2 (-0.45f, 3.01f) ; 
		GameObject.Find ("ind").GetComponent<SpriteRenderer>().sortingOrder=8;
		
		mask.SetActive (true) ;
		GameObject.Find ("needleTool").GetComponent<tk2dButton> ().enabled = false ;
		// itemNumber becomes 2 while the button stays disabled, so it cannot be pressed during
		// this sequence.
		GameObject.Find ("needleTool").GetComponent<tk2dButton> ().itemNumber = 2 ;
		iTween.MoveTo (GameObject.Find ("needleTool"), iTween.Hash ("x",-0.16f,"y", 1.98f, "time", 1f, "easetype", iTween.EaseType.linear)) ;
		yield return new WaitForSeconds (0.1f) ;
		Debug.Log ("play drop particl") ;
		Debug.Log ("call clock") ;
		MainPage.moveSounds();
		iTween.MoveTo (GameObject.Find ("clock"), iTween.Hash ("x", -2.31f, "time", 1f, "easetype", iTween.EaseType.linear)) ;
		yield return new WaitForSeconds (1) ;
		GameObject.Find ("clockticking").GetComponent<AudioSource>().Play();
		// The second and minute hands loop until the iTween.Stop calls below. Both turn the same
		// amount at speeds 150 and 30, so the second hand runs five times as fast.
		iTween.RotateBy (GameObject.Find("second"), iTween.Hash ("z", -360f, "speed",150f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop)) ;
		iTween.RotateBy (GameObject.Find("minute needle"), iTween.Hash ("z", -360f, "speed",30f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop)) ;
		// The hour hand turns once to z = -23 over 6 s and then rests.
		iTween.RotateTo (GameObject.Find("hour"), iTween.Hash ("z", -23f,"time",6f, "easetype", iTween.EaseType.linear)) ;
		// 9 s covers the hour hand's 6 s turn plus 3 s more, and only then are the ticking sound
		// and the looping hands stopped.
		yield return new WaitForSeconds (9f) ;
		GameObject.Find ("clockticking").GetComponent<AudioSource>().Stop();
		MyParticles.TaskCompletionParticle () ;
		MainPage.ClickSounds();
		MainPage.painicSounds();
		iTween.Stop (GameObject.Find ("hour")) ;
		iTween.Stop (GameObject.Find ("second")) ;
		iTween.Stop (GameObject.Find ("minute needle")) ;
		Debug.Log ("stop Particl") ;
		
		yield return new WaitForSeconds (1) ;
		iTween.MoveTo (GameObject.Find ("clock"), iTween.Hash ("x", -10f, "time", 1f, "easetype", iTween.EaseType.linear)) ;
		Debug.Log ("back clock") ;
		iTween.MoveTo (GameObject.Find ("needleTool"), iTween.Hash ("x",-0.16f,"y", 1.23f, "time", 1f, "easetype", iTween.EaseType.linear)) ;
		yield return new WaitForSeconds (1) ;
		// The bottle joins "tools" so that the later slide of "tools" to x = -2.73 carries it
		// along.
		bottle.transform.parent = GameObject.Find ("tools").transform ;
		yield return new WaitForSeconds (0.5f) ;
		iTween.MoveTo (GameObject.Find ("needleTool"), iTween.Hash ("x",-1.01f,"y", -4.59f, "time", 1f, "easetype", iTween.EaseType.linear)) ;
		iTween.MoveTo (bottle, iTween.Hash ("x",0.18f,"y", -4.44f, "time", 1f, "easetype", iTween.EaseType.linear)) ;
		// 0.6 s into the 1 s moves, the needle and bottle sprites are shown and the sprites of
		// their first children hidden.
		yield return new WaitForSeconds(0.6f) ;
		GameObject.Find ("needleTool").GetComponent<SpriteRenderer> ().enabled = true ;
		bottle.GetComponent<SpriteRenderer> ().enabled = true ;
		GameObject.Find ("needleTool").transform.GetChild(0).gameObject.GetComponent<SpriteRenderer> ().enabled = false ;
		bottle.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer> ().enabled = false ;
		yield return new WaitForSeconds (0.5f) ;
		MainPage.moveSounds();
		iTween.MoveTo (GameObject.Find ("tools"), iTween.Hash ("x",-2.73f, "time", 1f, "easetype", iTween.EaseType.linear)) ;
		yield return new WaitForSeconds (1) ;
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x",2.88f, "time", 1f, "easetype", iTween.EaseType.easeInOutBack)) ;
		// coton is activated in the same frame that "next" starts easing in to x = 2.88.
		coton.SetActive (true) ;
	}
	/// <summary>
	/// Unlike the Level_2 version, this shows no hint hand. needleTool is enabled only after
	/// dr_hand's 1 s move to x = -10.
	/// </summary>
	IEnumerator move_drTray()
	{
		yield return new WaitForSeconds(1) ;   
		iTween.MoveTo (GameObject.Find ("dr_hand"), iTween.Hash ("x", -10f, "time", 1f, "easetype", iTween.EaseType.linear)) ;
		yield return new WaitForSeconds (1) ;   
		GameObject.Find ("needleTool").GetComponent<tk2dButton> ().enabled = true ;
		
		
	}
}
