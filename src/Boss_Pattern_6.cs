/*
 * Moves its object along its own down axis at 1.8 units a second and removes it once x or y leaves
 * the range −3.5 to 3.5.
 */
using UnityEngine;

public class Boss_Pattern_6 : MonoBehaviour {
	
	float speed = 1.8f;

	float deadHeight_up   = 3.5f;
	float deadHeight_down = -3.5f;

	
	void Update () {
		transform.Translate(Vector3.down * speed * Time.deltaTime);

		if (transform.position.x > deadHeight_up || transform.position.x < deadHeight_down || transform.position.y > deadHeight_up || transform.position.y < deadHeight_down){
			Destroy(this.gameObject);
		}
	}
	
}
