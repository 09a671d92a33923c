/*
 * Starts the first level's intro: an object named "ind" spins back and forth, chartr and chair
 * slide in, and the cotton tool's script is enabled afterwards.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI ;

public class Level_1 : MonoBehaviour 
{
	public GameObject chartr ;
	public GameObject chair ;
	public GameObject cotonTool ;

	// Use this for initialization
	IEnumerator Start () 
	{
		iTween.RotateBy(GameObject.Find ("ind"), iTween.Hash("z", -360f, "speed",100f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo (chartr, iTween.Hash ("x", 1.49f, "time", 1f, "delay",1f , "easetype", iTween.EaseType.linear));
		iTween.MoveTo (chair, iTween.Hash ("x", 1.58f, "time", 1f,"easetype", iTween.EaseType.easeInOutBack)) ;
		yield return new WaitForSeconds (1) ;
		MainPage.moveSounds();

		yield return new WaitForSeconds (1) ;
		// Runs 2 s after Start, once chartr's 1 s delayed, 1 s move has ended.
		cotonTool.GetComponent<cottonMediLayerWork> ().enabled = true ;

		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

}
