/*
 * Records seconds since the level loaded and shows them with one decimal place.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeCheck : MonoBehaviour {

	public static float timePrev;
	
	Text text;


	void Awake()
	{
		text = GameObject.Find("TimeCheck").GetComponent<Text>();
	}
	
	void Update()
	{
		// Game_end copies this value as the final time.
		timePrev = Time.timeSinceLevelLoad;

		text.text = timePrev.ToString("N1");

	}
}
