/*
 * Runs a timed radial burst when the first Boss_S level slot equal to 1 has type 3. The first call
 * of a cycle plays Weapon_10_Top, opens a 10 s window with a 2 s delay, clears
 * Boss_S.Boss_Super_Time and raises Ani_Pat10. After the delay it re-aims every 1.8 s and fires 30
 * copies of PrefabWeapon. Half a second after the window closes it re-arms endTrue and sets
 * Boss_Super_Time again.
 */
using UnityEngine;

public class Boss_Pattern_10_Top : MonoBehaviour {

	public GameObject PrefabWeapon;
	public AudioClip Weapon_10_Top;

	private float endTime = 10.0f;
	private float spawnRate = 1.8f;
	private float delay = 2f;
	
	private float attackTime;
	private float spawnRate_time;
	private float delayTime;

	private int rotation_x;
	private float rotation_y;
	
	private bool endTrue = true;

	public static bool Ani_Pat10;
	
	void Start() {
		// Random.Range with ints excludes the upper bound, so this gives -1, 0 or 1. A 0 is turned
		// into 1, leaving -1 or 1 as the horizontal sign of every aim.
		rotation_x = Random.Range(-1, 2);
		if(rotation_x == 0) {
			rotation_x = 1;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Boss_S.ran_LV1 == 1) {
			if (Boss_S.ran_type_LV1 == 3)
			{
				Pattern_10_Top();
			}
		} else if (Boss_S.ran_LV2 == 1) {
			if (Boss_S.ran_type_LV2 == 3) {
				Pattern_10_Top();
			}
		} else if (Boss_S.ran_LV2_2 == 1) {
			if (Boss_S.ran_type_LV2_2 == 3) {
				Pattern_10_Top();
			}
		} else if (Boss_S.ran_LV3 == 1) {
			if (Boss_S.ran_type_LV3 == 3) {
				Pattern_10_Top();
			}
		} else if (Boss_S.ran_LV3_2 == 1) {
			if (Boss_S.ran_type_LV3_2 == 3) {
				Pattern_10_Top();
			}
		} else if (Boss_S.ran_LV3_3 == 1) {
			if (Boss_S.ran_type_LV3_3 == 3) {
				Pattern_10_Top();
			}
		}
	}
	
	void Pattern_10_Top() {
		if(endTrue) {
			audio.PlayOneShot(Weapon_10_Top);
			attackTime = Time.timeSinceLevelLoad + endTime;
			delayTime = Time.timeSinceLevelLoad + delay;
			Boss_S.Boss_Super_Time = false;
			Ani_Pat10 = true;
			endTrue = false;
		}
		
		if (attackTime > Time.timeSinceLevelLoad) {
			if(delayTime < Time.timeSinceLevelLoad) {
				if (spawnRate_time < Time.timeSinceLevelLoad) {
					spawnRate_time = Time.timeSinceLevelLoad + spawnRate;
					rotation_y = Random.Range(-1.1f, 1.1f);
					Vector3 rotation_pl = new Vector3(rotation_x, rotation_y, 0);
					transform.up = rotation_pl;
					
					// 30 steps of 11 degrees about Vector3.back sweep 330 degrees from the random
					// aim, with one projectile per step taking the rotation at that point.
					for(int i = 0; i < 30; i ++) {
						transform.Rotate(Vector3.back * 11);
						Spawn();
					}
				}
			}
		}
		
		if(attackTime + 0.5f < Time.timeSinceLevelLoad) {
			endTrue = true;
			Boss_S.Boss_Super_Time = true;
		}
	}
	
	void Spawn() {
		Instantiate (PrefabWeapon, transform.position, transform.rotation);
	}
}
