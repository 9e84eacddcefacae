/*
 * Runs a timed attack when the first Boss_S level slot equal to 4 has type 3. The first call of a
 * cycle plays Weapon_11_Top, opens a 7 s window with a 2 s delay, clears Boss_S.Boss_Super_Time
 * and raises Ani_Pat11. Between the delay and the end it spawns PrefabWeapon at four offsets
 * around the object. Half a second after the end it re-arms endTrue and sets Boss_Super_Time
 * again.
 */
using UnityEngine;

public class Boss_Pattern_11_Top : MonoBehaviour {

	public GameObject PrefabWeapon;
	public AudioClip Weapon_11_Top;

	private float endTime = 7.0f;
	/// <summary>
	/// spawnRate equals endTime, so only one volley fits in a window. It fires at the 2 s mark, and
	/// the next would be due at 9 s, after the window closed at 7 s.
	/// </summary>
	private float spawnRate = 7.0f;
	private float delay = 2f;
	
	private float attackTime;
	private float spawnRate_time;
	private float delayTime;

	private bool endTrue = true;

	public static bool Ani_Pat11;
	
	void Update () {
		// Slots are checked in order LV1, LV2, LV2_2, LV3, LV3_2, LV3_3. Only the first one equal
		// to 4 decides, so a wrong type there stops the search even if a later slot matches.
		if (Boss_S.ran_LV1 == 4) {
			if (Boss_S.ran_type_LV1 == 3)
			{
				Pattern_11_Top();
			}
		} else if (Boss_S.ran_LV2 == 4) {
			if (Boss_S.ran_type_LV2 == 3) {
				Pattern_11_Top();
			}
		} else if (Boss_S.ran_LV2_2 == 4) {
			if (Boss_S.ran_type_LV2_2 == 3) {
				Pattern_11_Top();
			}
		} else if (Boss_S.ran_LV3 == 4) {
			if (Boss_S.ran_type_LV3 == 3) {
				Pattern_11_Top();
			}
		} else if (Boss_S.ran_LV3_2 == 4) {
			if (Boss_S.ran_type_LV3_2 == 3) {
				Pattern_11_Top();
			}
		} else if (Boss_S.ran_LV3_3 == 4) {
			if (Boss_S.ran_type_LV3_3 == 3) {
				Pattern_11_Top();
			}
		}
	}
	
	void Pattern_11_Top() {
		if(endTrue) {
			audio.PlayOneShot(Weapon_11_Top);
			attackTime = Time.timeSinceLevelLoad + endTime;
			delayTime = Time.timeSinceLevelLoad + delay;
			Boss_S.Boss_Super_Time = false;
			Ani_Pat11 = true;
			endTrue = false;
		}
		
		if (attackTime > Time.timeSinceLevelLoad) {
			if(delayTime < Time.timeSinceLevelLoad) {
				if (spawnRate_time < Time.timeSinceLevelLoad) {
					spawnRate_time = Time.timeSinceLevelLoad + spawnRate;
					Spawn1 ();
					Spawn2 ();
					Spawn3 ();
					Spawn4 ();
				}
			}
		} 
		
		if(attackTime + 0.5f < Time.timeSinceLevelLoad) {
			endTrue = true;
			Boss_S.Boss_Super_Time = true;
		}
	}
	
	void Spawn1() {
		Vector3 offset_1 = new Vector3 (2.0f, 3.5f, 0);
		Instantiate(PrefabWeapon, transform.position + offset_1, transform.rotation);
	}
	
	void Spawn2() {
		Vector3 offset_2 = new Vector3 (-2.0f, 3.5f, 0);
		Instantiate(PrefabWeapon, transform.position + offset_2, transform.rotation);
	}

	void Spawn3() {
		Vector3 offset_3 = new Vector3 (2.0f, 0f, 0);
		Instantiate(PrefabWeapon, transform.position + offset_3, transform.rotation);
	}

	void Spawn4() {
		Vector3 offset_4 = new Vector3 (-2.0f, 0, 0);
		Instantiate(PrefabWeapon, transform.position + offset_4, transform.rotation);
	}
}
