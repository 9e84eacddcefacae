using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the gold earned in the game, set by Game_end.
/// </summary>
public class Final_Gold_ : MonoBehaviour {

	public static int Final_Gold_Text;
	
	Text text;

	void Awake()
	{
		text = GameObject.Find("Final_Gold").GetComponent<Text>();
	}

	void Update()
	{
		text.text = Final_Gold_Text.ToString("N0");
	}
}
