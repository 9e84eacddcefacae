/*
 * Shows the final time that Game_end stores at game end, with one decimal place, refreshed every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Final_Time_ : MonoBehaviour {

	public static float Final_Time_Text;
	
	Text text;

	void Awake()
	{
		text = GameObject.Find("Final_Time").GetComponent<Text>();
	}

	void Update()
	{
		text.text = Final_Time_Text.ToString("N1");
	}
}
