/*
 * Computes the running score each frame and shows it rounded to a whole number.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreCheck : MonoBehaviour {

	public static float Health_Score;

	Text text;
	void Awake()
	{
		text = GameObject.Find("ScoreCheck").GetComponent<Text>();
	}

	void Update()
	{
		// Example: a boss value of 1000 after 10 seconds gives (30 + 10) * 2 = 80.
		Health_Score = (Boss_S.Health_Score*0.03f+Time.timeSinceLevelLoad) * 2f;
		text.text = Health_Score.ToString("N0");
	}
}
