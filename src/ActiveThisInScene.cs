using UnityEngine;

public class ActiveThisInScene : MonoBehaviour {
	
	public GameObject TopGames;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Checked every frame, so TopGames stays hidden in any level above 1 even if something
		// re-enables it.
		if(Application.loadedLevel>1)
		{
			TopGames.SetActive(false);
		}
	}
}
