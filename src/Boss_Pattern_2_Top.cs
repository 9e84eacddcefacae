/*
 * Fires randomly rotated shots when the first Boss_S level slot equal to 4 has type 1. The first
 * call of a cycle opens a 10 s window with a 2 s delay, clears Boss_S.Boss_Super_Time and raises
 * Ani_Pat2. Between the delay and the end it fires PrefabWeapon every 0.6 s. Half a second after
 * the end it re-arms endTrue and sets Boss_Super_Time again.
 */
using UnityEngine;

public class Boss_Pattern_2_Top : MonoBehaviour {

	public GameObject PrefabWeapon;

	private float endTime = 10.0f;
	private float spawnRate = 0.6f;
	private float delay = 2f;

	private float attackTime;
	private float spawnRate_time;
	private float delayTime;

	private float rotation;

	private bool endTrue = true;

	public static bool Ani_Pat2;
	
	// Update is called once per frame
	void Update () {
		if (Boss_S.ran_LV1 == 4) {
			if (Boss_S.ran_type_LV1 == 1)
			{
				Pattern_2_Top();
			}
		} else if (Boss_S.ran_LV2 == 4) {
			if (Boss_S.ran_type_LV2 == 1) {
				Pattern_2_Top();
			}
		} else if (Boss_S.ran_LV2_2 == 4) {
			if (Boss_S.ran_type_LV2_2 == 1) {
				Pattern_2_Top();
			}
		} else if (Boss_S.ran_LV3 == 4) {
			if (Boss_S.ran_type_LV3 == 1) {
				Pattern_2_Top();
			}
		} else if (Boss_S.ran_LV3_2 == 4) {
			if (Boss_S.ran_type_LV3_2 == 1) {
				Pattern_2_Top();
			}
		} else if (Boss_S.ran_LV3_3 == 4) {
			if (Boss_S.ran_type_LV3_3 == 1) {
				Pattern_2_Top();
			}
		}
	}

	void Pattern_2_Top() {
		if(endTrue) {
			attackTime = Time.timeSinceLevelLoad + endTime;
			delayTime = Time.timeSinceLevelLoad + delay;
			Boss_S.Boss_Super_Time = false;
			Ani_Pat2 = true;
			endTrue = false;
		}
		
		if (attackTime > Time.timeSinceLevelLoad) {
			if(delayTime < Time.timeSinceLevelLoad) {
				if (spawnRate_time < Time.timeSinceLevelLoad) {
					spawnRate_time = Time.timeSinceLevelLoad + spawnRate;
					// The int overload of Random.Range gives 0 to 359 degrees. The turn is applied
					// on top of the current rotation, so turns accumulate between shots, and each
					// shot takes the combined rotation.
					rotation = Random.Range(0, 360);
					transform.Rotate(Vector3.back * rotation);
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
