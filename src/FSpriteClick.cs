/*
 * Handles a tap on one grid sprite. The static isClicked lets only the first tap in a round count,
 * for every sprite. Each counted tap adds to FnoOfGames and shows child 0, and the odd sprite also
 * adds 1 to Fscore. Half a second later CallDestroy clears the lock and has the FSpawner on
 * "spawner" rebuild the grid.
 */
using UnityEngine;

public class FSpriteClick : MonoBehaviour 
{
	private GameObject 						spawner;
	public static bool						isClicked = false;
	public bool 							isOdd;
	void Start ()
	{

	}
	
	void Update ()
	{
		if(!CCAppController.backScreen){
			if(Utility.isClicked_2D(GetComponent<Collider2D>()) && !isClicked)
			{
				if(CCAppController.volume)
					GetComponent<AudioSource>().Play();
				CCAppController.FnoOfGames++;
				isClicked = true;
				if(isOdd)
				{
					CCAppController.Fscore = CCAppController.Fscore + 1;
					gameObject.transform.GetChild(0).gameObject.SetActive(true);
					Invoke("CallDestroy",0.5f);
				}
				else
				{
					gameObject.transform.GetChild(0).gameObject.SetActive(true);
					Invoke("CallDestroy",0.5f);
				}
			}
		}
	}
	/// <summary>
	/// The spawner is found by name on each call, so an object named "spawner" with an FSpawner
	/// must exist.
	/// </summary>
	void CallDestroy()
	{
		isClicked = false;
		spawner = GameObject.Find("spawner");
		spawner.GetComponent<FSpawner>().DestroyGameObjects();
	}
}
