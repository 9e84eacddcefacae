using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class Main_Achieve_Check : MonoBehaviour {
	public AudioClip Button_Sound;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	public void ChangeToScene () 
	{
		audio.PlayOneShot (Button_Sound);
		// Opens the platform achievements UI.
		Social.ShowAchievementsUI();
	}
}
