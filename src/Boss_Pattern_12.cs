/*
 * Moves the object down its local axis at a speed randomised once in Start, and destroys it below
 * y -3.5.
 */
using UnityEngine;

public class Boss_Pattern_12 : MonoBehaviour {

	public GameObject Explosion;
	
	private float speed = 1.2f;
	private float deadHeight_down = -3.5f;
	
	void Start() {
		// percent is 0 to 0.5, so the speed lands between 0.7 and 1.7. For example, percent 0.3
		// gives a range of 0.9 to 1.5.
		float percent = Random.Range (0.0f, 0.5f);
		speed = Random.Range (speed - percent, speed + percent);
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.Translate (Vector3.down * speed * Time.deltaTime);
		
		if (transform.position.y < deadHeight_down) {
			Object.Destroy(gameObject);
		}
	}
}
