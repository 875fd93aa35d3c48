using UnityEngine;

public class EnemyActivation : MonoBehaviour {
	
	public  patrolcs7 petrolBehaviour;
	public move Run;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	// Once timerClass.EnemyActive is set, patrol stops and the run behaviour takes over.
	if (timerClass.EnemyActive ) {
			petrolBehaviour.enabled = false;
			Run.enabled = true;}
		
	}
}
