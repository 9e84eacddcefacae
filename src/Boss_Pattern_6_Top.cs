/*
 * Aims this object away from the player and fires a rapid stream of PrefabWeapon copies with its
 * rotation while Boss_S holds 3 with type 3. Each run plays its clip once, clears
 * Boss_S.Boss_Super_Time and sets Ani_Pat6. It fires from 2 s to 8 s and re-arms 0.5 s after that.
 */
using UnityEngine;

public class Boss_Pattern_6_Top : MonoBehaviour {
	
	public GameObject PrefabWeapon;
	public AudioClip Weapon_6_Top;
	
	private float endTime     = 8;
	private float attackTime;
	
	private float spawnRate   = 0.02f;
	private float spawnRate_time;
	
	private float delay       = 2;
	
	public static bool Ani_Pat6;
	
	private float delayTime;
	private bool endTrue = true;
	
	private float rotation;
	private float x;
	private float y;
	
	void Update () {

		// The offset from the player is refreshed whenever any slot holds 3, even with another
		// type, so x and y are current when firing starts.
		if(Boss_S.ran_LV1 == 3 || Boss_S.ran_LV2 == 3 || Boss_S.ran_LV2_2 == 3 || Boss_S.ran_LV3 == 3 || Boss_S.ran_LV3_2 == 3 || Boss_S.ran_LV3_3 == 3){
			x = transform.position.x - Player_S.Player_x;
			y = transform.position.y - Player_S.Player_y;
		}

		if(Boss_S.ran_LV1 == 3){
			if(Boss_S.ran_type_LV1 == 3){
				Pattern_6_Top();
			}
		}else if(Boss_S.ran_LV2 == 3){
			if(Boss_S.ran_type_LV2 == 3){
				Pattern_6_Top();
			}
		}else if(Boss_S.ran_LV2_2 == 3){
			if(Boss_S.ran_type_LV2_2 == 3){
				Pattern_6_Top();
			}
		}else if(Boss_S.ran_LV3 == 3){
			if(Boss_S.ran_type_LV3 == 3){
				Pattern_6_Top();
			}
		}else if(Boss_S.ran_LV3_2 == 3){
			if(Boss_S.ran_type_LV3_2 == 3){
				Pattern_6_Top();
			}
		}else if(Boss_S.ran_LV3_3 == 3){
			if(Boss_S.ran_type_LV3_3 == 3){
				Pattern_6_Top();
			}
		}
	}

	void Pattern_6_Top() {
		if(endTrue){
			audio.PlayOneShot(Weapon_6_Top);
			attackTime = Time.timeSinceLevelLoad + endTime;
			delayTime  = Time.timeSinceLevelLoad + delay;
			Boss_S.Boss_Super_Time = false;
			Ani_Pat6 = true;
			endTrue = false;
		}
		
		// At most one copy is made per frame: with 0.02 s spacing, a 60 fps game fires every
		// second frame and a 30 fps game every frame, about 30 copies a second in both cases.
		if (attackTime > Time.timeSinceLevelLoad && delayTime < Time.timeSinceLevelLoad && spawnRate_time < Time.timeSinceLevelLoad){
			spawnRate_time = Time.timeSinceLevelLoad + spawnRate;

			// The same random value is added to both x and y, so the jitter shifts the aim along
			// one diagonal only.
			rotation = Random.Range(-0.5f, 0.5f);
			Vector3 direction_attack = new Vector3(x + rotation, y + rotation, 0);
			// Pointing up along the player-to-object offset leaves local down pointing at the
			// player, and the copies take this rotation through transform.rotation.
			transform.up = direction_attack;
			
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
