/*
 * When the collider is tapped and no back screen is up, activates every object in plays if volume
 * is on, then hides this object's parent either way.
 */
using UnityEngine;

public class FPlay : MonoBehaviour
{
	public GameObject[] 						plays;
	void Start ()
	{
	
	}

	void Update ()
	{
		if(!CCAppController.backScreen){
			if(Utility.isClicked_2D(GetComponent<Collider2D>()))
			{
				if (CCAppController.volume) {

						for (int i = 0; i < plays.Length; i++) {
										
										plays [i].SetActive (true);
						}
				}
			
				gameObject.transform.parent.gameObject.SetActive(false);
			
			}
		}
	}
}
