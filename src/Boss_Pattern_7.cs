/*
 * Plays its clip, then moves its object down its own axis at 2 units a second. It removes the
 * object outside the range −3.5 to 3.5 or when it touches an object tagged Player.
 */
using UnityEngine;

public class Boss_Pattern_7 : MonoBehaviour {
	
	public GameObject Explosion_pat_7;
	public AudioClip Weapon_7;
	
	float speed = 2f;

	float deadHeight_up   = 3.5f;
	float deadHeight_down = -3.5f;
	
	void Start () {
		audio.PlayOneShot(Weapon_7);
	}
	
	void Update () {
		transform.Translate(Vector3.down * speed * Time.deltaTime);

		if (transform.position.x > deadHeight_up || transform.position.x < deadHeight_down || transform.position.y > deadHeight_up || transform.position.y < deadHeight_down){
			Destroy(this.gameObject);
		}
	}

	void OnTriggerEnter(Collider other) {
		if(other.tag == "Player") {
		// Destroy takes effect at the end of the frame, so the transform can still be read for
		// placing the explosion just after.
		Destroy(this.gameObject);
		// The explosion is placed at a fixed z of −0.2 rather than at this object's z.
		Vector3 position = new Vector3(transform.position.x,transform.position.y, -0.2f);
		Instantiate(Explosion_pat_7, position, transform.rotation);
		}
	}
}
