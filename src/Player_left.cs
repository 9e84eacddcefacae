using UnityEngine;

/// <summary>
/// Fires the left-side attack while left input is held, at most once every spawnRate seconds.
/// </summary>
public class Player_left : MonoBehaviour {

	public GameObject PrefabAttack_Left_1;
	private float nextTime;
	private float halfWidth;
	
	public Sprite left_Level_1;
	public Sprite left_Level_2;
	public Sprite left_Level_3;
	public Sprite left_Level_4;
	public Sprite left_Level_5;
	public Sprite left_Level_6;
	
	public float spawnRate = 0.1f;
	public AudioClip Player_LeftSkill;
	
	// Use this for initialization
	void Start () 
	{
		nextTime = Time.timeSinceLevelLoad;
		halfWidth = Screen.width * 0.5f;
		// Selects the sprite in bands of ten levels, with level 0 included in the first band.
		if(Main_LeftAttack_Level.LeftAttack_Level >= 0 && Main_LeftAttack_Level.LeftAttack_Level<=10)
		{
			GameObject.Find("Player_left").GetComponent<SpriteRenderer>().sprite = left_Level_1;
		}
		if(Main_LeftAttack_Level.LeftAttack_Level > 10 && Main_LeftAttack_Level.LeftAttack_Level<=20)
		{
			GameObject.Find("Player_left").GetComponent<SpriteRenderer>().sprite = left_Level_2;
		}
		if(Main_LeftAttack_Level.LeftAttack_Level > 20 && Main_LeftAttack_Level.LeftAttack_Level<=30)
		{
			GameObject.Find("Player_left").GetComponent<SpriteRenderer>().sprite = left_Level_3;
		}
		if(Main_LeftAttack_Level.LeftAttack_Level > 30 && Main_LeftAttack_Level.LeftAttack_Level<=40)
		{
			GameObject.Find("Player_left").GetComponent<SpriteRenderer>().sprite = left_Level_4;
		}
		if(Main_LeftAttack_Level.LeftAttack_Level > 40 && Main_LeftAttack_Level.LeftAttack_Level<=50)
		{
			GameObject.Find("Player_left").GetComponent<SpriteRenderer>().sprite = left_Level_5;
		}
		if(Main_LeftAttack_Level.LeftAttack_Level > 50 && Main_LeftAttack_Level.LeftAttack_Level<=60)
		{
			GameObject.Find("Player_left").GetComponent<SpriteRenderer>().sprite = left_Level_6;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		float h = Input.GetAxis ("Horizontal"); //0 : none, 1 : right, -1 : left

		
		// Touch splits the screen at half its width, the same rule Player_S uses, so both scripts
		// agree on the direction.
		if(Input.touchCount > 0 && (Input.GetTouch (0).phase == TouchPhase.Moved || Input.GetTouch (0).phase == TouchPhase.Stationary || Input.GetTouch (0).phase == TouchPhase.Began))
		{
			Vector3 wp = Input.GetTouch (0).position;
			if(wp.x < halfWidth )
			{
				h = -1.0f;
			}
			else if(wp.x > halfWidth )
			{
				h = 1.0f;
			}
		}
		
		
		// The timer advances even when no shot fires, so the first shot after pressing can wait up
		// to one spawnRate.
		if (nextTime < Time.timeSinceLevelLoad)
		{
			nextTime = Time.timeSinceLevelLoad + spawnRate;
			
			if(h == -1.0f)
			{
				Left_1();
				audio.PlayOneShot (Player_LeftSkill);
			}
		}
	}
	
	void Left_1()
	{
		Instantiate(PrefabAttack_Left_1, transform.position, transform.rotation);
	}
}
