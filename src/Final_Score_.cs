using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the final score set by Game_end.
/// </summary>
public class Final_Score_ : MonoBehaviour {

	public static int Final_Score_Text;
	
	Text text;

	void Awake()
	{
		text = GameObject.Find("Final_Score").GetComponent<Text>();
	}

	void Update()
	{
		text.text = Final_Score_Text.ToString("N0");
	}
}
