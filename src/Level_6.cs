using UnityEngine;

/// <summary>
/// The germ scene; destory_germs counts the germs sprayed in i_germCount.
/// </summary>
public class Level_6 : MonoBehaviour {

	public static int i_germCount;

	void Start () {
		i_germCount = 0;
	}
}
