using UnityEngine;

public class EnemyActivation1 : MonoBehaviour {

	public  patrolcs7 petrolBehaviour;
	public Animal_attack1 Attack;
	public AudioClip shoot;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Switches from patrol to attack once timerClass.EnemyActive is set, checked every frame; the
		// shot sounds only on the frame the attack is switched on.
		if (timerClass.EnemyActive ) {
			petrolBehaviour.enabled = false;
			if (!Attack.enabled) GetComponent<AudioSource>().PlayOneShot (shoot, 0.55f);
			Attack.enabled = true;
		}
		
	}
}
