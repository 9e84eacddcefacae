/*
 * Raises Game_Pause from the Escape key or the button; Game_end keeps pausing while the flag stays
 * true.
 */
using UnityEngine;

public class Pause_MoveButton : MonoBehaviour {

	public static bool Game_Pause;

	public AudioClip Button_Sound;
	
	void Start ()
	{

	}
	
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)){
			Game_Pause = true;
		}
	}
	
	
	public void ChangeToScene()
	{
		audio.PlayOneShot(Button_Sound);
		
		Game_Pause = true;
		
	}
}
