using UnityEngine;

/// <summary>
/// Counts myTimer down and sets EnemyActive once it reaches 0, which the EnemyActivation scripts
/// read to send the enemies in.
/// </summary>
public class timerClass : MonoBehaviour {
	public float myTimer;
	public static bool EnemyActive;

	// Use this for initialization
	void Start () {
		// Statics survive scene loads, so the flag is cleared here.
		EnemyActive = false;
	}
	
	// Update is called once per frame
	void Update () {
		myTimer -= Time.deltaTime;
		if (myTimer <= 0) {
			EnemyActive = true;
		}
	}
}
