/*
 * Each time the object is enabled, starts an endless coroutine that blinks it. The coroutine
 * toggles the SpriteRenderer, or the UI Image when there is no SpriteRenderer. The object stays
 * hidden for 1 to 2 seconds and shown for 0.4 to 0.6 seconds.
 */
using System.Collections;
using UnityEngine;

public class Eye_Blinking : MonoBehaviour {
	
	void OnEnable()
	{
		StartCoroutine (Eye_Blink ());
	}

	public IEnumerator Eye_Blink()
	{
		while(true)
		{
		if(gameObject.GetComponent<SpriteRenderer>() != null){
			if(!gameObject.GetComponent<SpriteRenderer>().enabled)
		{
			yield return new WaitForSeconds(Random.Range(1f,2f));
			gameObject.GetComponent<SpriteRenderer>().enabled = true;
		}
		else
		{
			yield return new WaitForSeconds(Random.Range(0.4f,0.6f));
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
		}
		}
		else
		{
			// Without a SpriteRenderer, the object must have a UI Image.
			if(!gameObject.GetComponent<UnityEngine.UI.Image>().enabled)
			{
				yield return new WaitForSeconds(Random.Range(1f,2f));
				gameObject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			}
			else
			{
				yield return new WaitForSeconds(Random.Range(0.4f,0.6f));
				gameObject.GetComponent<UnityEngine.UI.Image>().enabled = false;
			}
		}
	}
	}
}
