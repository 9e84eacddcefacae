/*
 * Shows the super gauge as a count out of 100, refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Super_Text : MonoBehaviour {

	Text text;
	int Gauge;
	void Awake()
	{
		text = GameObject.Find("Super_Text").GetComponent<Text>();
	}
	
	void Update()
	{
		// Quartered and truncated: a Super_gauge of 250 shows 62/100.
		Gauge = (int)(Player_S.Super_gauge*0.25f) ;
		

		text.text = Gauge.ToString("N0")+"/100";
	}
}
