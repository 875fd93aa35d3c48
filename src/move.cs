/*
 * Moves this object to RunTarget with the Run clip at 0.3 speed, then, once exactly there,
 * switches permanently to chasing Attacktarget with the looping Attack clip; counter holds the
 * phase.
 */
using UnityEngine;

public class move : MonoBehaviour {
	public AnimationClip Run;
	public AnimationClip Attack;
	public float speed;
	public Transform model;
	private Transform _me;
	public Transform RunTarget;
	public Transform Attacktarget;
	private int counter = 1;

	// Use this for initialization
	void Start () {
		counter = 1;
		model.GetComponent<Animation>()[Run.name].wrapMode = WrapMode.Once;
		model.GetComponent<Animation>()[Attack.name].wrapMode = WrapMode.Loop;
		if (!_me) {
			_me = transform;
		}
	}

	// Update is called once per frame
	void Update () {
		if (counter == 1) {
			transform.position = Vector3.MoveTowards(transform.position, RunTarget.position, speed * Time.deltaTime);
			// Turn rate scales with frame time: 9 × 0.016 s ≈ 0.14 per frame at 60 fps.
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(RunTarget.position - _me.position), Time.deltaTime * 9f);
			GetComponent<Animation>()[Run.name].speed = 0.3f;
			GetComponent<Animation>().Play(Run.name);
		}
		if (counter == 2) {
			transform.position = Vector3.MoveTowards(transform.position, Attacktarget.position, speed * Time.deltaTime);
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(Attacktarget.position - _me.position), Time.deltaTime * 9f);
			GetComponent<Animation>()[Attack.name].speed = 1f;
			GetComponent<Animation>().Play(Attack.name);
		}
		// Exact equality holds because MoveTowards returns the target itself once within one step;
		// counter never returns to 1.
		if (transform.position == RunTarget.position) {
			counter = 2;
		}
	}
}
