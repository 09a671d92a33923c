/*
 * Handles a tap on one game piece and acts on characterType: 1 adds 5 to Cscore, 2 adds two
 * seconds to the CTimer on the object named "Timmer", 3 adds 20 to Cscore, and 4 spawns the bomb
 * prefab, resets the shared CCAppController state and reloads the current scene. Taps count only
 * while the back screen, time-over and bombing flags are all clear. The flags character, clock and
 * coin make each scoring type pay out once per enable, and OnEnable clears the one that matches
 * characterType.
 */
using UnityEngine;

public class CHitting : MonoBehaviour
{
	public int					characterType;
	public GameObject			parent;
	private Animator			anim;
	private GameObject			objectinstantiate;
	private GameObject			inst;
	public GameObject			bomb;
	public GameObject			charscore;
	public GameObject			coinscore;
	public GameObject			time;
	private bool				coin;
	private bool				character;
	private bool				clock;

	// Use this for initialization
	void Awake ()
	{
		// The Animator is taken from parent, not from this object, so parent must carry one before
		// the first tap plays "Scale".
		anim = parent.GetComponent<Animator>();
	}
	void Start ()
	{

	}

	void OnEnable()
	{
		if(characterType == 3)
		coin = false;
		if(characterType == 1)
			character = false;
		if(characterType == 2)
			clock = false;
	}
	
	void OnDisable()
	{

	}
	// Update is called once per frame
	void Update ()
	{
		if(!CCAppController.backScreen && !CCAppController.Ctimeover && !CCAppController.Cbombing){
			if(Utility.isClicked_2D(GetComponent<Collider2D>()))
			{
				// The sound needs volume on and a clip that is not already playing, so quick
				// repeat taps do not restart it.
				if(CCAppController.volume)
				if (!GetComponent<AudioSource>().isPlaying) 
				{
					GetComponent<AudioSource>().Play();
				}
				// Cbombing is set to true and then back to false in the same frame, just before
				// the scene reloads.
				if(characterType == 4)
				{
					Debug.LogError("Inside Character Type == 4");
					DProjectManager.isReplay = true;
					CCAppController.Cbombing = true;
					objectinstantiate = Instantiate(bomb,transform.position,transform.rotation);
					gameObject.GetComponentInParent<CGeneratingObjects>().alreadyGenerate = false;
					this.GetComponent<Renderer>().enabled = false;
					Debug.LogError("Application Reloaded");
					CCAppController.Cscore = 0;
					CCAppController.Ctimeover = false;
					CCAppController.Cbombing =false;
					CCAppController.gameOver = false;
					Application.LoadLevel(Application.loadedLevel);
				}
				// A second tap before the object is re-enabled adds nothing, because character
				// stays true until OnEnable clears it.
				if(characterType == 1 && !character)
				{
					CCAppController.Cscore += 5;
					character =  true;
					anim.SetTrigger("Scale");
					inst = Instantiate(charscore,transform.position,transform.rotation);
				}

				if(characterType == 2 && !clock)
				{
					anim.SetTrigger("Scale");
					clock = true;
					GameObject tm = GameObject.Find("Timmer");
					tm.GetComponent<CTimer>().timer += 2;
					inst = Instantiate(time,transform.position,transform.rotation);
					
				}
				if(characterType == 3 && !coin)
				{
					CCAppController.Cscore += 20;
					coin = true;
					anim.SetTrigger("Scale");
					inst = Instantiate(coinscore,transform.position,transform.rotation);
				}
			}
		}
	}
}
