using UnityEngine;



public class onCollisionenter4 : MonoBehaviour {

	/// <summary>
	/// Static, so it is reset in Start; Enemy or window colliders set it and it is never cleared
	/// here.
	/// </summary>
	public static bool death;
	// Use this for initialization
	void Start () {
	death = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void  OnTriggerEnter(Collider other) {
		if(other.gameObject.tag=="Enemy"){
			death = true;
			
			print("hide");
		}
		if(other.gameObject.tag == "window"){
			death=true;
			
			print("hide");
		}
	}
}
