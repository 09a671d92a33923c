/*
 * Moves this object to a random point inside [x1, x2] × [y1, y2] at z 0, and each move takes 4 or
 * 5 whole seconds. When b_next is set, Start also slides "next1" to x 2.88 after a 1 s delay.
 */
using UnityEngine;
using System.Collections;

public class germsMovement : MonoBehaviour {

	public float x,x1,x2,y,y1,y2;
	int time;
	public bool b_next;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine ("moveRand"); 
		if(b_next) iTween.MoveTo(GameObject.Find("next1"),iTween.Hash("x",2.88f,"time",1.0f,"delay",1f,"easetype",iTween.EaseType.easeInOutBack));
	}

	IEnumerator moveRand()
	{
		// The int overload leaves out the maximum, so time is 4 or 5.
		time = Random.Range (4, 6);
		x = Random.Range (x1, x2);
		y = Random.Range (y1,y2);
		iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(x,y,0),"time",time,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (time);
		// Each run starts a new copy of moveRand after its wait and then ends, so the object keeps
		// moving until the object is disabled.
		StartCoroutine("moveRand");
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
