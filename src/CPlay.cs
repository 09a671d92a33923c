/*
 * When the collider is tapped within layer mask lay and no back screen is up, activates every
 * object in arr if volume is on, then hides this object's parent either way.
 */
using UnityEngine;

public class CPlay : MonoBehaviour
{
	public GameObject[]					arr;
	public LayerMask					lay;
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!CCAppController.backScreen){
			if(Utility.isClicked_2Dlayer(GetComponent<Collider2D>(),lay))
			{
				if(CCAppController.volume)
			{
				 for (int i = 0; i < arr.Length; i++) {

					arr[i].SetActive(true);
					}
			}
			
				gameObject.transform.parent.gameObject.SetActive(false);
				
			}
		}
	}
}
