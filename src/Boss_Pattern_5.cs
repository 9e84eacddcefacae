/*
 * Plays its clip on Start, creates a single PrefabWeapon at its position one second later, and
 * removes itself at 1.1 s.
 */
using UnityEngine;

public class Boss_Pattern_5 : MonoBehaviour {

	public GameObject PrefabWeapon;
	public AudioClip Weapon_5;
	
	private float endTime     = 1.1f;
	private float attackTime;
	
	private float spawnRate   =  5f;
	private float spawnRate_time;
	private float delay       =  1f;
	private float delayTime;
	
	void Start () {
		audio.PlayOneShot(Weapon_5);
		attackTime = Time.timeSinceLevelLoad + endTime;
		delayTime  = Time.timeSinceLevelLoad + delay;
	}
	
	void Update () {
		// Because spawnRate (5 s) is longer than the 0.1 s between delay and endTime, this branch
		// can fire only once per object.
		if (attackTime > Time.timeSinceLevelLoad && delayTime < Time.timeSinceLevelLoad && spawnRate_time < Time.timeSinceLevelLoad){
			spawnRate_time = Time.timeSinceLevelLoad + spawnRate;

		    Instantiate(PrefabWeapon, transform.position, Quaternion.identity);
		}

		if (attackTime < Time.timeSinceLevelLoad){
			Destroy(this.gameObject);
		}
	}
}
