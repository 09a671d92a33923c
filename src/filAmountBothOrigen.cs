/*
 * Fills this object's UI Image and its child 0's Image in opposite directions, changing by 0.005
 * per frame. In phase one, with b_start false, this fill grows while the child's shrinks. When
 * this fill reaches 1, both fill origins switch to 1 and the phase reverses until this fill
 * reaches 0. Then both origins return to 0 and phase one starts again.
 */
using UnityEngine;

public class filAmountBothOrigen : MonoBehaviour
{
	public bool b_start;
	// Use this for initialization
	void OnEnable()
	{
		// OnEnable resets both fills and origins, but b_start keeps its value.
		gameObject.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Image> ().fillAmount = 0;
		  gameObject.GetComponent<UnityEngine.UI.Image> ().fillAmount = 0;
		gameObject.GetComponent<UnityEngine.UI.Image>().fillOrigin = 0;
		gameObject.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Image> ().fillOrigin = 0;
	}
	void Update ()
	{
		if(!b_start)
		{
		   // fillAmount is clamped to 0–1, so the child, which starts at 0, stays at 0 during the
		   // first phase one. A full sweep takes about 200 frames, so its speed depends on the
		   // frame rate.
		   if(gameObject.GetComponent<UnityEngine.UI.Image> ().fillAmount < 1)
		{
			gameObject.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Image> ().fillAmount -= 0.005f;
			gameObject.GetComponent<UnityEngine.UI.Image> ().fillAmount += 0.005f;
			}
		else
		{
			// Both origins are switched at the same moment, so during the reverse phase the two
			// fills move from the other end.
			gameObject.GetComponent<UnityEngine.UI.Image>().fillOrigin = 1;
			gameObject.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Image> ().fillOrigin = 1;
			b_start = true;
		}
		}
		else
		{
		      if(gameObject.GetComponent<UnityEngine.UI.Image> ().fillAmount > 0)
		{
			gameObject.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Image> ().fillAmount += 0.005f;
			gameObject.GetComponent<UnityEngine.UI.Image> ().fillAmount -= 0.005f;
			}
		else
		{
			gameObject.GetComponent<UnityEngine.UI.Image> ().fillOrigin = 0;
			gameObject.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Image> ().fillOrigin = 0;
			b_start = false;
		}
		}
	}
}
