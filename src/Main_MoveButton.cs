/*
 * Plays a click sound, restores normal time and raises Game_Main, which Game_end polls to return
 * to the intro scene.
 */
using UnityEngine;

public class Main_MoveButton : MonoBehaviour {

	public static bool Game_Main;
	
	public AudioClip Button_Sound;
	
	void Start ()
	{
		Game_Main = false;
	}
	
	void Update () {
		
	}
	
	public void ChangeToScene()
	{
		audio.PlayOneShot(Button_Sound);

		Time.timeScale = 1f;

		Game_Main = true;

	}
}
