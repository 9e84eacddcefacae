/*
 * Start turns the Destroy_Time lifetime into a deadline counted from level load, and Update
 * destroys the object once that deadline has passed.
 */
using UnityEngine;

public class Boss_Exploson_base : MonoBehaviour {
	
	public float Destroy_Time = 0.35f;
	
	void Start () {
		Destroy_Time += Time.timeSinceLevelLoad;
	}

	void Update () {
		if (Destroy_Time < Time.timeSinceLevelLoad) { 
			Destroy (gameObject);
		}
	}
}
