/*
 * Plays Weapon_3_Prefab once, then moves the object along its local up axis at 1.5 units per
 * second. It is destroyed after 0.3 s of level time, travelling about 0.45 units, or earlier on
 * leaving the -3.5 to 3.5 box.
 */
using UnityEngine;

public class Boss_Pattern_3_prafab : MonoBehaviour {

	public AudioClip Weapon_3_Prefab;

	private float speed = 1.5f;
	private float deadHeight_up = 3.5f;
	private float deadHeight_down = -3.5f;

	private float endTime = 0.3f;
	private float attackTime;

	// Use this for initialization
	void Start () {
		audio.PlayOneShot(Weapon_3_Prefab);
		attackTime = Time.timeSinceLevelLoad + endTime;
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.Translate (Vector3.up * speed * Time.deltaTime);
		
		if (attackTime < Time.timeSinceLevelLoad) {
			Object.Destroy(gameObject);
		}
		
		if (transform.position.x > deadHeight_up || 
		    transform.position.x < deadHeight_down ||
		    transform.position.y > deadHeight_up ||
		    transform.position.y < deadHeight_down) {
			Object.Destroy(gameObject);
		}
	}
}
