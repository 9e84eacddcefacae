/*
 * Plays Weapon_4, then for 1.2 s moves the object along (Angle, -1) in its local axes at a speed
 * randomised once in Start. After that it spawns PrefabWeapon unrotated at its final position and
 * destroys itself.
 */
using UnityEngine;

public class Boss_Pattern_4 : MonoBehaviour {

	public GameObject PrefabWeapon;
	public AudioClip Weapon_4;

	private float speed = 3.0f; 
	private float endTime = 1.2f;
	private float attackTime;
	private float Angle;

	// Use this for initialization
	void Start () {
		audio.PlayOneShot(Weapon_4);
		attackTime = Time.timeSinceLevelLoad + endTime;
		
		float percent = Random.Range (0.0f, 0.5f);
		// speed starts at 3, so it ends between 2.5 and 3.5. Angle in -1.5 to -0.5 tilts the path
		// toward local negative x while it falls.
		speed = Random.Range (speed - percent, speed + percent);
		Angle = Random.Range (-1.5f, -0.5f);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (attackTime > Time.timeSinceLevelLoad) {
			Vector3 Location = new Vector3(Angle, -1, 0);
			transform.Translate (Location * speed * Time.deltaTime);
		}
		if (attackTime < Time.timeSinceLevelLoad) {
			Spawn ();
			Object.Destroy(gameObject);
		}
	}

	void Spawn() {
		Instantiate (PrefabWeapon, transform.position, Quaternion.Euler(0, 0, 0));
	}
}
