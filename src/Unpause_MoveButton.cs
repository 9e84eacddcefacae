/*
 * Plays a click sound and raises Game_Unpause, which Game_end polls to resume play.
 */
using UnityEngine;

public class Unpause_MoveButton : MonoBehaviour {

	public static bool Game_Unpause;
	
	public AudioClip Button_Sound;
	
	void Start ()
	{
	}
	
	void Update () {
		
	}
	
	
	public void ChangeToScene()
	{
		audio.PlayOneShot(Button_Sound);
		
		Game_Unpause = true;
		
	}
}
