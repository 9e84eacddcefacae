/*
 * Pulls its object toward the player position taken from Player_S each frame, and removes it after
 * 3 s or once x or y leaves the range −20 to 20.
 */
using UnityEngine;

public class Boss_Pattern_5_prefab : MonoBehaviour {

	float attackTime;
	float endTime = 3;
	
	public float x;
	public float y;
	
	float deadHeight_up = 20;
	float deadHeight_down = -20;
	
	void Start(){
		attackTime = Time.timeSinceLevelLoad + endTime;
	}
	
	void Update () {
		x = transform.position.x - Player_S.Player_x;
		y = transform.position.y - Player_S.Player_y;
		
		// The velocity equals the full offset to the player, so the approach slows as it closes
		// in: at 4 units away it moves 4 units a second, at 1 unit away only 1.
		Vector3 position = new Vector3(-x, -y, 0);
		
		transform.Translate(position * Time.deltaTime);

		if (transform.position.x > deadHeight_up || transform.position.x < deadHeight_down || transform.position.y > deadHeight_up || transform.position.y < deadHeight_down){
			Destroy(this.gameObject);
		}
	
		if (attackTime < Time.timeSinceLevelLoad){
			Destroy(this.gameObject);
		}
	}
}
