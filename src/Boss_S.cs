/*
 * Runs the boss fight. Projectile triggers subtract health and flash the four parts. While
 * Boss_Super_Time is set, Update pins the boss at the origin and, each frame, rolls the static
 * ran_ values for the level that current health selects, with a 5-second pause and an achievement
 * report between levels. Update also turns flags set by the Boss_Pattern_N_Top classes into
 * Animator bools, clamps health and raises Boss_End. Start resets the statics because static
 * fields keep their values across scene loads.
 */
using UnityEngine;

public class Boss_S : MonoBehaviour {
	public Animator ani;
	public GameObject Boss_up;
	public GameObject Boss_down;
	public GameObject Boss_left;
	public GameObject Boss_right;

	public AudioClip Boss_Die;

	public static bool Boss_Super_Time;

	public float Boss_Health_Check;

	public static int Damage_super = 500;         

	public static int ran_LV1;
	public static int ran_type_LV1;

	public static int ran_LV2;
	public static int ran_LV2_2;
	public static int ran_type_LV2;
	public static int ran_type_LV2_2;

	public static int ran_LV3;
	public static int ran_LV3_2;
	public static int ran_LV3_3;
	public static int ran_type_LV3;
	public static int ran_type_LV3_2;
	public static int ran_type_LV3_3;

	private float ran_LV1_Time = 0;
	private float ran_LV2_Time = 0;

	private bool ran_LV1_bool = true;
	private bool ran_LV2_bool = true;
	private bool ran_LV1_bool_Time = true;
	private bool ran_LV2_bool_Time = true;

	public GameObject Explosion_Boss_1;
	public GameObject Explosion_Boss_2;
	public GameObject Explosion_Boss_3;
	public float Health = 100000;
	private float timeAttack = 0.03f;

	public static int Damage_left;
	public static int Damage_right;
	
	public UnityEngine.UI.Scrollbar HealthBar;
	public static float Health_Score;

	public static bool Boss_End;

	private bool Attack;
	private float timeAttackStart;

	/// <summary>
	/// Scales 0–255 channels to 0–1. For example, (66, 138, 223, 192) gives about (0.259, 0.541,
	/// 0.875, 0.753), and where it is assigned, the Vector4 converts implicitly to Color.
	/// </summary>
	public Vector4 hexColor(float r, float g, float b, float a) 
	{
		return new Vector4( r/255, g/255, b/255, a/255 );
	}

	/// <summary>
	/// All three tags run the same steps with their own damage: destroy the projectile, spawn one
	/// random explosion, apply the damage, then restart the flash clock that Update reads.
	/// </summary>
	void OnTriggerEnter(Collider other) 
	{
		if(other.tag == "Attack_Left") 
		{
			Destroy(other.gameObject);
			Exp_Ran();
			Damage(Damage_left);

			Attack = true;
			timeAttackStart = Time.timeSinceLevelLoad;
		}
		if(other.tag == "Attack_Right")
		{
			Destroy(other.gameObject);
			Exp_Ran();
			Damage(Damage_right);

			Attack = true;
			timeAttackStart = Time.timeSinceLevelLoad;					
		}
		if (other.tag == "Attack_Super")
		{
			Destroy(other.gameObject);
			Exp_Ran();
			Damage(Damage_super);
			
			Attack = true;
			timeAttackStart = Time.timeSinceLevelLoad;		
		}
	}

	/// <summary>
	/// The bar shows Health over 100000, so one 100 hit from full health leaves 99900 and a size of
	/// 0.999. Health_Score sums the damage dealt and is not reset in Start.
	/// </summary>
	public void Damage(int value)
	{
		Health -= value;
		Health_Score += value;

		HealthBar.size = Health / 100000;
	}

	void Start() 
	{
		ani = GameObject.Find ("Boss").GetComponent<Animator> ();
		Attack = false;
		Health = 100000;
		// A missing PlayerPrefs key gives 100 damage a shot.
		Damage_left = PlayerPrefs.GetInt ("Boss_S Damage_left", 100);
		Damage_right = PlayerPrefs.GetInt ("Boss_S Damage_right", 100);
		Boss_Super_Time = true;

		// These are zeroed because the while loops in Update treat 0 as "no value chosen yet".
		ran_LV1 = 0;
		ran_LV2 = 0;
		ran_LV2_2 = 0;
		ran_LV3 = 0;
		ran_LV3_2 = 0;
		ran_LV3_3 = 0;

		ran_LV1_bool = true;
		ran_LV2_bool = true;

		ran_LV1_Time = 0;
		ran_LV2_Time = 0;

		ran_LV1_bool_Time = true;
		ran_LV2_bool_Time = true;

		ani.SetBool ("Pattern_1", false);
		ani.SetBool ("Pattern_2", false);
		ani.SetBool ("Pattern_3", false);
		ani.SetBool ("Pattern_4", false);
		ani.SetBool ("Pattern_5", false);
		ani.SetBool ("Pattern_6", false);
		ani.SetBool ("Pattern_8", false);
		ani.SetBool ("Pattern_9", false);
		ani.SetBool ("Pattern_10", false);
		ani.SetBool ("Pattern_11", false);
	}

	void Update() 
	{
		// 10e-6f is 1e-5, so this is health as a fraction of full: 100000 gives 1.0 and 30000
		// gives 0.30.
		Boss_Health_Check = Health * 10e-6f;

		if (Boss_Super_Time)
		{
			transform.position = Vector3.zero;
			transform.rotation = Quaternion.identity;

			// Level 1, health from 80% up to full. ran_LV1 is 1..4 because the upper bound of
			// Random.Range is exclusive, and the type is 1..3. A roll of 2 is replaced by a fresh
			// 1..4 roll, and the old type stays.
			if (Health * 10e-6f < 1.10f && Health * 10e-6f >= 0.80f)
			{
				ran_LV1 = Random.Range (1, 5);

				if (ran_LV1 == 1) 
				{
					ran_type_LV1 = Random.Range (1, 4);
				}
				else if (ran_LV1 == 2)
				{
					ran_LV1 = Random.Range (1, 5);
				}
				else if (ran_LV1 == 3)
				{
					ran_type_LV1 = Random.Range (1, 4);
				}
				else if (ran_LV1 == 4)
				{
					ran_type_LV1 = Random.Range (1, 4);
				}
			}
			
			// First pause, 80% down to 60%. ran_LV1 is cleared every frame. Only the first frame
			// sets a deadline 5 s ahead and reports the achievement; once that deadline passes,
			// level 2 opens.
			if (Health * 10e-6f < 0.80f && Health * 10e-6f >= 0.60f)
			{
				ran_LV1 = 0;

				if(ran_LV1_bool_Time)
				{
					ran_LV1_Time = Time.timeSinceLevelLoad + 5;
					ran_LV1_bool_Time = false;

					Social.ReportProgress("ACHIEVEMENT_ID_BOSS_PHASE_1", 100.0f, (bool success) => {});
				}

				if(ran_LV1_Time < Time.timeSinceLevelLoad)
				{
					ran_LV1_bool = false;  
				}
			}
			
			// Level 2 shares the 60–80% band with the pause, so after those 5 s it runs there too
			// and down to 30%.
			if ( ran_LV1_bool == false && Health * 10e-6f < 0.80f && Health * 10e-6f >= 0.30f)
			{
				ran_LV2 = Random.Range (2, 5);

				if (ran_LV2 == 1) 
				{
					ran_type_LV2 = Random.Range (1, 4);
				}
				else if (ran_LV2 == 2)
				{
					ran_LV2 = Random.Range (1, 5);
				}
				else if (ran_LV2 == 3)
				{
					ran_type_LV2 = Random.Range (1, 4);
				}
				else if (ran_LV2 == 4)
				{
					ran_type_LV2 = Random.Range (1, 4);
				}

				// ran_LV2_2 keeps its value from the last frame and is re-rolled only while it is
				// 0 or equal to ran_LV2. The range 2..4 always holds another value, so the loop
				// ends.
				while (ran_LV2 == ran_LV2_2 || ran_LV2_2 == 0) 
				{
					ran_LV2_2 = Random.Range (2, 5);
				}
				
				if (ran_LV2_2 == 1) 
				{
					ran_type_LV2_2 = Random.Range (1, 4);
				}
				else if (ran_LV2_2 == 2)
				{
					ran_LV2_2 = Random.Range (1, 5);
				}
				else if (ran_LV2_2 == 3)
				{
					ran_type_LV2_2 = Random.Range (1, 4);
				}
				else if (ran_LV2_2 == 4)
				{
					ran_type_LV2_2 = Random.Range (1, 4);
				}
			}
			
			// Second pause, 30% down to 10%, using the same scheme: the level 2 values are
			// cleared, one 5 s deadline is set and one report is sent, and then level 3 opens.
			if (Health * 10e-6f < 0.30f && Health * 10e-6f >= 0.10f)
			{
				ran_LV2 = 0;
				ran_LV2_2 = 0;

				if(ran_LV2_bool_Time)
				{
					ran_LV2_Time = Time.timeSinceLevelLoad + 5;
					ran_LV2_bool_Time = false;

					Social.ReportProgress("ACHIEVEMENT_ID_BOSS_PHASE_2", 100.0f, (bool success) => {});
				}

				if(ran_LV2_Time < Time.timeSinceLevelLoad)
				{
					ran_LV2_bool = false;  
				}

			}
			
			if (ran_LV2_bool == false && Health * 10e-6f < 0.30f && Health * 10e-6f >= 0.00f)
			{
				ran_LV3 = Random.Range (1, 5);
				
				if (ran_LV3 == 1) 
				{
					ran_type_LV3 = Random.Range (1, 4);
				}
				else if (ran_LV3 == 2)
				{
					ran_LV3 = Random.Range (2, 5);
				}
				else if (ran_LV3 == 3)
				{
					ran_type_LV3 = Random.Range (1, 4);
				}
				else if (ran_LV3 == 4)
				{
					ran_type_LV3 = Random.Range (1, 4);
				}
				
				while (ran_LV3 == ran_LV3_2 || ran_LV3_2 == 0) 
				{
					ran_LV3_2 = Random.Range (1, 5);
				}
				
				if (ran_LV3_2 == 1) 
				{
					ran_type_LV3_2 = Random.Range (1, 4);
				}
				else if (ran_LV3_2 == 2)
				{
					ran_LV3_2 = Random.Range (1, 5);
				}
				else if (ran_LV3_2 == 3)
				{
					ran_type_LV3_2 = Random.Range (1, 4);
				}
				else if (ran_LV3_2 == 4)
				{
					ran_type_LV3_2 = Random.Range (1, 4);
				}
				
				// The third slot must differ from both of the other slots. Those two take at most
				// two of the values 1..4, so a free value always remains and the loop ends.
				while (ran_LV3 == ran_LV3_3 || ran_LV3_2 == ran_LV3_3 || ran_LV3_3 == 0) 
				{
					ran_LV3_3 = Random.Range (1, 5);
				}
				
				if (ran_LV3_3 == 1) 
				{
					ran_type_LV3_3 = Random.Range (1, 4);
				}
				else if (ran_LV3_3 == 2)
				{
					ran_LV3_3 = Random.Range (1, 5);
				}
				else if (ran_LV3_3 == 3)
				{
					ran_type_LV3_3 = Random.Range (1, 4);
				}
				else if (ran_LV3_3 == 4)
				{
					ran_type_LV3_3 = Random.Range (1, 4);
				}
			}
		}
		
		// At most one flag is handled per frame, in this order. Any other flag that is set waits
		// for a later frame and is cleared once its Animator bool is set.
		if (Boss_Pattern_1_Top.Ani_Pat1) 
		{
			ani.SetBool ("Pattern_1", true);	
			Boss_Pattern_1_Top.Ani_Pat1 = false;
		}
		else if(Boss_Pattern_2_Top.Ani_Pat2)
		{
			ani.SetBool ("Pattern_2", true);	
			Boss_Pattern_2_Top.Ani_Pat2 = false;
		}
		else if(Boss_Pattern_3_Top.Ani_Pat3)
		{
			ani.SetBool ("Pattern_3", true);	
			Boss_Pattern_3_Top.Ani_Pat3 = false;
		}
		else if(Boss_Pattern_4_Top.Ani_Pat4)
		{
			ani.SetBool ("Pattern_4", true);	
			Boss_Pattern_4_Top.Ani_Pat4 = false;
		}
		else if(Boss_Pattern_5_Top.Ani_Pat5)
		{
			ani.SetBool ("Pattern_5", true);	
			Boss_Pattern_5_Top.Ani_Pat5 = false;
		}
		else if(Boss_Pattern_6_Top.Ani_Pat6)
		{
			ani.SetBool ("Pattern_6", true);	
			Boss_Pattern_6_Top.Ani_Pat6 = false;
		}
		else if(Boss_Pattern_8_Top.Ani_Pat8)
		{
			ani.SetBool ("Pattern_8", true);	
			Boss_Pattern_8_Top.Ani_Pat8 = false;
		}
		else if(Boss_Pattern_9_Top.Ani_Pat9)
		{
			ani.SetBool ("Pattern_9", true);	
			Boss_Pattern_9_Top.Ani_Pat9 = false;
		}
		else if(Boss_Pattern_10_Top.Ani_Pat10)
		{
			ani.SetBool ("Pattern_10", true);	
			Boss_Pattern_10_Top.Ani_Pat10 = false;
		}
		else if(Boss_Pattern_11_Top.Ani_Pat11)
		{
			ani.SetBool ("Pattern_11", true);	
			Boss_Pattern_11_Top.Ani_Pat11 = false;
		}
		

		if (Health > 100000)
		{
			Health = 100000;
		}
		// Because health is clamped to 0, this runs once each time health drops below zero. Health
		// of exactly 0 does not trigger it.
		if (Health < 0)
		{
			Health = 0;
			
			GetComponent<AudioSource>().PlayOneShot(Boss_Die);
			Boss_End = true;
		}
		
		

		// The tint is reapplied every frame until 0.03 s have passed since the latest hit, and
		// then the colour returns to white. Each new hit restarts that clock.
		if(Attack == true)
		{
			Boss_up.GetComponent<Renderer>().material.color = hexColor (66, 138, 223, 192);  
			Boss_down.GetComponent<Renderer>().material.color = hexColor (66, 138, 223, 192);  
			Boss_left.GetComponent<Renderer>().material.color = hexColor (66, 138, 223, 192);  
			Boss_right.GetComponent<Renderer>().material.color = hexColor (66, 138, 223, 192);  


			if(Time.timeSinceLevelLoad - timeAttackStart > timeAttack)
			{
				Boss_up.GetComponent<Renderer>().material.SetColor("_Color", Color.white);
				Boss_down.GetComponent<Renderer>().material.SetColor("_Color", Color.white);
				Boss_left.GetComponent<Renderer>().material.SetColor("_Color", Color.white);
				Boss_right.GetComponent<Renderer>().material.SetColor("_Color", Color.white);
				Attack = false;
			}
		}
	}
	
	/// <summary>
	/// Random.Range(0,3) yields 0, 1 or 2, so each of the three explosions is equally likely. Each
	/// one spawns at its own fixed offset from the boss, at z -0.2.
	/// </summary>
	void Exp_Ran () 
	{
		int ran_Exp= Random.Range (0,3);
		if (ran_Exp == 0) 	
		{
			Exp_1();
		}
		else if(ran_Exp == 1)
		{
			
			Exp_2();
		}
		else if(ran_Exp == 2)
		{
			
			Exp_3();
		}
	}
	
	void Exp_1() 
	{
		Vector3 v3Pos = new Vector3(transform.position.x + 0.41f, transform.position.y + 0.70f, -0.2f);
		Instantiate (Explosion_Boss_1, v3Pos, transform.rotation);
	}
	void Exp_2() 
	{
		Vector3 v3Pos = new Vector3(transform.position.x - 0.618f, transform.position.y + 0.141f, -0.2f);
		Instantiate (Explosion_Boss_2, v3Pos, transform.rotation);
	}
	void Exp_3() 
	{
		Vector3 v3Pos = new Vector3(transform.position.x + 0.664f, transform.position.y - 0.315f, -0.2f);
		Instantiate (Explosion_Boss_3, v3Pos, transform.rotation);
	}
}
