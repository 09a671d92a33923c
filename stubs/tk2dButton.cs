// Stand-in for the button of a commercial 2D toolkit (tk2dButton): while enabled, a press over its
// object's BoxCollider box sends targetObject.SendMessage(messageName, itemNumber).
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	public int itemNumber;

	void Update ()
	{
		if (Input.GetMouseButtonDown (0) && GetComponent<BoxCollider> ().Contains (Camera.main.ScreenToWorldPoint (Input.mousePosition)))
			targetObject.SendMessage (messageName, itemNumber);
	}
}
