/*
 * Fires a fast rotating fan of PrefabWeapon copies while Boss_S holds 1 with type 2;
 * Boss_Pattern_8_Top uses the same slot value with type 1. Each run plays its clip, clears
 * Boss_S.Boss_Super_Time and sets Ani_Pat9. It fires from 2 s to 8 s and re-arms 0.5 s later.
 */
using UnityEngine;

public class Boss_Pattern_9_Top : MonoBehaviour {
	
	public GameObject PrefabWeapon;
	public AudioClip Weapon_9_Top;
	
	private float endTime     = 8;
	private float attackTime;
	
	private float spawnRate   = 0.07f;
	private float spawnRate_time;
	private float rotation    = 43;
	
	private float delay       = 2;
	
	public static bool Ani_Pat9;
	
	private float delayTime;
	private bool endTrue = true;
	
	void Update () {
		if(Boss_S.ran_LV1 == 1){
			if(Boss_S.ran_type_LV1 == 2){
				Pattern_9_Top();
			}
		}else if(Boss_S.ran_LV2 == 1){
			if(Boss_S.ran_type_LV2 == 2){
				Pattern_9_Top();
			}
		}else if(Boss_S.ran_LV2_2 == 1){
			if(Boss_S.ran_type_LV2_2 == 2){
				Pattern_9_Top();
			}
		}else if(Boss_S.ran_LV3 == 1){
			if(Boss_S.ran_type_LV3 == 2){
				Pattern_9_Top();
			}
		}else if(Boss_S.ran_LV3_2 == 1){
			if(Boss_S.ran_type_LV3_2 == 2){
				Pattern_9_Top();
			}
		}else if(Boss_S.ran_LV3_3 == 1){
			if(Boss_S.ran_type_LV3_3 == 2){
				Pattern_9_Top();
			}
		}
	}

	void Pattern_9_Top() {
		if(endTrue){
			audio.PlayOneShot(Weapon_9_Top);
			attackTime = Time.timeSinceLevelLoad + endTime;
			delayTime  = Time.timeSinceLevelLoad + delay;
			Boss_S.Boss_Super_Time = false;
			Ani_Pat9 = true;
			endTrue = false;
		}
		
		if (attackTime > Time.timeSinceLevelLoad && delayTime < Time.timeSinceLevelLoad && spawnRate_time < Time.timeSinceLevelLoad){
			spawnRate_time = Time.timeSinceLevelLoad + spawnRate;
			
			// 43° does not divide 360, so nine turns reach 387°, 27° past the first lap, and each
			// lap is offset from the one before. The 6 s firing window at 0.07 s spacing gives
			// about 85 shots.
			transform.Rotate(Vector3.back * rotation);
			Spawn();
		}
		
		if (attackTime + 0.5f < Time.timeSinceLevelLoad){
			endTrue = true;
			Boss_S.Boss_Super_Time = true;
		}
	}

	void Spawn() {
		Instantiate(PrefabWeapon, transform.position, transform.rotation);
	}
}
