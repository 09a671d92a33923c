using UnityEngine;

/// <summary>
/// A moving item, such as a tool's working animation; b_movingItem is set while one moves.
/// </summary>
public class mainPageBtnMove : MonoBehaviour {

	public static bool b_movingItem;

	public void settFalse () {
		b_movingItem = false;
		gameObject.SetActive (false);
	}
}
