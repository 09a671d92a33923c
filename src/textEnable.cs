using UnityEngine;

/// <summary>
/// Shows its object's renderer while enabled.
/// </summary>
public class textEnable : MonoBehaviour {

	void OnEnable () {
		GetComponent<Renderer> ().enabled = true;
	}

	void OnDisable () {
		GetComponent<Renderer> ().enabled = false;
	}
}
