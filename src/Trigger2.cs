/*
 * Keeps ab2 and six indicator objects hidden from Start. Whenever a collider tagged Enemy enters
 * this object's trigger, it shows all seven. Nothing in this class hides them again, so after the
 * first entry they stay shown for the rest of the scene.
 */
using UnityEngine;



public class Trigger2 : MonoBehaviour {
	public GameObject ab2;
	public GameObject indicator;
	public GameObject indicator1;
	public GameObject indicator2;
	public GameObject indicator3;
	public GameObject indicator4;
	public GameObject indicator5;
	// Use this for initialization
	void Start () {
		ab2.SetActive (false);

		indicator.SetActive (false);
		indicator1.SetActive (false);
		indicator2.SetActive (false);
		indicator3.SetActive (false);
		indicator4.SetActive (false);
		indicator5.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Enemy") {

			ab2.SetActive (true);

			indicator.SetActive (true);
			indicator1.SetActive (true);
			indicator2.SetActive (true);
			indicator3.SetActive (true);
			indicator4.SetActive (true);
			indicator5.SetActive (true);
		}
	}
}
