/*
 * Runs a timed attack while Boss_S holds 3 with type 2 in the first matching slot, creating one
 * PrefabWeapon a second at one of ten fixed world points picked at random. The first call latches
 * the start, clears Boss_S.Boss_Super_Time and sets Ani_Pat5. Firing lasts from 2 s to 5.5 s, and
 * 0.5 s later the flag is restored and the run re-arms. The spawn points do not depend on this
 * object's position.
 */
using UnityEngine;

public class Boss_Pattern_5_Top : MonoBehaviour {

	public GameObject PrefabWeapon;
	
	private float endTime     = 5.5f;
	private float attackTime;
	
	private float spawnRate   = 1f;
	private float spawnRate_time;
	
	private float delay       = 2;
	
	public static bool Ani_Pat5;

	private float delayTime;
	private bool endTrue = true;
	
	private  int prefab_num;
	
	/// <summary>
	/// Slot value 3 also drives Boss_Pattern_6_Top when the type is 3, so only the type decides
	/// which of the two runs.
	/// </summary>
	void Update () {
		if(Boss_S.ran_LV1 == 3){
			if(Boss_S.ran_type_LV1 == 2){
				Pattern_5_Top();
			}
		}else if(Boss_S.ran_LV2 == 3){
			if(Boss_S.ran_type_LV2 == 2){
				Pattern_5_Top();
			}
		}else if(Boss_S.ran_LV2_2 == 3){
			if(Boss_S.ran_type_LV2_2 == 2){
				Pattern_5_Top();
			}
		}else if(Boss_S.ran_LV3 == 3){
			if(Boss_S.ran_type_LV3 == 2){
				Pattern_5_Top();
			}
		}else if(Boss_S.ran_LV3_2 == 3){
			if(Boss_S.ran_type_LV3_2 == 2){
				Pattern_5_Top();
			}
		}else if(Boss_S.ran_LV3_3 == 3){
			if(Boss_S.ran_type_LV3_3 == 2){
				Pattern_5_Top();
			}
		}
	}

	/// <summary>
	/// If the selection moves away mid-run, this method stops being called while Boss_Super_Time is
	/// still false. When 3 is chosen again, the stale attackTime has already passed, so the next
	/// call ends the old run and the call after that starts a new one.
	/// </summary>
	void Pattern_5_Top() {
		if(endTrue){
			attackTime = Time.timeSinceLevelLoad + endTime;
			delayTime  = Time.timeSinceLevelLoad + delay;
			Boss_S.Boss_Super_Time = false;
			Ani_Pat5 = true;
			endTrue = false;
		}
		
		// Copies land at about 2, 3, 4 and 5 s after the start, so a run places four of them.
		if (attackTime > Time.timeSinceLevelLoad && delayTime < Time.timeSinceLevelLoad && spawnRate_time < Time.timeSinceLevelLoad){
			spawnRate_time = Time.timeSinceLevelLoad + spawnRate;
			// Random.Range with int bounds excludes the maximum, giving 0 to 9, so each of the ten
			// branches below has equal odds.
			prefab_num = Random.Range(0,10);

			if(prefab_num == 0){
				Spawn1();
			}else if(prefab_num == 1){
				Spawn2();
			}else if(prefab_num == 2){
				Spawn3();
			}else if(prefab_num == 3){
				Spawn4();
			}else if(prefab_num == 4){
				Spawn5();
			}else if(prefab_num == 5){
				Spawn6();
			}else if(prefab_num == 6){
				Spawn7();
			}else if(prefab_num == 7){
				Spawn8();
			}else if(prefab_num == 8){
				Spawn9();
			}else if(prefab_num == 9){
				Spawn10();
			}
		}
		
		if (attackTime + 0.5f < Time.timeSinceLevelLoad){
			endTrue = true;
			Boss_S.Boss_Super_Time = true;
		}
	}
	
	/// <summary>
	/// The ten points lie within 2.9 units of the origin on x and 1.8 units on y, and each creates
	/// an unrotated copy.
	/// </summary>
	void Spawn1() {
		Vector3 position = new Vector3(0.04f,0.96f,0);
		Instantiate(PrefabWeapon, position, Quaternion.identity);
	}
	
	void Spawn2() {
		Vector3 position = new Vector3(1.05f,0.06f,0);
		Instantiate(PrefabWeapon, position, Quaternion.identity);
	}
	
	void Spawn3() {
		Vector3 position = new Vector3(0.04f,-0.96f,0);
		Instantiate(PrefabWeapon, position, Quaternion.identity);
	}

	void Spawn4() {
		Vector3 position = new Vector3(-0.96f,0.06f,0);
		Instantiate(PrefabWeapon, position, Quaternion.identity);
	}

	void Spawn5() {
		Vector3 position = new Vector3(-2.9f,0.06f,0);
		Instantiate(PrefabWeapon, position, Quaternion.identity);
	}

	void Spawn6() {
		Vector3 position = new Vector3(-2f,1.8f,0);
		Instantiate(PrefabWeapon, position, Quaternion.identity);
	}

	void Spawn7() {
		Vector3 position = new Vector3(-2f,-1.8f,0);
		Instantiate(PrefabWeapon, position, Quaternion.identity);
	}

	void Spawn8() {
		Vector3 position = new Vector3(2.9f,0.06f,0);
		Instantiate(PrefabWeapon, position, Quaternion.identity);
	}

	void Spawn9() {
		Vector3 position = new Vector3(2f,1.8f,0);
		Instantiate(PrefabWeapon, position, Quaternion.identity);
	}
	
	void Spawn10() {
		Vector3 position = new Vector3(2f,-1.8f,0);
		Instantiate(PrefabWeapon, position, Quaternion.identity);
	}

}
