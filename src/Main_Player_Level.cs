using UnityEngine;

/// <summary>
/// Reads the saved level of the player's up and down parts on the title screen, for the game scene.
/// </summary>
public class Main_Player_Level : MonoBehaviour {

	public static int PlayerAttack_Level;

	void Awake ()
	{
		PlayerAttack_Level = PlayerPrefs.GetInt("Main_Player_Level PlayerAttack_Level");
	}
}
