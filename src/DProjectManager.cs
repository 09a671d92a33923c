/// <summary>
/// What the mini-game scene needs to know: the scene it leads to, the score that unlocks it and
/// whether the last round failed.
/// </summary>
public class DProjectManager
{
	public static bool isReplay;
	public static int requiredScore;
	public static int loadSceneNumber;
	public static MiniGame miniGame;
}
