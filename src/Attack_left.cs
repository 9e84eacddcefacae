/*
 * Moves the projectile along its own down axis at speed units per second, and destroys it once its
 * x or y leaves the range -5 to 5.
 */
using UnityEngine;

public class Attack_left : MonoBehaviour {
	public GameObject Explosion;
	public float speed = 5f;
	float deadHeight_up = 5f;
	float deadHeight_down = -5f;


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
