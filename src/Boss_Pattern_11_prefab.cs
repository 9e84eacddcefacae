/*
 * Destroys its object 0.4 s of level time after its Start runs.
 */
using UnityEngine;

public class Boss_Pattern_11_prefab : MonoBehaviour {

	private float endTime = 0.4f;
	private float attackTime;

	void Start() {
		attackTime = Time.timeSinceLevelLoad + endTime;
	}

	// Update is called once per frame
	void Update () {
		if (attackTime < Time.timeSinceLevelLoad) {
			Object.Destroy(gameObject);
		}
	}
}
