using UnityEngine;

public class Main_Vibration_on_off : MonoBehaviour {

	/// <summary>
	/// Vibrates the phone when the player is hit.
	/// </summary>
	public static void Vib_onoff ()
	{
		Handheld.Vibrate();
	}
}
