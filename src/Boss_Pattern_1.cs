/*
 * Moves a projectile down its local down axis at 2 units a second and spawns a copy of
 * PrefabWeapon at its own position at a fixed interval. It plays Weapon_1_Prefab once in Start. It
 * removes itself when its x or y leaves the range -3.5 to 3.5, or when it touches an object tagged
 * Player, which also leaves an explosion behind.
 */
using UnityEngine;

public class Boss_Pattern_1 : MonoBehaviour {

	public AudioClip Weapon_1_Prefab;

	public GameObject PrefabWeapon;

	public GameObject Explosion_pat_1;

	private float speed = 2.0f;
	private float deadHeight_up = 3.5f;
	private float deadHeight_down = -3.5f;

	private float nextTime = 0.5f;
	private float spawnRate = 0.08f;

	// Use this for initialization
	void Start () {
		audio.PlayOneShot(Weapon_1_Prefab);
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.Translate (Vector3.down * speed * Time.deltaTime);
		
		// nextTime starts at 0.5 and follows level time, so the first copy appears on the first
		// frame after 0.5 s. After that one appears every 0.08 s, which is at most about 12 a
		// second and fewer at low frame rates.
		if (nextTime < Time.timeSinceLevelLoad) {
			nextTime = Time.timeSinceLevelLoad + spawnRate;
			Instantiate(PrefabWeapon, transform.position,
			            transform.rotation);
		}
		
		if (transform.position.x > deadHeight_up || 
		    transform.position.x < deadHeight_down ||
		    transform.position.y > deadHeight_up ||
		    transform.position.y < deadHeight_down) {
			Object.Destroy (gameObject);
		}

	}

	void OnTriggerEnter(Collider other) {
		
		if(other.tag == "Player")
		{
			Object.Destroy (gameObject);
			Vector3 position = new Vector3 (transform.position.x, transform.position.y, -0.2f);
			Instantiate (Explosion_pat_1, position, transform.rotation);
		}
		
	}

}
