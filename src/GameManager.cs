using UnityEngine;

public class GameManager
{
	public static GameManager Instance = new GameManager ();

	/// <summary>
	/// Where the last drag began, so a tool can be sent back there.
	/// </summary>
	public Vector3 is_old_position;
}
