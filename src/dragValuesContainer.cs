using UnityEngine;

/// <summary>
/// Holds drag bounds and values set in the Inspector; this class has no logic of its own.
/// </summary>
public class dragValuesContainer : MonoBehaviour {

	public float Gx,Lx,Gy,Ly;
	public Vector3 pos;
	public int i_val;
	public bool rect2cont;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
