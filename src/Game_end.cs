/*
 * Runs the game's state changes by polling static flags that the button scripts, Player_S and
 * Boss_S raise. Update checks each flag every frame and calls the matching handler. Each handler
 * clears its own flag so it runs once, except GamePause, which repeats until unpause, main or
 * restart clear Game_Pause. The game-over paths copy score, gold and time into the final-screen
 * statics, count plays in PlayerPrefs, may show a Google Mobile Ads interstitial, and freeze time
 * with timeScale 0.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds;
using System;

public class Game_end : MonoBehaviour {

	public GameObject Final_UI;
	public GameObject Pause_UI;
	public GameObject NaverEnding_UI;
	public GameObject Achievement;

	int Insert_Gold;
	int GameOver_Ad;
	
	private InterstitialAd interstitial;

	private static Action<bool> ad;

	void Start () {
		// Only Android requests an ad here, so every later Show call is also guarded to Android.
		if (Application.platform == RuntimePlatform.Android) { 
			interstitial = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/ANDROID_AD_UNIT_ID"); 
			AdRequest request = new AdRequest.Builder().Build();
			interstitial.LoadAd(request);
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) { 
			interstitial = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/IOS_AD_UNIT_ID"); 
		}
	}

	/// <summary>
	/// Checks run in this order, so when several flags are set in one frame, the later handlers act
	/// after the earlier ones.
	/// </summary>
	void Update () {
		if (Start_MoveButton.Game_Start == true) {
			GameStart();
		}
		if (Player_S.Health_END == true) {
			GameOver();
		}	
		if (Boss_S.Boss_End == true) {
			GameOver2();
		}
		if (Pause_MoveButton.Game_Pause == true) {
			GamePause();
		}
		if (Main_MoveButton.Game_Main == true) {
			GameMain();
		}
		if (Unpause_MoveButton.Game_Unpause == true) {
			GameUnpause();
		}
		if (Replay_MoveButton.Game_Restart == true) {
			GameReStart();
		}
	}

	public void GameStart () {
		Time.timeScale = 1f; 
		
		Boss_S.Health_Score = 0f; 
		
		Final_UI.SetActive(false);
		Pause_UI.SetActive(false);
		
		Player_S.Health_END = false;

		Application.LoadLevel("Game_ver0.2");

		Start_MoveButton.Game_Start = false;
	}

	public void GameOver () {

		// Cleared first so the next frame does not run game over again.
		Player_S.Health_END = false;
		// Adding 0.5 before the cast rounds to nearest: a score of 100.4 gives 100, and gold is
		// 100.4*0.18 = 18.072, giving 18.
		Final_Score_.Final_Score_Text = (int)(ScoreCheck.Health_Score + 0.5f);
		Final_Gold_.Final_Gold_Text = (int)(ScoreCheck.Health_Score*0.18f + 0.5f);
		Final_Time_.Final_Time_Text = TimeCheck.timePrev;
		
		Reader_Board.Game_PlayTime_Check = PlayerPrefs.GetInt("KillBoss Player Time");
		Reader_Board.Game_PlayTime_Check++;
		PlayerPrefs.SetInt("KillBoss Player Time",Reader_Board.Game_PlayTime_Check);
	
		// The counter persists across sessions, so the ad shows on every third game over (3rd,
		// 6th, 9th…), on Android, once loaded.
		GameOver_Ad = PlayerPrefs.GetInt("KillBoss GameOver_AD");
		GameOver_Ad++;
		PlayerPrefs.SetInt("KillBoss GameOver_AD",GameOver_Ad);

		if (GameOver_Ad % 3 == 0 && Application.platform == RuntimePlatform.Android && interstitial.IsLoaded())
		{
			interstitial.Show();
		}

		// Freezing time stops gameplay behind the final screen; the start, main and restart
		// handlers set it back to 1.
		Time.timeScale = 0f;
		
		Final_UI.SetActive(true);
	}

	/// <summary>
	/// Boss-defeat ending: same results as GameOver, plus an achievement report, and an ad on every
	/// call rather than every third.
	/// </summary>
	public void GameOver2 () {

		Final_Score_.Final_Score_Text = (int)(ScoreCheck.Health_Score + 0.5f);
		Final_Gold_.Final_Gold_Text = (int)(ScoreCheck.Health_Score*0.18f + 0.5f);
		Final_Time_.Final_Time_Text = TimeCheck.timePrev;
		
		Social.ReportProgress("ACHIEVEMENT_ID", 100d, success => {
		});

		Reader_Board.Game_PlayTime_Check = PlayerPrefs.GetInt("KillBoss Player Time");
		Reader_Board.Game_PlayTime_Check++;
		PlayerPrefs.SetInt("KillBoss Player Time",Reader_Board.Game_PlayTime_Check);

		if (Application.platform == RuntimePlatform.Android && interstitial.IsLoaded())
		{
			interstitial.Show();
		}

		Time.timeScale = 0f;
		
		NaverEnding_UI.SetActive(true);
		
		// Cleared last, after the ending screen is shown, so this path runs once per boss defeat.
		Boss_S.Boss_End = false;

	}

	public void GamePause () {
		Time.timeScale = 0f;
		
		Pause_UI.SetActive(true);
	}

	public void GameMain () {
		
		// Clearing the flag stops Update from pausing again on the next frame.
		Pause_MoveButton.Game_Pause = false;
		Time.timeScale = 1f;
		
		Boss_S.Health_Score = 0f;
		
		Final_UI.SetActive(false);
		Pause_UI.SetActive(false);
		
		Player_S.Health_END = false;
		
		if (Application.platform == RuntimePlatform.Android  && interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		
		// The flag is cleared after the scene load is requested, in the same frame.
		Application.LoadLevel("intro_ver0.1");
		Main_MoveButton.Game_Main = false;
	}

	public void GameUnpause () {
		
		Pause_MoveButton.Game_Pause = false;
		Time.timeScale = 1f;
		Pause_UI.SetActive(false);
		Unpause_MoveButton.Game_Unpause = false;
	}

	public void GameReStart () {

		Pause_MoveButton.Game_Pause = false;
		Time.timeScale = 1f;

		Boss_S.Health_Score = 0f;
		Pause_UI.SetActive(false);

		Application.LoadLevel("Game_ver0.2");
		Replay_MoveButton.Game_Restart = false;
	}
}
