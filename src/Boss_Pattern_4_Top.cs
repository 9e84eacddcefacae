/*
 * Runs a timed burst that scatters copies of PrefabWeapon around this object while Boss_S holds 4
 * with type 2 in the first matching level slot. The first call of a run latches its start times,
 * clears Boss_S.Boss_Super_Time and sets Ani_Pat4. Copies are fired from 2 s to 10 s after that
 * call, and 0.5 s later the flag is restored and the run re-arms.
 */
using UnityEngine;

public class Boss_Pattern_4_Top : MonoBehaviour {

	public GameObject PrefabWeapon;
	
	private	float endTime         = 10;
	private	float attackTime;
	
	private	float spawnRate       =  0.3f;
	private float spawnRate_time;

	private float delay           =  2;
	
	public static bool Ani_Pat4;

	private float delayTime;
	private bool endTrue          = true;
	
	/// <summary>
	/// The else-if chain stops at the first slot holding 4, so when an earlier slot holds 4 with
	/// another type, later slots are never checked.
	/// </summary>
	void Update () {
		if(Boss_S.ran_LV1 == 4){
			if(Boss_S.ran_type_LV1 == 2){
				Pattern_4_Top();
			}
		}else if(Boss_S.ran_LV2 == 4){
			if(Boss_S.ran_type_LV2 == 2){
				Pattern_4_Top();
			}
		}else if(Boss_S.ran_LV2_2 == 4){
			if(Boss_S.ran_type_LV2_2 == 2){
				Pattern_4_Top();
			}
		}else if(Boss_S.ran_LV3 == 4){
			if(Boss_S.ran_type_LV3 == 2){
				Pattern_4_Top();
			}
		}else if(Boss_S.ran_LV3_2 == 4){
			if(Boss_S.ran_type_LV3_2 == 2){
				Pattern_4_Top();
			}
		}else if(Boss_S.ran_LV3_3 == 4){
			if(Boss_S.ran_type_LV3_3 == 2){
				Pattern_4_Top();
			}
		}
	}

	void Pattern_4_Top() {
		if(endTrue){
			attackTime = Time.timeSinceLevelLoad + endTime;
			delayTime  = Time.timeSinceLevelLoad + delay;
			Boss_S.Boss_Super_Time = false;
			Ani_Pat4 = true;
			endTrue = false;
		}
		
		// spawnRate_time starts at 0, so the first copy appears as soon as the 2 s delay passes;
		// at 0.3 s spacing about 27 copies fall in the 8 s window.
		if (attackTime > Time.timeSinceLevelLoad && delayTime < Time.timeSinceLevelLoad && spawnRate_time < Time.timeSinceLevelLoad){
			spawnRate_time = Time.timeSinceLevelLoad + spawnRate;
			Spawn();
		}
		
		// The extra 0.5 s keeps Boss_Super_Time false a little past the last copy, and if the
		// selection still holds, the next call starts a new run at once.
		if (attackTime + 0.5f < Time.timeSinceLevelLoad){
			endTrue = true;
			Boss_S.Boss_Super_Time = true;
		}
	}

	void Spawn() {
		float x = Random.Range(-3.5f,3.5f);
		float y = Random.Range(-2f,2f);
		
		// Offsets are uniform within 3.5 units on x and 2 units on y of this object, at its own z.
		Vector3 position = transform.position + new Vector3(x,y,0);
		
		Instantiate(PrefabWeapon, position, Quaternion.Euler(0, 0, 0f));
	}
}
