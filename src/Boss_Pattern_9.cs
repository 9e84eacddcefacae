/*
 * Moves its object down its own axis at 1.8 units a second and leaves PrefabWeapon copies behind
 * with its rotation. It removes the object once x or y leaves the range −3.5 to 3.5.
 */
using UnityEngine;

public class Boss_Pattern_9 : MonoBehaviour {
	
	public GameObject PrefabWeapon;

	float speed = 1.8f;

	float deadHeight_up   = 3.5f;
	float deadHeight_down = -3.5f;

	float nextTime         = 0.5f;
	float spawnRate       =  0.08f;
	
	void Update () {
		transform.Translate(Vector3.down * speed * Time.deltaTime);

		// Drops a PrefabWeapon every 0.08 s, as Boss_Pattern_1 drops its trail.
		if(nextTime < Time.timeSinceLevelLoad){
			// nextTime starts at 0.5 on the level clock, not the object's age, so an object
			// created after the level's first half second drops its first trail copy on its first
			// frame.
			nextTime = Time.timeSinceLevelLoad + spawnRate;
			Instantiate(PrefabWeapon, transform.position, transform.rotation);
		}

		if (transform.position.x > deadHeight_up || transform.position.x < deadHeight_down || transform.position.y > deadHeight_up || transform.position.y < deadHeight_down){
			Destroy(this.gameObject);
		}
	}
	
}
