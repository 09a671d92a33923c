using UnityEngine;

public class CActivateObjects : MonoBehaviour {
	public GameObject[] buckets;
	public float delay;

	// Use this for initialization
	void Start () {
		// First spawn comes after 0.2–1 s; each call schedules the next until time runs out, and
		// spawns nothing while the back screen is open.
		delay = Random.Range(0.2f, 1f);
		Invoke ("GenerateBucketNumber", delay);
	}
	
	// Update is called once per frame
	void Update () {

	}
	void GenerateBucketNumber()
	{
		if (!CCAppController.backScreen && !CCAppController.Ctimeover) {
			delay = Random.Range (0.2f, 1f);
			// Random.Range with ints excludes the upper bound, so only buckets 0–8 are chosen; at
			// least nine are required.
			buckets [(Random.Range(0, 9))].SendMessage ("Generate");
			Invoke ("GenerateBucketNumber", delay);
		}
		else if (!CCAppController.Ctimeover)
			Invoke ("GenerateBucketNumber", delay);
	}
}//CActivateObjects
