/*
 * Walks the object back and forth between target and target2, with counter as the state: 1 heads
 * to target and 3 heads to target2. Each frame it moves twice, once with MoveTowards at speed and
 * once with a Rigidbody MovePosition forward at localSpeed, and it sets the Animator's Move bool.
 * The state flips when the position equals the current target. The first Update also writes kills
 * = 1 to PlayerPrefs.
 */
using UnityEngine;

public class patrolcs7 : MonoBehaviour {
    float dist;
    public Transform target;
    public Transform target2;
    public Transform player;
    public Transform playerForDist;
    public AudioClip Enemy_DieSound;
    public GameObject EnemyDestroy;
    public float localSpeed = 4f;
    bool DeathSound = true;
    private Animator anim;
    /// <summary>
    /// Only the values 1 and 3 move the object; any other value leaves it standing.
    /// </summary>
    public int counter;
    private Transform _me;
	public float speed;
	public float tempspeed;
    // Use this for initialization
    void Start()
    {
        counter = 1;
        anim = GetComponent<Animator>();
        if (!_me)
        {
            _me = transform;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // DeathSound starts true, so this write happens once per instance, on the first Update.
        if (DeathSound == true)
        {
            PlayerPrefs.SetInt("kills", 1);
            DeathSound = false;
        }

        if (counter == 1)
        {
			// Example: speed 3 at 60 fps gives a step of 0.05, and MoveTowards never overshoots
			// the target.
			float step = speed * Time.deltaTime;
			
			// Move our position a step closer to the target.
			transform.position = Vector3.MoveTowards(transform.position, target.position, step);
            anim.SetBool("Crouch", false);
            anim.SetBool("Attack", false);
            anim.SetBool("Idle", false);
            anim.SetBool("Move", true);
            _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target.position - _me.position), Time.deltaTime * 9);
            _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
            Vector3 velocity = _me.TransformDirection(0, 0, localSpeed);
            GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + velocity * Time.deltaTime);

            // Vector3 == in Unity compares approximately, so reaching the target within that
            // tolerance is enough to flip the state.
            if (transform.position == target.transform.position)
            {
                counter = 3;
            }
        }
        // Checked after the first block, so the frame that sets counter to 3 also takes a step
        // toward target2; the switch back to 1 takes effect on the next frame.
        if (counter == 3)
        {

			float step = speed * Time.deltaTime;
			
			// Move our position a step closer to the target.
			transform.position = Vector3.MoveTowards(transform.position, target2.position, step);

            anim.SetBool("Crouch", false);
            anim.SetBool("Attack", false);
            anim.SetBool("Idle", false);
            anim.SetBool("Move", true);
            _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(target2.position - _me.position), Time.deltaTime * 9);
            _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
            Vector3 velocity = _me.TransformDirection(0, 0, localSpeed);
            GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + velocity * Time.deltaTime);

            if (transform.position == target2.transform.position)
            {
                counter = 1;
            }
        }
    }

}
