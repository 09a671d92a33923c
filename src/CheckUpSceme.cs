/*
 * Runs a four-tool check-up scene. Awake shows the chosen character and, for character 3, swaps
 * tool art and drag settings. Start resets progress and points the hint hand at tool 1. A tool's
 * work runs in tool1working; tool 2 instead enables a button on its child, and bgChecking, which
 * handles tool 2, also ends in unlockItems. unlockItems marks the tool done, sends it back, and
 * unlocks the next one by raising the "unlockItem" and "item" PlayerPrefs and i_tool together.
 * After tool 4, with every flag set, it reveals the next button, and goBack and next_btn load
 * other scenes after a one-second pause.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class CheckUpSceme : MonoBehaviour {

	/// <summary>
	/// Per-tool done flags, set in unlockItems; all four must be true before the next button
	/// appears.
	/// </summary>
	public static bool fg1, fg2, fg3, fg4;
	public GameObject[] tools;
	/// <summary>
	/// Index of the tool in use, kept at 1–4 here; it indexes tools, objects, toolsSounds, taskcom,
	/// waitTime and ResLink alike.
	/// </summary>
	public static int i_tool;
	public float[] waitTime;
	public List<GameObject> objects = new List<GameObject>();
	public string[] ResLink;
	public GameObject[] Chartrs;
	public AudioSource[] toolsSounds;
	public AudioSource[] taskcom;
	/// <summary>
	/// Lets the finish branch in unlockItems run only once per scene load.
	/// </summary>
	bool b_next;

	public Vector3[] ind_poss_initial;
	public Vector3[] ind_poss_to;


	void Awake()
	{
		Debug.Log ("setchar");
		// Characters sit at indices 1–3; only the one matching CharSelection.i_chr stays active,
		// and index 0 is not touched.
		for(int i = 1; i<=3; i++)
		{
			if(CharSelection.i_chr != i)
			{
				Chartrs [i].SetActive (false);
			}
			else {
				Chartrs[i].SetActive(true);
			}
		}


		if (CharSelection.i_chr == 3) {// If girl is selected
			
			// Character 3 gets its own tool art and its own drag bounds, drop points and hint
			// targets for tools 2–4.
			tools [4].transform.GetChild (0).gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("CheckIUp/oxcy/oxygen tool for girl");
			tools [2].transform.GetChild (0).gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("CheckIUp/bp-tool/bp push for girl/bp tool");
			tools [2].transform.GetChild (0).transform.GetChild (0).gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("CheckIUp/bp-tool/bp push for girl/push");
			tools [2].GetComponent<dragValuesContainer> ().Gx = -1.44f;
			tools [2].GetComponent<dragValuesContainer> ().Lx = 0.75f;
			tools [2].GetComponent<dragValuesContainer> ().Gy = -1.49f;
			tools [2].GetComponent<dragValuesContainer> ().Ly = 0.22f;
			tools [2].GetComponent<dragValuesContainer> ().pos = new Vector3 (-0.3f, -0.46f, 0f);
			tools [3].GetComponent<dragValuesContainer> ().pos = new Vector3 (0.09f, -0.94f, 0f);
			tools [4].GetComponent<dragValuesContainer> ().pos = new Vector3 (0f, 1f, 0f);
			ind_poss_to [2] = new Vector3 (-0.11f, -1.06f, 0f);
			ind_poss_to [3] = new Vector3 (0.69f, -0.87f, 0f);
			GameObject.Find ("hand1").transform.position = new Vector3 (1.13f, -1.62f, 0f);
			tools [3].GetComponent<dragValuesContainer> ().pos = new Vector3 (0.31f, -1.24f, 0f);
		}
	}

	void Start()
	{
		fg1 = fg2 = fg3 = fg4 = false;
		b_next = true;
		// Progress restarts at tool 1 every time the scene starts, overwriting any stored keys.
		PlayerPrefs.SetInt ("unlockItem", 1);

		PlayerPrefs.SetInt ("item", 1);
		

		move_hand (PlayerPrefs.GetInt ("unlockItem"));

		i_tool = 1;


		// Slides stretcher_move to x 6.61 over 4 s at constant speed, restarting from its start on
		// each loop.
		iTween.MoveTo(GameObject.Find ("stretcher_move"), iTween.Hash("x", 6.61f,
			"time", 4f,
			"easetype", iTween.EaseType.linear,
			"looptype", iTween.LoopType.loop));
	}//Start

	void Update()
	{
	}//Update

	IEnumerator tool1working()
	{
		objects [i_tool].gameObject.SetActive (true);
		tools [i_tool].GetComponent<SpriteRenderer> ().enabled = false;
		tools [i_tool].transform.GetChild(0).gameObject.SetActive(true);

		// Turns off every tool's collider so no other tool can be dragged while this one works;
		// unlockItems turns them back on.
		for (int i = 1; i <= 4; i++) 
		{
			tools [i].GetComponent<BoxCollider> ().enabled = false;
		}
			
		// Tool 2 waits for a tap on its child button instead of a timer.
		if (i_tool == 2) {
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true;
			tools [i_tool].transform.GetChild (0).gameObject.GetComponent<tk2dButton> ().enabled = true;

		} else {
			// The other tools play their sound for waitTime[i_tool] seconds, then finish through
			// unlockItems.
			toolsSounds[i_tool].Play(); 
			yield return new WaitForSeconds (waitTime [i_tool]);
			mainPageBtnMove.b_movingItem = true;
			StartCoroutine ("unlockItems");
		}
	}

	IEnumerator bgChecking()
	{
		MainPage.ClickSounds();
		toolsSounds [2].Play ();
		GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("bgText").GetComponent<textEnable> ().enabled = true;
		GameObject.Find ("bgText1").GetComponent<textEnable> ().enabled = true;
		GameObject.Find ("bgText2").GetComponent<textEnable> ().enabled = true;
		tools [2].transform.GetChild (0).gameObject.GetComponent<tk2dButton> ().enabled = false;
		tools [2].transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Eye_Blinking>().enabled = true;


		// The three texts stay on for waitTime[2] seconds before they are hidden.
		yield return new WaitForSeconds (waitTime [2]);
		GameObject.Find ("bgText").GetComponent<textEnable> ().enabled = false;
		GameObject.Find ("bgText1").GetComponent<textEnable> ().enabled = false;
		GameObject.Find ("bgText2").GetComponent<textEnable> ().enabled = false;

		tools [2].transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds (0.2f);
		StartCoroutine ("unlockItems");
	}//bgChecking

	IEnumerator unlockItems()
	{
		// Only the current tool's flag becomes true, and |= keeps flags that were set earlier.
		fg1 |= i_tool == 1; fg2 |= i_tool == 2; fg3 |= i_tool == 3; fg4 |= i_tool == 4;
		tools [i_tool].GetComponent<SpriteRenderer> ().enabled = true;
		tools [i_tool].transform.GetChild(0).gameObject.SetActive(false);
		toolsSounds[i_tool].Stop();

		// Sends the tool back to GameManager.Instance.is_old_position with an overshooting ease.
		iTween.MoveTo (tools [i_tool], iTween.Hash ("position", GameManager.Instance.is_old_position,
			"time", 1f,
			"easetype", iTween.EaseType.easeInOutBack));

		objects [i_tool].GetComponent<mainPageBtnMove> ().settFalse ();
	

		taskcom [i_tool].Play ();
		yield return new WaitForSeconds (0.5f);
		MyParticles.TaskCompletionParticle();
		MainPage.ClickSounds();

		// Swaps the mouth to lip 2 for 0.8 s and then back to lip 1, using the chosen character's
		// folder.
		GameObject.Find ("lip 1").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("CheckIUp/lips/char"+CharSelection.i_chr+"/lip " + 2);
		yield return new WaitForSeconds (0.8f);
		GameObject.Find ("lip 1").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("CheckIUp/lips/char"+CharSelection.i_chr+"/lip " + 1);

		// Moves forward while "unlockItem" equals "item"; each step moves both on together.
		if(PlayerPrefs.GetInt("unlockItem") == PlayerPrefs.GetInt("item") && i_tool < 4 )
		{
		
			// Example: finishing tool 1 with both keys at 1 raises both keys to 2 and i_tool to 2.
			// The new tool then gets its sprite, children 1 and 2 appear, and the hand points at
			// slot 2.
			PlayerPrefs.SetInt ("unlockItem", (PlayerPrefs.GetInt ("unlockItem") + 1));
			PlayerPrefs.SetInt ("item", PlayerPrefs.GetInt ("unlockItem"));
			i_tool++;


			tools [i_tool].GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (ResLink [i_tool]);
			tools[i_tool].transform.GetChild(1).gameObject.SetActive(true);
			tools[i_tool].transform.GetChild(2).gameObject.SetActive(true);

			move_hand (PlayerPrefs.GetInt ("unlockItem"));
			
		} else if (PlayerPrefs.GetInt ("unlockItem") == 4 && b_next && fg1 && fg2 && fg3 && fg4  ) {
			// Reached once tool 4 is done: with unlockItem at 4, b_next still true and every flag
			// set, the next button slides in and unlockItem becomes 5.
			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 2.88f,
				"time", 1f,
				"easetype", iTween.EaseType.easeInOutBack));

			PlayerPrefs.SetInt ("unlockItem", 5);
			GameObject.Find ("acheivement").GetComponent<AudioSource> ().Play ();

			move_hand (PlayerPrefs.GetInt ("unlockItem"));
			Debug.Log ("nextt");
			MyParticles.TaskCompletionParticle ();
			MyParticles.SceneCompPaticle ();
			b_next = false;
		} 

		tools [i_tool].GetComponent<BoxCollider> ().enabled = true;

		Debug.Log (PlayerPrefs.GetInt("unlockItem"));

		// Re-arms every unlocked tool. With unlockItem at 3, tools 1–3 shake, get a Drag if they
		// lack one and regain their colliders 0.1 s apart; once unlockItem is 5, the other loop
		// covers all four.
		if (PlayerPrefs.GetInt ("unlockItem") <= 4) {
			for (int i = 1; i <= PlayerPrefs.GetInt ("unlockItem"); i++) {
				iTween.ShakeRotation (tools [i], iTween.Hash ("amount", new Vector3 (5f, 5f, 5f), "time", 5f, "looptype", iTween.LoopType.loop));
				if (!tools [i].GetComponent<Drag> ()) {
					tools [i].AddComponent<Drag> ();
				}
				yield return new WaitForSeconds (0.1f);
				tools [i].GetComponent<BoxCollider> ().enabled = true;
			}

		} else {
			for (int i = 1; i <= 4; i++) {
				iTween.ShakeRotation (tools [i], iTween.Hash ("amount", new Vector3 (5f, 5f, 5f), "time", 5f, "looptype", iTween.LoopType.loop));
				if (!tools [i].GetComponent<Drag> ()) {
					tools [i].AddComponent<Drag> ();
				}
				yield return new WaitForSeconds (0.1f);
				tools [i].GetComponent<BoxCollider> ().enabled = true;
			}
		}

	}//unlockItems

	/// <summary>
	/// Shows the hint hand at ind_poss_initial[value] and loops it to ind_poss_to[value]; value
	/// runs from 1 to 5, so both arrays need at least six entries.
	/// </summary>
	void move_hand(int value)
	{
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("hand").transform.position = ind_poss_initial [value];
		iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash("position", ind_poss_to[value],
			"time", 1f,
			"easetype", iTween.EaseType.linear,
			"looptype", iTween.LoopType.loop));
	}//move_hand

	IEnumerator goBack()
	{
		// Disables the back button before the one-second wait, then loads the scene at build index
		// 2.
		GameObject.Find ("back").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (1f);
		Application.LoadLevel (2);
	}//goBack

	IEnumerator next_btn()
	{
		MainPage.ClickSounds ();
		yield return new WaitForSeconds (1f);

		// Loads the scene at build index 4.
		Application.LoadLevel (4);
	}//next_btn

}//CheckUpSceme
