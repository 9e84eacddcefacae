/*
 * Runs a 4 s attack while the first Boss_S level slot equal to 2 is found, with no type check. The
 * first call of a cycle clears Boss_S.Boss_Super_Time and raises Ani_Pat3. After a 1 s delay it
 * sets Pattern3_bool to 1, which Boss_Pattern_3 waits for, and spawns PrefabWeapon at four fixed
 * points. Half a second after the window it re-arms and sets Boss_Super_Time again.
 */
using UnityEngine;

public class Boss_Pattern_3_Top : MonoBehaviour {
	
	public GameObject PrefabWeapon;
	
	private float endTime = 4.0f;
	private float spawnRate = 3.0f;
	private float delay = 1f;

	private float attackTime;
	private float spawnRate_time;
	private float delayTime;

	private bool endTrue = true;

	public static bool Ani_Pat3;

	public static int Pattern3_bool;
	
	// Update is called once per frame
	void Update () {
		if (Boss_S.ran_LV1 == 2) {
			Pattern_3_Top();
		} else if (Boss_S.ran_LV2 == 2) {
			Pattern_3_Top();
		} else if (Boss_S.ran_LV2_2 == 2) {
			Pattern_3_Top();
		} else if (Boss_S.ran_LV3 == 2) {
			Pattern_3_Top();
		} else if (Boss_S.ran_LV3_2 == 2) {
			Pattern_3_Top();
		} else if (Boss_S.ran_LV3_3 == 2) {
			Pattern_3_Top();
		} 
	}
	
	void Pattern_3_Top() {
		if(endTrue) {
			attackTime = Time.timeSinceLevelLoad + endTime;
			delayTime = Time.timeSinceLevelLoad + delay;
			Boss_S.Boss_Super_Time = false;
			Ani_Pat3 = true;
			endTrue = false;
		}
		
		
		if (attackTime > Time.timeSinceLevelLoad) {
			if(delayTime < Time.timeSinceLevelLoad) {
				// Pattern3_bool is only ever set to 1 in this class.
				Pattern3_bool = 1;
				if (spawnRate_time < Time.timeSinceLevelLoad) {
					// The first volley fires just after the 1 s mark, so the next is due just
					// after 4 s, past the window's end. Each cycle therefore fires one volley.
					spawnRate_time = Time.timeSinceLevelLoad + spawnRate;
					Spawn1();
					Spawn2();
					Spawn3();
					Spawn4();
				}
			}
		} 
		
		if(attackTime + 0.5f < Time.timeSinceLevelLoad) {
			endTrue = true;
			Boss_S.Boss_Super_Time = true;
		}
	}
	
	void Spawn1() {
		// These are world positions, not offsets from the object: roughly 1.7 units above, right,
		// left and below the origin, all at z 0.2.
		Vector3 position_1 = new Vector3 (0f, 1.7f, 0.2f);
		Instantiate(PrefabWeapon, position_1, transform.rotation);
	}
	
	void Spawn2() {
		Vector3 position_2 = new Vector3 (1.73f, 0f, 0.2f);
		Instantiate(PrefabWeapon, position_2, transform.rotation);
	}
	
	void Spawn3() {
		Vector3 position_3 = new Vector3 (-1.73f, 0f, 0.2f);
		Instantiate(PrefabWeapon, position_3, transform.rotation);
	}
	
	void Spawn4() {
		Vector3 position_4 = new Vector3 (0, -1.7f, 0.2f);
		Instantiate(PrefabWeapon, position_4, transform.rotation);
	}
}
