using UnityEngine;

public class LightOn : MonoBehaviour {
	public float myTimer;
	public GameObject lightt;

	// Use this for initialization
	void Start () {
		lightt.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		// Seven second cycle: light on from 0 to 4 s, off from 4 to 7 s, then the timer restarts.
		myTimer=myTimer+Time.deltaTime;
		if(myTimer>=7){
			myTimer=0;
			lightt.SetActive(true);
		}
		if(myTimer>=4 && myTimer<=7){
			lightt.SetActive(false);
		}
	}
}
