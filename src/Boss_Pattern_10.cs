/*
 * Moves the object along its local up axis at speed units per second, and destroys it once its x
 * or y leaves the range -3.5 to 3.5.
 */
using UnityEngine;

public class Boss_Pattern_10 : MonoBehaviour {

	public float speed = 1.5f;
	private float deadHeight_up = 3.5f;
	private float deadHeight_down = -3.5f;
	
	// Update is called once per frame
	void Update () {
		
		transform.Translate (Vector3.up * speed * Time.deltaTime);
		
		if (transform.position.x > deadHeight_up || 
		    transform.position.x < deadHeight_down ||
		    transform.position.y > deadHeight_up ||
		    transform.position.y < deadHeight_down) {
			Object.Destroy(gameObject);
		}
	}
}
