using UnityEngine;

public class CharSelection : MonoBehaviour {

	/// <summary>
	/// The chosen character, 1 to 3.
	/// </summary>
	public static int i_chr = 1;
}
