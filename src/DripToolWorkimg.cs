/*
 * Sets up a draggable object. It places "hand" and "hand1", hides currnt_item and starts a
 * ping-pong scale pulse down to 0.7. After 0.2 s it shows "hand" and loops it toward
 * ind_pos_rect_1, then adds Drag. activeNextObj waits half a second, then acts on the scene index:
 * scene 9 stops the hand and enables the needleTool button, while any other scene activates
 * nextItem and moves "ind".
 */
using UnityEngine;
using System.Collections;

public class DripToolWorkimg : MonoBehaviour {

	public GameObject nextItem,currnt_item;
	public Vector3 ind_pos_rect_1,ind_initialPos;
	// Use this for initialization
	IEnumerator Start ()
	{
		GameObject.Find ("hand").transform.position = ind_initialPos;
		GameObject.Find ("hand1").transform.position = new Vector2 (2.29f,3.56f);
		currnt_item.SetActive (false);
		iTween.ScaleTo(this.gameObject,iTween.Hash("scale",new Vector3(0.7f,0.7f,1),"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		// The collider stays off until 0.1 s after Drag is attached, so the object cannot be
		// touched before it can be dragged.
		this.gameObject.GetComponent<BoxCollider>().enabled = false;
		yield return new WaitForSeconds (0.2f);
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
		iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("position",ind_pos_rect_1,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		this.gameObject.AddComponent<Drag>();
		yield return new WaitForSeconds (0.1f);
		this.gameObject.GetComponent<BoxCollider>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	IEnumerator activeNextObj()
	{
		Debug.Log("partical");
		yield return new WaitForSeconds (0.5f);
		// Scene index 9 shows "hand1" at a fixed spot instead of activating nextItem.
		if (Application.loadedLevel == 9) {
			iTween.Stop(GameObject.Find("hand"));
			GameObject.Find("hand1").transform.position = new Vector2(0.63f,1.15f);
			GameObject.Find ("hand1").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find ("needleTool").GetComponent<tk2dButton>().enabled = true;
		}
		else
		{
			nextItem.SetActive (true);		
			GameObject.Find("ind").GetComponent<SpriteRenderer>().sortingOrder = 12;
			GameObject.Find("ind").transform.position = new Vector2 (1.56f,3.76f);
		}
	}

}
