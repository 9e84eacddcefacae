/*
 * Moves its object up its own axis at speed, 0.5 units a second unless set otherwise on the
 * component, and removes it once x or y leaves the range −3.5 to 3.5.
 */
using UnityEngine;

public class Boss_Pattern_8 : MonoBehaviour {
	
	private int direction_attack;
	
	public float speed = 0.5f;
	
	float deadHeight_up   = 3.5f;
	float deadHeight_down = -3.5f;

	void Update () {
		transform.Translate(Vector3.up * speed * Time.deltaTime);

		if (transform.position.x > deadHeight_up || transform.position.x < deadHeight_down || transform.position.y > deadHeight_up || transform.position.y < deadHeight_down){
			Destroy(this.gameObject);
		}
	}
	
}
