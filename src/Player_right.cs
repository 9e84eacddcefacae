/*
 * Fires the right attack while the player steers right, and sets this part's sprite at start.
 * Start picks one of six sprites from Main_RightAttack_Level.RightAttack_Level in bands of ten.
 * Update reads direction the same way Player_S does and spawns PrefabAttack_Right_1 with a sound
 * at most once per spawnRate seconds.
 */
using UnityEngine;

public class Player_right : MonoBehaviour {
	public GameObject PrefabAttack_Right_1;
	private float nextTime;
	private float halfWidth;
	
	public Sprite right_Level_1;
	public Sprite right_Level_2;
	public Sprite right_Level_3;
	public Sprite right_Level_4;
	public Sprite right_Level_5;
	public Sprite right_Level_6;
	
	public float spawnRate = 0.1f;
	public AudioClip Player_RightSkill;
	
	// Use this for initialization
	void Start () 
	{
		nextTime = Time.timeSinceLevelLoad;
		halfWidth = Screen.width * 0.5f;
		// The bands are 0–10, 11–20, ..., 51–60, and a level outside 0–60 leaves the sprite
		// unchanged. The sprite goes to the object found by the name "Player_right".
		if(Main_RightAttack_Level.RightAttack_Level >= 0 && Main_RightAttack_Level.RightAttack_Level<=10)
		{
			GameObject.Find("Player_right").GetComponent<SpriteRenderer>().sprite = right_Level_1;
		}
		if(Main_RightAttack_Level.RightAttack_Level > 10 && Main_RightAttack_Level.RightAttack_Level<=20)
		{
			GameObject.Find("Player_right").GetComponent<SpriteRenderer>().sprite = right_Level_2;
		}
		if(Main_RightAttack_Level.RightAttack_Level > 20 && Main_RightAttack_Level.RightAttack_Level<=30)
		{
			GameObject.Find("Player_right").GetComponent<SpriteRenderer>().sprite = right_Level_3;
		}
		if(Main_RightAttack_Level.RightAttack_Level > 30 && Main_RightAttack_Level.RightAttack_Level<=40)
		{
			GameObject.Find("Player_right").GetComponent<SpriteRenderer>().sprite = right_Level_4;
		}
		if(Main_RightAttack_Level.RightAttack_Level > 40 && Main_RightAttack_Level.RightAttack_Level<=50)
		{
			GameObject.Find("Player_right").GetComponent<SpriteRenderer>().sprite = right_Level_5;
		}
		if(Main_RightAttack_Level.RightAttack_Level > 50 && Main_RightAttack_Level.RightAttack_Level<=60)
		{
			GameObject.Find("Player_right").GetComponent<SpriteRenderer>().sprite = right_Level_6;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		float h = Input.GetAxis ("Horizontal"); //0 : none, 1 : right, -1 : left
		
		
		if(Input.touchCount > 0 && (Input.GetTouch (0).phase == TouchPhase.Moved || Input.GetTouch (0).phase == TouchPhase.Stationary || Input.GetTouch (0).phase == TouchPhase.Began))
		{
			Vector3 wp = Input.GetTouch (0).position;
			if(wp.x < halfWidth )
			{
				h = -1.0f;
			}
			if(wp.x > halfWidth )
			{
				h = 1.0f;
			}
		}
		
		
		// The timer advances on every tick whether or not there is input, so a press fires at the
		// next 0.1 s tick. Only h exactly 1 fires, so keyboard axis smoothing delays the first
		// shot until the axis reaches 1.
		if (nextTime < Time.timeSinceLevelLoad)
		{
			nextTime = Time.timeSinceLevelLoad + spawnRate;
			
			if(h == 1.0f)
			{
				Right_1();
				audio.PlayOneShot (Player_RightSkill);
			}
		}
	}
	
	void Right_1()
	{
		Instantiate(PrefabAttack_Right_1, transform.position, transform.rotation);
	}
}
