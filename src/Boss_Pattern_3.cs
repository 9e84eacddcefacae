/*
 * Fires PrefabWeapon at its own position while Boss_Pattern_3_Top.Pattern3_bool is 1, on its own
 * cycle. The window is 4 s and the first shot comes after 1 s, then one every 1.3 s, giving shots
 * near 1, 2.3 and 3.6 s. It destroys itself during the 2 s after the window ends.
 */
using UnityEngine;

public class Boss_Pattern_3 : MonoBehaviour {

	private float endTime = 4.0f;
	private float spawnRate = 1.3f;
	private float delay = 1f;

	private float attackTime;
	private float spawnRate_time;
	private float delayTime;

	private bool endTrue = true;

	public GameObject PrefabWeapon;

	void Update() {
		if (Boss_Pattern_3_Top.Pattern3_bool == 1) {
			if(endTrue) {
				attackTime = Time.timeSinceLevelLoad + endTime;
				delayTime = Time.timeSinceLevelLoad + delay;
				endTrue = false;
			}
			
			if (attackTime > Time.timeSinceLevelLoad) {
				if(delayTime < Time.timeSinceLevelLoad) {
					if (spawnRate_time < Time.timeSinceLevelLoad) {
						spawnRate_time = Time.timeSinceLevelLoad + spawnRate;
						Instantiate(PrefabWeapon, transform.position,
						            transform.rotation);
					}
				}
			} if(attackTime < Time.timeSinceLevelLoad) {
				endTrue = true;
			}
		} 
		
		// Before any cycle attackTime is 0, so an instance alive during the first 2 s of level
		// time is also removed here.
		if(attackTime < Time.timeSinceLevelLoad && attackTime + 2.0f > Time.timeSinceLevelLoad) {
			Object.Destroy (gameObject);
		}
	}
}
