using UnityEngine;

public class EnemyActivation2 : MonoBehaviour {

    public patrolcs7 petrolBehaviour;
    public Animal_attack1 Attack;
    public AudioClip shoot;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Same switch, also handing over to Animal_attack1; the flag is never cleared here, so this
        // repeats each frame, and the shot sounds only on the first.
        if (timerClass.EnemyActive)
        {
            petrolBehaviour.enabled = false;
            if (!Attack.enabled) GetComponent<AudioSource>().PlayOneShot(shoot, 0.55f);
            Attack.enabled = true;
        }

    }
}
