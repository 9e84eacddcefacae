/*
 * Whenever Boss_S.ran_LV1 is not 1, turns 45° and fires one PrefabWeapon every half second, with
 * no start delay or end. Eight shots make a full turn every 4 s.
 */
using UnityEngine;

public class Boss_Pattern_7_Top : MonoBehaviour {
    public GameObject PrefabWeapon;
    private float spawnRate_time;
	
    private float spawnRate = 0.5f;
    private int rotation = 45;

	void Update () {
		if(Boss_S.ran_LV1 != 1){
			Pattern_7_Top();
		}
	}

	void Pattern_7_Top() {
		if(spawnRate_time < Time.timeSinceLevelLoad){
			spawnRate_time = Time.timeSinceLevelLoad + spawnRate;
			
			transform.Rotate(Vector3.back * rotation);
			Spawn();
		}
	}


	void Spawn() {
		Instantiate(PrefabWeapon, transform.position, transform.rotation);
	}
}
