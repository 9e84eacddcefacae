/*
 * Plays Weapon_2, then moves a projectile along its local up axis at 1 unit per second. It is
 * removed on leaving the -3.5 to 3.5 box, after 2 s of level time, or on touching an object tagged
 * Player. The last two cases also spawn Explosion_pat_2 at its position.
 */
using UnityEngine;

public class Boss_Pattern_2 : MonoBehaviour {

	public AudioClip Weapon_2;

	public GameObject Explosion_pat_2;

	private float endTime = 2.0f;
	private float attackTime;

	private float speed = 1.0f;
	private float deadHeight_up = 3.5f;
	private float deadHeight_down = -3.5f;

	// Use this for initialization
	void Start () {
		audio.PlayOneShot(Weapon_2);
		attackTime = Time.timeSinceLevelLoad + endTime;
	}

	// Update is called once per frame
	void Update () {

		transform.Translate (Vector3.up * speed * Time.deltaTime);

		if (transform.position.x > deadHeight_up || 
		    transform.position.x < deadHeight_down ||
		    transform.position.y > deadHeight_up ||
		    transform.position.y < deadHeight_down) {
			Object.Destroy (gameObject);
		}
		
		if (attackTime < Time.timeSinceLevelLoad) {
			Object.Destroy(gameObject);
			// Object.Destroy only takes effect after the current frame's update, so transform is
			// still readable for the explosion's position.
			Instantiate(Explosion_pat_2, transform.position, transform.rotation);
		}
	}

	void OnTriggerEnter(Collider other) {
		if(other.tag == "Player") {
			Object.Destroy(gameObject);
			Instantiate(Explosion_pat_2, transform.position, transform.rotation);
		}
	}
}
