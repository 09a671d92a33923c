/*
 * ClickGrid copies this object's sprite onto parObj and its first child's sprite onto chilObj, and
 * shrinks the grandparent to zero over 0.45 seconds. After half a second it shows parObj, raises
 * hand to sorting order 100 and hides the grandparent.
 */
using System.Collections;
using UnityEngine; 

public  class Options : MonoBehaviour 
{
	public GameObject chilObj;
	public GameObject parObj;
	public GameObject hand;
	void Start () 
	{		
	}

	IEnumerator ClickGrid()
	{
		chilObj.GetComponent<SpriteRenderer> ().sprite = transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite;
		parObj.GetComponent<SpriteRenderer> ().sprite = this.GetComponent<SpriteRenderer> ().sprite;
		iTween.ScaleTo (this.transform.parent.parent.gameObject,iTween.Hash("x",0,"y",0,"time" , 0.45f, "easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f); 			
		parObj.SetActive (true);
		hand.GetComponent<SpriteRenderer> ().sortingOrder = 100;
		this.transform.parent.parent.gameObject.SetActive(false);
	}
	void GridACtive()
	{
		parObj.SetActive (true);		
		this.gameObject.SetActive (false);
	}
}
