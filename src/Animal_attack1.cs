/*
 * Chases the player with a NavMeshAgent and Rigidbody once the distance from playerForDist to
 * animalForDist is at most ActivationDistance, and attacks when within attackDist. Each frame
 * Update picks one of three branches: chase (move forward, loop moveAnim), attack (zero speed,
 * freeze the Rigidbody, cross-fade the attack clip, run Attack), or hold (restore speed). Attack
 * raycasts toward the player and sets the static isDrawBloodTexture on a hit. Start must run
 * first, because it caches the agent, _me and the original speed that the branches restore.
 */
using UnityEngine;
using System.Collections;

public class Animal_attack1 : MonoBehaviour
{
    public float attackDist = 5f;
    /// <summary>
    /// Measured between playerForDist and animalForDist, which can be different transforms from
    /// player and _me, the pair that attackDist uses.
    /// </summary>
    public int ActivationDistance = 30;
    public float localSpeed = 5f;
    private NavMeshAgent agent;
    public float healthreduce;
    public Transform player;
    public AnimationClip moveAnim;
    public AnimationClip attackAnim;
    public AnimationClip idleAnim;
    public Transform model;
    private Transform _me;
    public Transform animalForDist;
    public Transform playerForDist;
    /// <summary>
    /// Copy of localSpeed taken in Start, so the chase and hold branches can undo the zero that the
    /// attack branch sets.
    /// </summary>
    private float tempspeed;
    /// <summary>
    /// Static and only read in this class; while true, the chase branch is skipped, so outside
    /// attackDist the hold branch runs instead.
    /// </summary>
    public static bool isEnemyHitDown;
    public static bool isDrawBloodTexture = false;
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        // Static fields keep their value across scene loads, so this resets any hit left over from
        // an earlier scene.
        isDrawBloodTexture = false;
        tempspeed = localSpeed;

        if (!_me)
        {
            _me = transform;
        }

        model.GetComponent<Animation>()[moveAnim.name].wrapMode = WrapMode.Loop;
        model.GetComponent<Animation>().Stop(attackAnim.name);
        model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Loop;
        model.GetComponent<Animation>()[idleAnim.name].wrapMode = WrapMode.Once;
    }

    void Update()
    {
        // Example with attackDist 5: distance 7 and not hit down chases, distance 4 attacks, and
        // distance 7 while isEnemyHitDown holds.
        if (Vector3.Distance(playerForDist.position, animalForDist.position) <= ActivationDistance)
        {
            {
                agent.SetDestination(player.position);
                if (Vector3.Distance(_me.position, player.position) > attackDist && !isEnemyHitDown)
                {
                    GetComponent<Rigidbody>().useGravity = true;
                    model.GetComponent<Animation>().Stop(attackAnim.name);
                    localSpeed = tempspeed;
                    GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

                    // Turns toward the player at rate deltaTime*9 (about 0.15 at 60 fps), then
                    // clears pitch and roll so the body stays upright.
                    _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9);
                    _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
                    // Forward movement of localSpeed units per second; 5 at 60 fps moves about
                    // 0.083 per frame.
                    Vector3 velocity = _me.TransformDirection(0, 0, localSpeed);
                    GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + velocity * Time.deltaTime);
                    model.GetComponent<Animation>().Play(moveAnim.name);
                }
                else if (Vector3.Distance(_me.position, player.position) <= attackDist)
                {
                    // Set to zero so that the forward MovePosition in Attack adds nothing while in
                    // range.
                    localSpeed = 0.0f;
                    // Started on every frame in range; it cross-fades on this object's Animation,
                    // while the other calls use the model's.
                    StartCoroutine(AttackAnimation());
                    Attack();
                    GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
                }
                else
                {
                    model.GetComponent<Animation>()[attackAnim.name].layer = -1;
                    localSpeed = tempspeed;
                }
            }

        }
        else
        {
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
        }
    }
    /// <summary>
    /// Faces the player, sets the model's capsule to the Y axis, and counts a hit only while the
    /// model's attack clip is playing.
    /// </summary>
    private void Attack()
    {
        _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9);
        _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
        Vector3 velocity = _me.TransformDirection(0, 0, localSpeed);
        GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + velocity * Time.deltaTime);
        model.GetComponent<CapsuleCollider>().direction = 1;
        model.GetComponent<CapsuleCollider>().center = new Vector3(0, 1.0f, 0.14f);

        if (model.GetComponent<Animation>().IsPlaying(attackAnim.name))
        {
            Vector3 direction = player.transform.position - transform.position;

            RaycastHit hitInfo;

            // The ray has no length limit and stops at the first collider, so anything in between
            // blocks the hit.
            if (Physics.Raycast(transform.position, direction, out hitInfo))
            {
                Debug.DrawLine(transform.position, hitInfo.collider.transform.position, Color.red);

                if (hitInfo.collider.tag == "Player" || hitInfo.collider.tag == "MainCamera" || hitInfo.collider.tag == "Animal")
                {
                    isDrawBloodTexture = true;
                }
            }
        }
    }
    private IEnumerator AttackAnimation()
    {

        GetComponent<Animation>().CrossFade(attackAnim.name);
        // Waits for one clip length and then ends without doing anything more.
        yield return new WaitForSeconds(GetComponent<Animation>()[attackAnim.name].length);


    }

    void OnGUI()
    {

    }

    /// <summary>
    /// Plays the clip twice: from a temporary object at the given position with minDistance 20, and
    /// through this object's AudioSource at volume scale 2. The temporary object is destroyed after
    /// clip.length.
    /// </summary>
    private void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
    {
        GameObject go = new GameObject("One shot audio");

        go.transform.position = position;

        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = clip;
        source.volume = volume;
        source.minDistance = 20f;
        source.Play();

        GetComponent<AudioSource>().PlayOneShot(clip, 2.00f);

        Destroy(go, clip.length);
    }
}
