using UnityEngine;

public class deactivationAfterTime : MonoBehaviour {
	public float endTime;
	float time;
	bool isStart;
	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame

	void Update () {
		if(isStart){
			time+=Time.deltaTime;
			if(time>=endTime){
				this.gameObject.SetActive(false);
				time=0;
				isStart=false;
			}
		}
	}
	/// <summary>
	/// Each enable restarts the timer, so the object hides endTime seconds after every activation.
	/// </summary>
	void OnEnable(){
		isStart=true;
		time=0;

	}
}
