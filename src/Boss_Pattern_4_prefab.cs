/*
 * Removes its object one second after Start, so each copy lasts a fixed second.
 */
using UnityEngine;

public class Boss_Pattern_4_prefab : MonoBehaviour {

	float endTime         = 1;
	float attackTime;
	
	void Start () {
		attackTime = Time.timeSinceLevelLoad + endTime;
	}
	
	void Update () {
		if (attackTime < Time.timeSinceLevelLoad){
			Destroy(this.gameObject);
		}
	}
}
