/*
 * Reports play-count achievements from the static Game_PlayTime_Check at exactly 10, at exactly
 * 100, and at 1000 or more. Each report repeats every frame while its condition holds.
 */
using UnityEngine;

public class Reader_Board : MonoBehaviour {

	public static int Game_PlayTime_Check;

	void Start () {
	
	}

	void Update () {

		if (Game_PlayTime_Check == 10) {
			Social.ReportProgress ("ACHIEVEMENT_ID_PLAY_10", 100.0f, (bool success) => {});
		}

		if (Game_PlayTime_Check == 100) {
			Social.ReportProgress ("ACHIEVEMENT_ID_PLAY_100", 100.0f, (bool success) => {});
		}

		if (Game_PlayTime_Check >= 1000) {
			Social.ReportProgress ("ACHIEVEMENT_ID_PLAY_1000", 100.0f, (bool success) => {});
		}

	}
}
