/*
 * Sweeps a spiral of PrefabWeapon copies while Boss_S holds 1 with type 1, turning 8.5° before
 * each shot. Each run plays its clip, clears Boss_S.Boss_Super_Time and sets Ani_Pat8. It fires
 * from 2 s to 13 s and re-arms 0.5 s later.
 */
using UnityEngine;

public class Boss_Pattern_8_Top : MonoBehaviour {
	
	public GameObject PrefabWeapon;
	public AudioClip Weapon_8_Top;
	
	private float endTime     = 13;
	private float attackTime;
	
	private float spawnRate   = 0.08f;
	private float spawnRate_time;
	private float rotation    = 8.5f;
	
	private float delay       = 2;
	
	public static bool Ani_Pat8;
	
	private float delayTime;
	private bool endTrue = true;
	
	void Update () {
		if(Boss_S.ran_LV1 == 1){
			if(Boss_S.ran_type_LV1 == 1){
				Pattern_8_Top();
			}
		}else if(Boss_S.ran_LV2 == 1){
			if(Boss_S.ran_type_LV2 == 1){
				Pattern_8_Top();
			}
		}else if(Boss_S.ran_LV2_2 == 1){
			if(Boss_S.ran_type_LV2_2 == 1){
				Pattern_8_Top();
			}
		}else if(Boss_S.ran_LV3 == 1){
			if(Boss_S.ran_type_LV3 == 1){
				Pattern_8_Top();
			}
		}else if(Boss_S.ran_LV3_2 == 1){
			if(Boss_S.ran_type_LV3_2 == 1){
				Pattern_8_Top();
			}
		}else if(Boss_S.ran_LV3_3 == 1){
			if(Boss_S.ran_type_LV3_3 == 1){
				Pattern_8_Top();
			}
		}
	}

	void Pattern_8_Top() {
		if(endTrue){
			audio.PlayOneShot(Weapon_8_Top);
			attackTime = Time.timeSinceLevelLoad + endTime;
			delayTime  = Time.timeSinceLevelLoad + delay;
			Boss_S.Boss_Super_Time = false;
			Ani_Pat8 = true;
			endTrue = false;
		}
		
		if (attackTime > Time.timeSinceLevelLoad && delayTime < Time.timeSinceLevelLoad && spawnRate_time < Time.timeSinceLevelLoad){
			spawnRate_time = Time.timeSinceLevelLoad + spawnRate;
			
			// Each turn builds on whatever angle the last run left. At 8.5° every 0.08 s, a full
			// turn takes about 42 shots and 3.4 s, so the 11 s window gives roughly three turns.
			transform.Rotate(Vector3.back * rotation);
			Spawn();
		}
		
		if (attackTime + 0.5f < Time.timeSinceLevelLoad){
			endTrue = true;
			Boss_S.Boss_Super_Time = true;
		}
	}

	void Spawn() {
		// Copies are placed at z 0.1 instead of at this object's z.
		Vector3 position = new Vector3(transform.position.x,transform.position.y, 0.1f);
		Instantiate(PrefabWeapon, position, transform.rotation);
	}
}
