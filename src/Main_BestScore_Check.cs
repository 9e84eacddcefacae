/*
 * Shows the best score in the "BestScore_Check" text. Awake loads the saved value, and each frame
 * a higher Final_Score_.Final_Score_Text is saved to PlayerPrefs, reported to the leaderboard and
 * shown with thousands separators (N0).
 */
using UnityEngine;
using UnityEngine.UI;

public class Main_BestScore_Check : MonoBehaviour {
	
	int Best_Score_Recent;
	int Best_Score;
	
	private Text text;
	
	void Awake ()
	{
		text = GameObject.Find("BestScore_Check").GetComponent<Text>();
		Best_Score = PlayerPrefs.GetInt("Player Score_TureValue");
	}
	
	// Update is called once per frame
	void Update () 
	{
		Best_Score_Recent = Final_Score_.Final_Score_Text;
		
		if(Best_Score < Best_Score_Recent)
		{
			Best_Score = Best_Score_Recent;
			PlayerPrefs.SetInt("Player Score_TureValue", Best_Score);
			Social.ReportScore (Best_Score, "LEADERBOARD_ID_PLACEHOLDER", (bool success) => {
			});
		}
		
		text.text = Best_Score.ToString("N0");
	}
}
