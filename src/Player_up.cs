/*
 * At start, sets the sprite of the object named "Player_up" from
 * Main_Player_Level.PlayerAttack_Level. Level 0–3 gives up_Level_1, 4–6 gives up_Level_2 and 7–9
 * gives up_Level_3; any other level leaves the sprite unchanged.
 */
using UnityEngine;

public class Player_up : MonoBehaviour {
	
	public Sprite up_Level_1;
	public Sprite up_Level_2;
	public Sprite up_Level_3;
	
	// Use this for initialization
	void Start () {
		if(Main_Player_Level.PlayerAttack_Level >= 0 && Main_Player_Level.PlayerAttack_Level<=3)
		{
			GameObject.Find("Player_up").GetComponent<SpriteRenderer>().sprite = up_Level_1;
		}
		if(Main_Player_Level.PlayerAttack_Level > 3 && Main_Player_Level.PlayerAttack_Level<=6)
		{
			GameObject.Find("Player_up").GetComponent<SpriteRenderer>().sprite = up_Level_2;
		}
		if(Main_Player_Level.PlayerAttack_Level > 6 && Main_Player_Level.PlayerAttack_Level<=9)
		{
			GameObject.Find("Player_up").GetComponent<SpriteRenderer>().sprite = up_Level_3;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
