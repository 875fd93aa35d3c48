/*
 * Draws back full screen on every GUI pass once an Enemy-tagged collider has entered the trigger.
 * It also draws clear full screen while the static count, reset to 0 in Start and shared by all
 * instances, equals 2.
 */
using UnityEngine;

public class Trigger4 : MonoBehaviour {

	public Texture back;
	public Texture clear;
	
	public GUISkin guiSkin;
	public bool on;
	public static int count = 0;

	// Use this for initialization
	void Start () {
	count = 0;
		on = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Enemy") {
			print ("Detected");
			on = true;
		}
		
	}
	
	void OnGUI (){
		if(on)
		{
			GUI.DrawTexture (new Rect(Screen.width*0f,Screen.height*0f,Screen.width*1f,Screen.height*1f),back);
		}
		
		if(count == 2)
		{
			GUI.DrawTexture (new Rect(Screen.width*0f,Screen.height*0f,Screen.width*1f,Screen.height*1f),clear);
		}
	}
}
