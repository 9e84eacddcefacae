/*
 * Moves the player around the origin and handles its hits. Each Update takes a direction from the
 * Horizontal axis or from the half of the screen the first touch is on. It rotates the player
 * around Vector3.zero by an amount scaled by a stepped acceleration and an oscillating speed.
 * OnTriggerEnter chooses an effect from the other object's tag: damage or healing, an explosion,
 * and a timed status flag. Update turns that flag into a tint on the four part objects and clears
 * it when its time runs out. Health, Health_END, Super_gauge and Player_x/Player_y are static, so
 * every instance and other scripts share them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_S : MonoBehaviour 
{
	private float halfWidth;
	public float speed = 70.0f;
	/// <summary>
	/// Subtracted from speed each frame. Starting at -1, it raises speed from 70 by 1 per frame to
	/// 81. At the bounds it flips to 10 and then -10, so speed swings 81, 71, ..., 1, 11, ..., 81
	/// while moving.
	/// </summary>
	private float speed_action = -1.0f;

	public float phase;

	public Scrollbar HeathBar;
	/// <summary>
	/// Start loads it from PlayerPrefs, and HeathBar shows it as a fraction of 100.
	/// </summary>
	public static float Health;
	/// <summary>
	/// Set to true in Update when Health drops below 0; this class never sets it back to false.
	/// </summary>
	public static bool Health_END = false;
	public float Damage_Weapon1 = 13.0f;
	public float Damage_Weapon2 = 13.0f;
	public float Damage_Weapon3 = 13.0f;
	public float Damage_Weapon4 = 15.0f;
	public float Damage_Weapon5 = 3.0f;
	public float Damage_Weapon6 = 5.0f;
	public float Damage_Weapon7 = 8.0f;
	public float Damage_Weapon8 = 15.0f;
	public float Damage_Weapon9 = 12.0f;
	public float Damage_Weapon10 = 12.0f;
	public float Damage_Weapon11 = 10.0f;
	/// <summary>
	/// Negative, so passing it to Damage adds 30 health.
	/// </summary>
	public float healthPotion = -30.0f;

	public GameObject Player;

	public GameObject Explosion_base;
	public GameObject Explosion_2;
	public GameObject Explosion_5;
	/// <summary>
	/// Set to 1 or -1 at the end of Update by which side of the origin the player's y is on. It
	/// keeps its last value when y is exactly 0 and is 0 before the first Update. The Exp_ methods
	/// scale their offsets by it.
	/// </summary>
	int Explosion_Position_y;

	public GameObject Player_up;
	public GameObject Player_down;
	public GameObject Player_left;
	public GameObject Player_right;

	public AudioClip Super_Attack;
	public AudioClip Player_Imapct;
	public AudioClip Player_Die;
	public AudioClip Player_Recovery;

	/// <summary>
	/// Rotation multiplier. It starts at 1, goes back to 0.5 on no input, release or reversal, and
	/// rises by plus_accel every accelRate seconds while moving, up to 1.4.
	/// </summary>
	float init_accel = 1.0f;
	float plus_accel = 0.1f;
	float accelRate = 0.05f;
	float nextTime = 0.0f;
	/// <summary>
	/// Latched when h reaches 1 or -1; both set means the direction has reversed since the last
	/// reset.
	/// </summary>
	bool dir_up = false;
	bool dir_down = false;

	/// <summary>
	/// Each status keeps its start time from Time.timeSinceLevelLoad at the hit, and Update clears
	/// it once more than its duration has passed.
	/// </summary>
	bool Impact;
	float timeImpact = 0.2f;
	float timeImpactStart;
	bool Slow = false;
	float timeSlow = 1.0f;
	float timeSlowStart;
	bool Stun = false;
	float timeStun = 1.5f;
	float timeStunStart;
	bool Potion = false;
	float timePotion = 1.0f;
	float timePotionStart;

	/// <summary>
	/// Gains 2 per frame of full input at time scale 1; at 400 Update fires the super attack and
	/// resets it to 0.
	/// </summary>
	public static int Super_gauge;

	public GameObject PrefabAttack_Super;

	public static float Player_x;
	public static float Player_y;

	/// <summary>
	/// Maps 0–255 channels to Unity's 0–1 range, and the Vector4 converts to a Color when assigned.
	/// Example: 34 becomes about 0.133.
	/// </summary>
	public Vector4 hexColor(float r, float g, float b, float a)
	{
		return new Vector4(r/255.0f, g/255.0f, b/255.0f , a/255.0f);
	}

	/// <summary>
	/// The other object's tag chooses one block. Every block except Pattern_4 destroys the other
	/// object, and Pattern_12 heals instead of damaging.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Pattern_1")
		{
			Destroy(other.gameObject);
			Damage(Damage_Weapon1);
			Main_Vibration_on_off.Vib_onoff();
			audio.PlayOneShot(Player_Imapct);
			Impact = true;
			timeImpactStart = Time.timeSinceLevelLoad;
		}

		if (other.tag == "Pattern_2")
		{
			Destroy(other.gameObject);
			Exp_2();
			Damage(Damage_Weapon2);
			Main_Vibration_on_off.Vib_onoff();
			audio.PlayOneShot(Player_Imapct);
			Stun = true;
			timeStunStart = Time.timeSinceLevelLoad;
		}

		if (other.tag == "Pattern_3")
		{
			Destroy(other.gameObject);
			Exp_base();
			Damage(Damage_Weapon3);
			Main_Vibration_on_off.Vib_onoff();
			audio.PlayOneShot(Player_Imapct);
			Impact = true;
			timeImpactStart = Time.timeSinceLevelLoad;
		}

		if (other.tag == "Pattern_4")
		{
			Exp_base();
			Damage(Damage_Weapon4);
			Main_Vibration_on_off.Vib_onoff();
			audio.PlayOneShot(Player_Imapct);
			Impact = true;
			timeImpactStart = Time.timeSinceLevelLoad;
		}

		if (other.tag == "Pattern_5")
		{
			Destroy(other.gameObject);
			Exp_5();
			Damage(Damage_Weapon5);
			Main_Vibration_on_off.Vib_onoff();
			audio.PlayOneShot(Player_Imapct);
			Slow = true;
			timeSlowStart = Time.timeSinceLevelLoad;
		}

		if (other.tag == "Pattern_6")
		{
			Destroy(other.gameObject);
			Exp_base();
			Damage(Damage_Weapon6);
			Main_Vibration_on_off.Vib_onoff();
			audio.PlayOneShot(Player_Imapct);
			Impact = true;
			timeImpactStart = Time.timeSinceLevelLoad;
		}

		if (other.tag == "Pattern_7")
		{
			Destroy(other.gameObject);
			Damage(Damage_Weapon7);
			Main_Vibration_on_off.Vib_onoff();
			audio.PlayOneShot(Player_Imapct);
			Impact = true;
			timeImpactStart = Time.timeSinceLevelLoad;
		}

		if (other.tag == "Pattern_8")
		{
			Destroy(other.gameObject);
			Exp_base();
			Damage(Damage_Weapon8);
			Main_Vibration_on_off.Vib_onoff();
			audio.PlayOneShot(Player_Imapct);
			Impact = true;
			timeImpactStart = Time.timeSinceLevelLoad;
		}

		if (other.tag == "Pattern_9")
		{
			Destroy(other.gameObject);
			Exp_base();
			Damage(Damage_Weapon9);
			Main_Vibration_on_off.Vib_onoff();
			audio.PlayOneShot(Player_Imapct);
			Impact = true;
			timeImpactStart = Time.timeSinceLevelLoad;
		}

		if (other.tag == "Pattern_10")
		{
			Destroy(other.gameObject);
			Exp_base();
			Damage(Damage_Weapon10);
			Main_Vibration_on_off.Vib_onoff();
			audio.PlayOneShot(Player_Imapct);
			Impact = true;
			timeImpactStart = Time.timeSinceLevelLoad;
		}

		if (other.tag == "Pattern_11")
		{
			Destroy(other.gameObject);
			Exp_base();
			Damage(Damage_Weapon11);
			Main_Vibration_on_off.Vib_onoff();
			audio.PlayOneShot(Player_Imapct);
			Impact = true;
			timeImpactStart = Time.timeSinceLevelLoad;
		}

		if (other.tag == "Pattern_12")
		{
			Destroy(other.gameObject);
			Damage(healthPotion);
			Main_Vibration_on_off.Vib_onoff();
			audio.PlayOneShot(Player_Recovery);
			Potion = true;
			timePotionStart = Time.timeSinceLevelLoad;
		}
	}

	/// <summary>
	/// Subtracts without clamping; Update clamps Health at 100 and handles values below 0 on the
	/// next frame. Example: 100 - 13 = 87 gives a bar size of 0.87.
	/// </summary>
	public void Damage (float value)
	{
		Health -= value;
		HeathBar.size = Health / 100;
	}

	// Use this for initialization
	void Start () 
	{
		halfWidth = Screen.width * 0.5f;
		Slow = false;
		Stun = false;
		Potion = false;
		renderer.material.SetColor("_Color", Color.white);
		// Read as an int, defaulting to 100 when the key is absent.
		Health = PlayerPrefs.GetInt("Player_S Plyer_health", 100);
		Super_gauge = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		float h = Input.GetAxis ("Horizontal"); //0 : none, 1 : right, -1 : left

		// A touch that has begun, moved or stayed still overrides the axis with a full -1 or 1. A
		// touch exactly on the middle leaves h at the axis value.
		if(Input.touchCount > 0)
		{
			if(Input.GetTouch (0).phase == TouchPhase.Moved || Input.GetTouch (0).phase == TouchPhase.Stationary || Input.GetTouch (0).phase == TouchPhase.Began)
			{
			Vector3 wp = Input.GetTouch (0).position;
			// A touch on the left half of the screen turns left, on the right half right.
			if(wp.x < halfWidth )
				{
					h = -1.0f;
				}
				if(wp.x > halfWidth )
				{
					h = 1.0f;
				}
			}		
			else // for safe use
			{
				// GetTouch(1) is only valid with at least two touches, so it is read only then.
				if(Input.GetTouch (0).phase == TouchPhase.Ended || Input.touchCount > 1 && (Input.GetTouch (1).phase == TouchPhase.Ended || Input.GetTouch (1).phase == TouchPhase.Began))
				{
				// Lifting the finger, or a second touch starting or ending, drops acceleration to
				// its minimum.
				init_accel = 0.5f;
				}
			}
		}

		// Acceleration steps every 0.05 s, not every frame, so the ramp does not depend on frame
		// rate. From 0.5 it gains 0.1 per step and reaches the 1.4 cap after 9 steps, about 0.45
		// s.
		if (nextTime < Time.timeSinceLevelLoad)
		{
			if(h != 0)
			{
				init_accel += plus_accel;
				if(init_accel > 1.4f)
				{
					init_accel = 1.4f;
				}
			}
			nextTime = Time.timeSinceLevelLoad + accelRate;
		}

		if(h == 0)
		{
			init_accel = 0.5f;
		}

		if(h == 1)
		{
			dir_up = true;
		}

		if(h == -1)
		{
			dir_down = true;
		}

		// Catches a reversal that never passes through h = 0, such as a touch sliding across the
		// middle, and restarts the ramp.
		if(dir_up && dir_down)
		{
			init_accel = 0.5f;

			dir_down = false;
			dir_up = false;
		}

		speed -= speed_action;

		// Standing still resets speed to 70 but keeps speed_action, so the next swing continues in
		// its last direction.
		if(h == 0)
		{
			speed = 70.0f;
		}

		if(speed > 80)
		{
			speed_action = 10.0f;
		}
		if(speed < 10)
		{
			speed_action = -10.0f;
		}

		if(Health > 100)
		{
			Health = 100;
		}

		// Setting Health to 0.1 stops this branch and its sound from repeating on the next frame
		// unless more damage arrives.
		if(Health < 0)
		{
			audio.PlayOneShot(Player_Die);
			Health_END = true;
			Health = 0.1f;
		}

		// Only full input (exactly 1 or -1) at time scale 1 fills the gauge; 400 / 2 means 200
		// such frames per super attack.
		if(Time.timeScale == 1.0f)
		{
			if (h == 1 || h == -1)
			{
				Super_gauge += 2;
			}
		}

		if(Super_gauge >= 400)
		{
			Super_1();
			audio.PlayOneShot(Super_Attack);
			Super_gauge = 0;
		}

		// Tints are applied in the order Impact, Slow, Stun, Potion, so the later active status
		// shows. Slow and Stun scale h after the gauge and acceleration logic, so that logic sees
		// the unscaled input.
		if(Impact)
		{
			Player_up.renderer.material.color = hexColor(34.0f,34.0f,34.0f,200.0f);
			Player_down.renderer.material.color = hexColor(34.0f,34.0f,34.0f,200.0f);
			Player_left.renderer.material.color = hexColor(34.0f,34.0f,34.0f,200.0f);
			Player_right.renderer.material.color = hexColor(34.0f,34.0f,34.0f,200.0f);
		}

		if(Slow)
		{
			h = h * 0.3f;
			Player_up.renderer.material.color = hexColor(138.0f,188.0f,216.0f,253.0f);
			Player_down.renderer.material.color = hexColor(138.0f,188.0f,216.0f,253.0f);
			Player_left.renderer.material.color = hexColor(138.0f,188.0f,216.0f,253.0f);
			Player_right.renderer.material.color = hexColor(138.0f,188.0f,216.0f,253.0f);
		}
		if(Stun)
		{
			h = h * 0.0f;
			Player_up.renderer.material.color = hexColor(180.0f,126.0f,0.0f,253.0f);
			Player_down.renderer.material.color = hexColor(180.0f,126.0f,0.0f,253.0f);
			Player_left.renderer.material.color = hexColor(180.0f,126.0f,0.0f,253.0f);
			Player_right.renderer.material.color = hexColor(180.0f,126.0f,0.0f,253.0f);
		}

		if(Potion)
		{
			Player_up.renderer.material.color = hexColor(246.0f,76.0f,76.0f,253.0f);
			Player_down.renderer.material.color = hexColor(246.0f,76.0f,76.0f,253.0f);
			Player_left.renderer.material.color = hexColor(246.0f,76.0f,76.0f,253.0f);
			Player_right.renderer.material.color = hexColor(246.0f,76.0f,76.0f,253.0f);
		}

		// Turns by init_accel * h * speed * deltaTime degrees, e.g. 1.4 * 1 * 70 * 0.0167 ≈ 1.6
		// degrees at 60 fps; the sign of h sets the direction.
		transform.RotateAround (Vector3.zero, -Vector3.forward, init_accel * h * speed * Time.deltaTime);

		// Each expiry whitens all four parts, even while another status is still active; that
		// status re-tints them in its block on the next frame.
		if(Slow && (Time.timeSinceLevelLoad - timeSlowStart) > timeSlow)
		{
			Player_up.renderer.material.SetColor("_Color", Color.white);
			Player_down.renderer.material.SetColor("_Color", Color.white);
			Player_left.renderer.material.SetColor("_Color", Color.white);
			Player_right.renderer.material.SetColor("_Color", Color.white);
			Slow = false;
		}
		if(Impact && (Time.timeSinceLevelLoad - timeImpactStart) > timeImpact)
		{
			Player_up.renderer.material.SetColor("_Color", Color.white);
			Player_down.renderer.material.SetColor("_Color", Color.white);
			Player_left.renderer.material.SetColor("_Color", Color.white);
			Player_right.renderer.material.SetColor("_Color", Color.white);
			Impact = false;
		}
		if(Stun && (Time.timeSinceLevelLoad - timeStunStart) > timeStun)
		{
			Player_up.renderer.material.SetColor("_Color", Color.white);
			Player_down.renderer.material.SetColor("_Color", Color.white);
			Player_left.renderer.material.SetColor("_Color", Color.white);
			Player_right.renderer.material.SetColor("_Color", Color.white);
			Stun = false;
		}

		if(Potion && (Time.timeSinceLevelLoad - timePotionStart) > timePotion)
		{
			Player_up.renderer.material.SetColor("_Color", Color.white);
			Player_down.renderer.material.SetColor("_Color", Color.white);
			Player_left.renderer.material.SetColor("_Color", Color.white);
			Player_right.renderer.material.SetColor("_Color", Color.white);
			Potion = false;
		}

		Player_x = transform.position.x;
		Player_y = transform.position.y;

		if(Player_y > 0)
		{
			Explosion_Position_y = 1;
		}

		if(Player_y < 0)
		{
			Explosion_Position_y = -1;
		}
	}

	void Super_1()
	{
		Instantiate(PrefabAttack_Super, transform.position, transform.rotation);
	}

	void Exp_base()
	{
		// Pushes the explosion 0.18 on x and 0.34 on y toward the player's side of the origin, at
		// z -0.2.
		Vector3 position = new Vector3(Player.transform.position.x + 0.18f * Explosion_Position_y, Player.transform.position.y + 0.34f * Explosion_Position_y, -0.2f);
		Instantiate(Explosion_base, position, transform.rotation);
	}

	void Exp_2()
	{
		Vector3 position = new Vector3(Player.transform.position.x, Player.transform.position.y + 0.4f * Explosion_Position_y, -0.2f);
		Instantiate(Explosion_2, position, transform.rotation);
	}

	void Exp_5()
	{
		// Unlike the other explosions, this y offset points back toward the origin, and z is 0.1.
		Vector3 position = new Vector3(Player.transform.position.x, Player.transform.position.y - 0.3f * Explosion_Position_y, 0.1f);
		Instantiate(Explosion_5, position, transform.rotation);
	}
}
