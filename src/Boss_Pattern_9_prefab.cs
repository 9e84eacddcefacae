using UnityEngine;

public class Boss_Pattern_9_prefab : MonoBehaviour {
	
	float attackTime;
	
	float endTime = 2;
	
	float speed = 1.8f;

	float deadHeight_up   = 3.5f;
	float deadHeight_down = -3.5f;
	
	int rotation = 300;
	
	void Start(){
		attackTime = Time.timeSinceLevelLoad + endTime;
	}
	
	void Update () {
		// Rotating around the left axis tilts the up vector every frame, so the path curls rather
		// than running straight.
		transform.Translate(Vector3.up * speed * Time.deltaTime);

		// The spin is 300° a second (10° a frame at 30 frames a second), scaled by deltaTime, so
		// the curl does not depend on frame rate.
		transform.Rotate(Vector3.left * rotation * Time.deltaTime);

		// Two seconds of life usually ends the shot before it reaches the ±3.5 edge.
		if (attackTime < Time.timeSinceLevelLoad){
			Destroy(this.gameObject);
		}
		
		if (transform.position.x > deadHeight_up || transform.position.x < deadHeight_down || transform.position.y > deadHeight_up || transform.position.y < deadHeight_down){
			Destroy(this.gameObject);
		}
	}
	
}
