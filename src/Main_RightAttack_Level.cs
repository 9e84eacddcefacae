using UnityEngine;

/// <summary>
/// Reads the saved level of the player's right part on the title screen, for the game scene.
/// </summary>
public class Main_RightAttack_Level : MonoBehaviour {

	public static int RightAttack_Level;

	void Awake ()
	{
		RightAttack_Level = PlayerPrefs.GetInt("Main_RightAttack_Level RightAttack_Level");
	}
}
