/*
 * Wanders the object in random directions and drops copies of prefab below it, then destroys it 7
 * s after Start. From 1 s after Start it picks a new direction every 0.5 s, with each component in
 * -1.5 to 1.5, and moves along it at 1.5 times that vector per second. Every 0.2 s it spawns a
 * copy 2 units below itself.
 */
using UnityEngine;

public class Boss_Pattern_11 : MonoBehaviour {

	public GameObject prefab;

	private float speed = 1.5f;
	
	private float deadHeight_up = 3.6f;
	private float deadHeight_down = -0.1f;

	private float nextTime;
	private float spawnRate = 0.5f;
	private float initTime = 1f;

	private float nextTime2;
	private float spawnRate2 = 0.2f;

	private float firepole_end = 7f;
	private float firepole_total;

	private float rotation_x;
	private float rotation_y;
	
	// Use this for initialization
	void Start () {
		nextTime = Time.timeSinceLevelLoad + initTime;
		firepole_total = Time.timeSinceLevelLoad + firepole_end;
	}
	
	// Update is called once per frame
	void Update () {
		if (nextTime < Time.timeSinceLevelLoad) {
			nextTime = Time.timeSinceLevelLoad + spawnRate;					
			rotation_x = Random.Range (-1.5f, 1.5f);
			rotation_y = Random.Range (-1.5f, 1.5f);
		}
		
		Vector3 rotate = new Vector3 (rotation_x, rotation_y, 0);
		transform.Translate (rotate * speed * Time.deltaTime);
		
		// nextTime2 starts at 0, so the first copy spawns on the very first frame.
		if (nextTime2 < Time.timeSinceLevelLoad) {
			nextTime2 = Time.timeSinceLevelLoad + spawnRate2;
			Spawn ();
		}
		
		// Each bound flips the matching direction component so the object turns back toward x
		// -3.6..3.6 and y -0.1..3.6. A fresh random pick every 0.5 s can still point it outward.
		if (transform.position.x > deadHeight_up) {							
			rotation_x *= -1;
		}
		
		if (transform.position.x < deadHeight_up * -1) {
			rotation_x *= -1;
		}
		
		if (transform.position.y > deadHeight_up) {
			rotation_y *= -1;
		}
		
		if (transform.position.y < deadHeight_down) {
			rotation_y *= -1;
		}
		
		if (Time.timeSinceLevelLoad > firepole_total ) {
			Object.Destroy(gameObject);
		}
	}
	
	void Spawn() {
		Vector3 t = new Vector3 (0, 2.0f, 0);
		Instantiate (prefab, transform.position - t, transform.rotation);
	}
}
