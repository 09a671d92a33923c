using UnityEngine;

/// <summary>
/// Picks a random background once per load.
/// </summary>
public class FBackgroundChange : MonoBehaviour
{
	private SpriteRenderer						spritetochange;
	public Sprite[]								backgrounds;
	// Use this for initialization
	void Awake ()
	{
		spritetochange = gameObject.GetComponent<SpriteRenderer>();
	}
	void Start ()
	{
		// The int Range excludes 2, so only backgrounds[0] and [1] can be chosen.
		spritetochange.sprite = backgrounds[UnityEngine.Random.Range(0,2)];
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
