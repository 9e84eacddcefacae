/*
 * Plays a click sound, raises Game_Start and loads the game scene; Game_end polls the flag and
 * clears it.
 */
using UnityEngine;

public class Start_MoveButton : MonoBehaviour {

	public static bool Game_Start;
	
	public AudioClip Button_Sound;
	
	void Start ()
	{
		Game_Start = false;
	}
	
	void Update () {
		
	}
	
	public void ChangeToScene()
	{
		audio.PlayOneShot(Button_Sound);
		
		Game_Start = true;

		Application.LoadLevel("Game_ver0.2");
	}
}
