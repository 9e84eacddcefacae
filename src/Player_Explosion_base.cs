/*
 * Lives for 0.35 s. Each frame it moves in its own space at (Player_S.Player_x + 0.18,
 * Player_S.Player_y + 0.34) units per second.
 */
using UnityEngine;

public class Player_Explosion_base : MonoBehaviour {
	
	float Destroy_Time = 0.35f;
	
	void Start () {
		Destroy_Time += Time.timeSinceLevelLoad;
	}
	void Update ()
	{
		Vector3 v3DePos = new Vector3(Player_S.Player_x + 0.18f, Player_S.Player_y + 0.34f, -0.2f);
		transform.Translate (v3DePos * Time.deltaTime);
		
		if (Destroy_Time < Time.timeSinceLevelLoad) { 
			Destroy (gameObject);
		}
	}
}
