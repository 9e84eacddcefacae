using UnityEngine;

public class Boss_Pattern_1_prefab : MonoBehaviour {

	public GameObject Explosion_pat_1;

	private float attackTime;

	private float speed = 2.0f;
	private float deadHeight_up = 3.5f;
	private float deadHeight_down = -3.5f;

	private float endTime = 2.0f;
	private int rotation = 300;

	// Use this for initialization
	void Start () {
		attackTime = Time.timeSinceLevelLoad + endTime;
	}

	// Update is called once per frame
	void Update () {
		
		// Moves along its own rotated up axis, so the spin below makes the path curve.
		transform.Translate (Vector3.up * speed * Time.deltaTime);

		// 300 degrees a second (10 a frame at 30 frames a second), scaled by deltaTime like the
		// movement, so the path is the same at any frame rate.
		transform.Rotate (Vector3.back * rotation * Time.deltaTime);
		
		// The projectile expires 2 s after spawning, even if it is still inside the bounds.
		if (attackTime < Time.timeSinceLevelLoad) {
			Object.Destroy(gameObject);
		}
		
		if (transform.position.x > deadHeight_up || 
		    transform.position.x < deadHeight_down ||
		    transform.position.y > deadHeight_up ||
		    transform.position.y < deadHeight_down) {
			Object.Destroy(gameObject);
		}
	}

	void OnTriggerEnter(Collider other) {
		if(other.tag == "Player") {
			Object.Destroy(gameObject);
			Instantiate(Explosion_pat_1, transform.position, transform.rotation);
		}
	}
}
