/*
 * Plays a click sound and raises Game_Restart, which Game_end polls to reload the game scene.
 */
using UnityEngine;

public class Replay_MoveButton : MonoBehaviour {

	public static bool Game_Restart;

	public AudioClip Button_Sound;
	
	void Start ()
	{
	
	}
	
	public void ChangeToScene()
	{
		audio.PlayOneShot(Button_Sound);
		
		Game_Restart = true;
		
		
	}

}
