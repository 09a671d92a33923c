using UnityEngine;

/// <summary>
/// Forces a 9:16 camera aspect (0.5625 = 9/16) and shakes this object while a bomb is active.
/// </summary>
public class CmultiRez : MonoBehaviour
{
	private Animator					anim;
	// Use this for initialization
	void Awake ()
	{
		anim = gameObject.GetComponent<Animator>();
	}
	void Start ()
	{
		Camera.main.aspect = 0.5625f;	
	}

	// Update is called once per frame
	void Update ()
	{
		// Fires the trigger every frame for as long as Cbombing stays true.
		if(CCAppController.Cbombing)
		{
			anim.SetTrigger("Jerk");
		}
	}
}
