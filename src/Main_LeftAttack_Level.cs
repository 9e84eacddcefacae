using UnityEngine;

/// <summary>
/// Reads the saved level of the player's left part on the title screen, for the game scene.
/// </summary>
public class Main_LeftAttack_Level : MonoBehaviour {

	public static int LeftAttack_Level;

	void Awake ()
	{
		LeftAttack_Level = PlayerPrefs.GetInt("Main_LeftAttack_Level LeftAttack_Level");
	}
}
