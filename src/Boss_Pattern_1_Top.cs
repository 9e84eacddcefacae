/*
 * Fires single aimed shots when the first Boss_S level slot equal to 3 has type 1. While any slot
 * is 3, each frame stores this object's position minus Player_S.Player_x and Player_y. The first
 * call of a cycle opens a 10 s window with a 2 s delay, clears Boss_S.Boss_Super_Time and raises
 * Ani_Pat1. After the delay it fires once a second, and half a second after the window it re-arms
 * and sets Boss_Super_Time again.
 */
using UnityEngine;

public class Boss_Pattern_1_Top : MonoBehaviour {

	public GameObject PrefabWeapon;

	private float endTime = 10.0f;
	private float spawnRate = 1.0f;
	private float delay = 2f;

	private float attackTime;
	private float spawnRate_time;
	private float delayTime;

	private float rotation;

	private float x, y;

	private bool endTrue = true;

	public static bool Ani_Pat1;

	// Update is called once per frame
	void Update () {
		if(Boss_S.ran_LV1 == 3 || Boss_S.ran_LV2 == 3 || Boss_S.ran_LV2_2 == 3 || Boss_S.ran_LV3 == 3 || Boss_S.ran_LV3_2 == 3 || Boss_S.ran_LV3_3 == 3) {
			x = transform.position.x - Player_S.Player_x;
			y = transform.position.y - Player_S.Player_y;
		}
		
		if (Boss_S.ran_LV1 == 3) {
			if (Boss_S.ran_type_LV1 == 1)
			{
				Pattern_1_Top();
			}
		} else if (Boss_S.ran_LV2 == 3) {
			if (Boss_S.ran_type_LV2 == 1) {
				Pattern_1_Top();
			}
		} else if (Boss_S.ran_LV2_2 == 3) {
			if (Boss_S.ran_type_LV2_2 == 1) {
				Pattern_1_Top();
			}
		} else if (Boss_S.ran_LV3 == 3) {
			if (Boss_S.ran_type_LV3 == 1) {
				Pattern_1_Top();
			}
		} else if (Boss_S.ran_LV3_2 == 3) {
			if (Boss_S.ran_type_LV3_2 == 1) {
				Pattern_1_Top();
			}
		} else if (Boss_S.ran_LV3_3 == 3) {
			if (Boss_S.ran_type_LV3_3 == 1) {
				Pattern_1_Top();
			}
		}
	}

	void Pattern_1_Top() {
		if(endTrue) {
			attackTime = Time.timeSinceLevelLoad + endTime;
			delayTime = Time.timeSinceLevelLoad + delay;
			Boss_S.Boss_Super_Time = false;
			Ani_Pat1 = true;
			endTrue = false;
		}
		
		if (attackTime > Time.timeSinceLevelLoad) {
			if(delayTime < Time.timeSinceLevelLoad) {
				if (spawnRate_time < Time.timeSinceLevelLoad) {
					spawnRate_time = Time.timeSinceLevelLoad + spawnRate;
					rotation = Random.Range(-1.5f, 1.5f);
					// The same random value in -1.5 to 1.5 is added to both components, so offset
					// (0, 3) with 0.5 becomes (0.5, 3.5). The object's up axis is set to that
					// vector, and the spawned copy inherits the resulting rotation.
					Vector3 rotation_pl = new Vector3(x + rotation, y + rotation, 0);
					transform.up = rotation_pl;
					Spawn();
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
