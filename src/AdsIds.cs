public class AdsIds
{
	/// <summary>
	/// This game's own store address, so a banner never advertises the game itself.
	/// </summary>
	public static string appId = "market://details?id=com.example.kidsdoctor";
}
