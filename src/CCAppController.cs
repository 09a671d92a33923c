using UnityEngine;

/// <summary>
/// The game's shared state. Sizes are given for the 720 x 1280 design screen and scaled to the
/// real one by getMWidth and getMHeight.
/// </summary>
public class CCAppController
{
	public static bool backScreen;
	public static bool volume = true;
	public static bool gameOver;
	public static bool chartBoostShow;
	public static int Cscore, Chighscore;
	public static bool Ctimeover, Cbombing;
	public static int Fscore, Fhighscore, FnoOfGames;
	public static bool Ftimeover;

	public static float getMWidth (float value)
	{
		return value * Screen.width / 720f;
	}

	public static float getMHeight (float value)
	{
		return value * Screen.height / 1280f;
	}
}
