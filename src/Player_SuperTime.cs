/*
 * Plays a click sound and sets Super_Action, which is reset to false whenever this object starts.
 */
using UnityEngine;

public class Player_SuperTime : MonoBehaviour {

	public static bool Super_Action;

	public AudioClip Button_Sound;
	
	void Start ()
	{
		Super_Action = false;
	}
		
	public void ChangeToScene()
	{
		audio.PlayOneShot(Button_Sound);
		
		Super_Action = true;
		
	}
}
