/*
 * Destroys the object once 1.5 s have passed since its Start, checking every frame.
 */
using UnityEngine;

public class Player_Explosion_2 : MonoBehaviour {
	
	float Destroy_Time = 1.5f;
	
	void Start () {
		Destroy_Time += Time.timeSinceLevelLoad;
	}

	void Update () {
		if (Destroy_Time < Time.timeSinceLevelLoad) { 
			Destroy (gameObject);
		}
	}
}
