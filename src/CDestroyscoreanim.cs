using UnityEngine;

public class CDestroyscoreanim : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// This overload takes no arguments, so it sits beside Object.Destroy(Object), which it calls.
	/// </summary>
	void Destroy(){
		Destroy (gameObject);
	}

}
