/*
 * Every 20 s of level time, starting 20 s after Start, spawns PrefabWeapon12 with no rotation. It
 * appears 3 units above the object at a random x offset between -2 and 2.
 */
using UnityEngine;

public class Boss_Pattern_12_Top : MonoBehaviour {

	public GameObject PrefabWeapon12;

	private float initTime = 20f;
	private float spawnRate = 20f;
	private float nextTime;

	// Use this for initialization
	void Start () {
		nextTime = Time.timeSinceLevelLoad + initTime;
	}

	// Update is called once per frame
	void Update () {
		if(nextTime < Time.timeSinceLevelLoad) {
			nextTime = Time.timeSinceLevelLoad + spawnRate;
			Spawn12();
		}
	}

	void Spawn12() {
		float x = Random.Range(-2.0f, 2.0f);
		Vector3 Location = transform.position + new Vector3(x, 3.0f, 0);
		Instantiate(PrefabWeapon12, Location, Quaternion.Euler(0, 0, 0));
	}
}
