/*
 * Loads a scene by build index through Unity's SceneManager.
 */
using UnityEngine.SceneManagement;

public class SceneLoader
{
	public static void LoadScene (int scene)
	{
		SceneManager.LoadScene (scene);
	}
}
