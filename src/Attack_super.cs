/*
 * Moves the projectile along its own down axis at 3 units per second and destroys it once x or y
 * leaves -5 to 5. On trigger contact it destroys any object tagged Pattern_1 to Pattern_11.
 */
using UnityEngine;

public class Attack_super : MonoBehaviour {
	public float speed = 3f;
	float deadHeight_up = 5f;
	float deadHeight_down = -5f;

	void OnTriggerEnter(Collider other) 
	{
		// The projectile is not destroyed here, so one shot can clear several pattern objects in a
		// row.
		if (other.tag == "Pattern_1"
		    || other.tag == "Pattern_2"
		    || other.tag == "Pattern_3"
		    || other.tag == "Pattern_4"
		    || other.tag == "Pattern_5"
		    || other.tag == "Pattern_6"
		    || other.tag == "Pattern_7"
		    || other.tag == "Pattern_8"
		    || other.tag == "Pattern_9"
		    || other.tag == "Pattern_10"
		    || other.tag == "Pattern_11")
		{
			Destroy(other.gameObject);
		}
	}

	void Start () {
		
	}
	
	void Update () 
	{
		transform.Translate (Vector3.down * speed * Time.deltaTime);
		if (transform.position.x > deadHeight_up ||
		    transform.position.x < deadHeight_down ||
		    transform.position.y > deadHeight_up ||
		    transform.position.y < deadHeight_down
		    )
			Destroy (gameObject);
	}
}
