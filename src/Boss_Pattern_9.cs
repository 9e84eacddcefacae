using UnityEngine;

public class Boss_Pattern_9 : MonoBehaviour {
	
	float speed = 1.8f;

	float deadHeight_up   = 3.5f;
	float deadHeight_down = -3.5f;

	float nextTime         = 0.5f;
	float spawnRate       =  0.08f;
	
	void Update () {
		transform.Translate(Vector3.down * speed * Time.deltaTime);

		// nextTime is refreshed every 0.08 s but nothing reads it; movement and bounds alone
		// decide the lifetime.
		if(nextTime < Time.timeSinceLevelLoad){
			nextTime = Time.timeSinceLevelLoad + spawnRate;
		}

		if (transform.position.x > deadHeight_up || transform.position.x < deadHeight_down || transform.position.y > deadHeight_up || transform.position.y < deadHeight_down){
			Destroy(this.gameObject);
		}
	}
	
}
