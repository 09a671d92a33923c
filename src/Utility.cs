using UnityEngine;

public class Utility
{
	/// <summary>
	/// True on the frame the pointer goes down over the collider.
	/// </summary>
	public static bool isClicked_2D (Collider2D collider)
	{
		return Input.GetMouseButtonDown (0) && collider.OverlapPoint (Camera.main.ScreenToWorldPoint (Input.mousePosition));
	}

	public static bool isClicked_2Dlayer (Collider2D collider, LayerMask layer)
	{
		return (layer.value & (1 << collider.gameObject.layer)) != 0 && isClicked_2D (collider);
	}
}
