using UnityEngine;
using System.Collections;

/// <summary>
/// Runs a two-stage syringe task in the scene: filling it from the bottle, then injecting. Hint
/// hands guide each drag, and iTween animations are timed against coroutine waits.
/// </summary>
public class InjuctionWorking : MonoBehaviour {

	[HideInInspector]
	public GameObject nextItem,currnt_item;
	public Vector3 botlePos;
	public GameObject mask,Injunction;
	public Vector3 ind_pos_rect_1,ind_pos_rect_2,pos,inj_pos,back_pos;
	public Vector3 ind_initialPos;
	public int i_val;
	/// <summary>
	/// These bounds, together with pos and i_val, are copied into the syringe's dragValuesContainer
	/// before its second drag.
	/// </summary>
	public float gx,lx,gy,ly;
	public bool b_leqCall;
	public AudioSource injectionVoiceBtn,pushSound;

	/// <summary>
	/// Runs as a coroutine. The 1.1 second wait lets the 1 second bottle tween finish before the
	/// hint hand starts looping toward ind_pos_rect_1.
	/// </summary>
	IEnumerator Start () {

		GameObject.Find("hand").transform.position = ind_initialPos;
		GameObject.Find("hand1").transform.position = ind_pos_rect_1;
		GameObject.Find("hand2").transform.position = new Vector2(-0.45f,0.24f);
		
		currnt_item.SetActive(false);
		iTween.ScaleTo(Injunction,iTween.Hash("scale",new Vector3(0.7f,0.7f,1),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		// Keeps the syringe from being grabbed until Drag is attached. The collider comes back on
		// 0.1 seconds after that.
		Injunction.GetComponent<BoxCollider> ().enabled = false;
		if (b_leqCall){
			iTween.MoveTo(GameObject.Find("injection_bottle"),iTween.Hash("position",botlePos,"time",1.0f,"easetype",iTween.EaseType.easeInOutBack));}
		yield return new WaitForSeconds (1.1f);
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
		iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("position",ind_pos_rect_1,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		Injunction.AddComponent<Drag>();
		yield return new WaitForSeconds (0.1f);
		Injunction.GetComponent<BoxCollider> ().enabled = true;
	}
		
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Waits one second, then plays the voice cue, enables the injection tool button and shows the
	/// hand2 hint.
	/// </summary>
	IEnumerator SetObj_buton(){
		yield return new WaitForSeconds(1.0f);
		injectionVoiceBtn.Play();
		GameObject.Find("injection_toolWork").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;}

	/// <summary>
	/// inj selects the stage: 1 fills the syringe and 2 injects. Any other value only disables
	/// input, scales the syringe and waits.
	/// </summary>
	IEnumerator fill_injuction(int inj ){
		// Button and collider go off first so no tap or drag can restart the sequence while its
		// animations run.
		Injunction.GetComponent<tk2dButton>().enabled = false;
		Injunction.GetComponent<BoxCollider> ().enabled = false;
		iTween.ScaleTo(Injunction,iTween.Hash("scale",new Vector3(0.9f,0.9f,1),"time",0.1f,"easetype",iTween.EaseType.linear));
		switch(inj){
		case 1:
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("hand2").transform.position = new Vector2(-0.45f,0.24f);
			MainPage.ClickSounds();
			iTween.MoveTo(Injunction,iTween.Hash("x",-1.51f,"y",0.61f,"time",1.0f,"Easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1.0f);
			pushSound.Play();
			// The plunger draws back while the syringe medicine grows to 0.5 width and med_leyer
			// shrinks to zero. All three tweens take 3 seconds, matching the wait below.
			iTween.MoveTo(GameObject.Find("push"),iTween.Hash("x",0.02f,"y",-0.1f,"islocal",true,"time",3.0f,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("injection medicine"),iTween.Hash("scale",new Vector3(0.5f,1,1),"time",3.0f,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("med_leyer"),iTween.Hash("scale",new Vector3(0.7f,0,0),"time",3.0f,"Easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(3.0f);
			mask.SetActive (false);
			pushSound.Stop();
			MainPage.ClickSounds();
			MyParticles.TaskCompletionParticle();
			iTween.RotateTo(Injunction,iTween.Hash("z",0f,"time",1.0f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("injection_bottle"),iTween.Hash("x",-10f,"time",1.0f,"easetype",iTween.EaseType.easeInOutBack));
			yield return new WaitForSeconds(1.0f);
			iTween.ScaleTo(Injunction,iTween.Hash("scale",new Vector3(1.1f,1.1f,1),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			yield return new WaitForSeconds(0.1f);
			GameObject.Find("hand").transform.position = new Vector2(-1.63f,-2.1f);
			if (Application.loadedLevel == 10)
				GameObject.Find("hand2").transform.position = new Vector2(-0.21f,2.33f);
			else
				GameObject.Find("hand2").transform.position = new Vector2(1.83f,2.38f);
			// The drag limits and target are written before a new Drag is added, so they are
			// already in place when it runs.
			Injunction.GetComponent<dragValuesContainer> ().rect2cont = false;
			Injunction.GetComponent<dragValuesContainer>().Gx = gx;
			Injunction.GetComponent<dragValuesContainer>().Lx = lx;
			Injunction.GetComponent<dragValuesContainer>().Gy = gy;
			Injunction.GetComponent<dragValuesContainer>().Ly = ly;
			Injunction.GetComponent<dragValuesContainer>().pos = pos;
			Injunction.GetComponent<dragValuesContainer>().i_val = i_val;
			Injunction.AddComponent<Drag>();
			// Stops the hand's looping tween before a new loop starts toward ind_pos_rect_2.
			// Without this, two loop tweens would fight over the hand.
			iTween.Stop (GameObject.Find ("hand"));
			yield return new WaitForSeconds (0.1f); 
			iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("position",ind_pos_rect_2,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
			Injunction.GetComponent<BoxCollider> ().enabled = true;
			// Sets the button's item number to 2, the value the second stage below handles.
			Injunction.GetComponent<tk2dButton> ().itemNumber = 2;
		break;
		case 2:
			iTween.Stop(GameObject.Find("hand"));
			GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false ;
			mask.SetActive (true);
			iTween.MoveTo(Injunction,iTween.Hash("position",inj_pos,"time",1.0f,"islocal",true,"Easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (1.0f);
			yield return new WaitForSeconds(0.1f);
			MainPage.painicSounds();
			pushSound.Play();
			// The plunger pushes in and the medicine scales to zero over 3 seconds, emptying the
			// syringe.
			iTween.MoveTo(GameObject.Find("push"),iTween.Hash("x",0.02f,"y",1.07f,"islocal",true,"time",3.0f,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("injection medicine"),iTween.Hash("scale",new Vector3(1,0,0),"time",3.0f,"Easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(3.0f);
			pushSound.Stop();
			MainPage.ClickSounds();
			MainPage.painicSounds();
			// Only level 7 uses DepthMask1.
			if(Application.loadedLevel == 7)
				GameObject.Find("DepthMask1").SetActive(false );
			MyParticles.TaskCompletionParticle();
			iTween.RotateTo(Injunction,iTween.Hash("z",23f,"time",1.0f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(Injunction,iTween.Hash("position",back_pos,"time",1.0f,"easetype",iTween.EaseType.easeInOutBack));
			// Shrinks the syringe to half size within 0.1 seconds while it rotates and slides back
			// to back_pos.
			iTween.ScaleTo(Injunction,iTween.Hash("scale",new Vector3(0.5f,0.5f,1),"time",0.1f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(1.0f);
			// On level 7 the flow continues to the needle tool with a hint at a fixed spot. Other
			// levels reveal nextItem instead.
			if(Application.loadedLevel==7){
				GameObject.Find("hand1").transform.position = new Vector2(0.7f,1.32f);
				Debug.Log("needle sounds ");
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled= true;
				GameObject.Find("needleTool").GetComponent<tk2dButton> ().enabled = true;}
			else
				nextItem.SetActive(true);
			break;
		}
		yield return new WaitForSeconds (0.1f);

	}
}
