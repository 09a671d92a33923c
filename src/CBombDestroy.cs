using UnityEngine;

public class CBombDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Hitting a bomb ends the round: the timer is set to zero and the time-over flag stops all
	/// spawning.
	/// </summary>
	void Dest(){
		GameObject timmer = GameObject.Find ("Timmer");
		timmer.GetComponent<CTimer> ().timer = 0;
		CCAppController.Ctimeover = true;
		Destroy (gameObject);
	}
}
