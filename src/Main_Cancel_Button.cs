/*
 * Hides Main_BackFrame and sets Time.timeScale back to 1 when Escape is pressed or ChangeToScene
 * runs, which also plays the button sound.
 */
using UnityEngine;

public class Main_Cancel_Button : MonoBehaviour {

	public GameObject Main_BackFrame;
	public AudioClip Button_Sound;
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Escape)==true)
		{
			Time.timeScale = 1.0f;
			Main_BackFrame.SetActive(false);
		}
	}
	
	public void ChangeToScene () 
	{
		audio.PlayOneShot (Button_Sound);
		Time.timeScale = 1.0f;
		Main_BackFrame.SetActive(false);
	}
}
