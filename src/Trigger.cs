using UnityEngine;



public class Trigger : MonoBehaviour {

 	public GameObject ab;
 	public GameObject ab2;
	// Use this for initialization
	void Start () {
		ab.SetActive (true);
		ab2.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// An Enemy entering swaps ab for ab2, which Start hid.
	/// </summary>
	public void OnTriggerEnter(Collider col) {
			if (col.gameObject.tag == "Enemy") {
			ab.SetActive (false);
		ab2.SetActive (true);
			}
	

	}
}
