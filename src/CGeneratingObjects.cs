/*
 * Shows one child object under parent each time Generate arrives, unless time is over or
 * alreadyGenerate is still set; CAnimationReset clears that flag, and Down fires the parent
 * Animator's Down trigger.
 */
using UnityEngine;

public class CGeneratingObjects : MonoBehaviour {

	public GameObject[] objects;
	public GameObject parent;
	private Animator anim;
	private int x;
	private int k;
	[HideInInspector] public bool alreadyGenerate;



	// Use this for initialization
	void Awake () {
		anim = parent.GetComponent<Animator> ();
	}
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void Generate(){
		if (!CCAppController.Ctimeover && !alreadyGenerate) {
			for (int i = 0; i < 4; i++) {

				objects [i].SetActive (false);
			}

			parent.SetActive (true);
			// k counts ordinary picks: six calls show index 0, 1 or 2, then the seventh shows
			// index 3 and resets k to 0.
			if (k >= 6) {
				x = Random.Range(3, 4);	
				objects [x].SetActive (true);
				alreadyGenerate = true;
				k = 0;
			} else {
				k++;
				x = Random.Range(0, 3);	
				objects [x].SetActive (true);
				alreadyGenerate = true;

			}
		}

	}
	void Down(){
		anim.SetTrigger ("Down");
	}
}
