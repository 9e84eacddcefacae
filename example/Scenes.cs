using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the three scenes: the objects that Unity's scene files would hold, with the
/// game's scripts wired as the editor would wire them. Art and sounds are placeholders.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.AddScene("logo", Logo);
		Engine.AddScene("intro_ver0.1", Title);
		Engine.AddScene("Game_ver0.2", Game);
	}

	static void Logo()
	{
		Add<Logo_Intro>(Make("Logo"));
	}

	static void Title()
	{
		Add<Start_MoveButton>(Make("Start"));
		Label<Main_BestScore_Check>("BestScore_Check", null);
		Add<Main_Achieve_Check>(Make("Achieve"));

		GameObject store = Make("Detail_Store");
		store.SetActive(false);
		Store_button button = Add<Store_button>(Make("Store"));
		button.Detail_Store = store;
		Add<KRW1000_INAPP>(Make("KRW1000", store.transform));
		Add<KRW2000_INAPP>(Make("KRW2000", store.transform));
		Add<KRW5000_INAPP>(Make("KRW5000", store.transform));
		Add<KRW10000_INAPP>(Make("KRW10000", store.transform));
		Add<KRW30000_INAPP>(Make("KRW30000", store.transform));
		Store_False close = Add<Store_False>(Make("Store_Close", store.transform));
		close.Detail_Store = store;
		close.Store_button = button;

		GameObject frame = Make("Main_BackFrame");
		Add<Main_Cancel_Button>(Make("Cancel", frame.transform)).Main_BackFrame = frame;

		GameObject levels = Make("Levels");
		Add<Main_Player_Level>(levels);
		Add<Main_LeftAttack_Level>(levels);
		Add<Main_RightAttack_Level>(levels);
	}

	static void Game()
	{
		Transform prefabs = Make("Prefabs").transform;
		prefabs.gameObject.SetActive(false);
		GameObject weaponExplosion = Prefab<Weapon_Exploson_base>(prefabs).gameObject;
		GameObject bossExplosion = Prefab<Boss_Exploson_base>(prefabs).gameObject;

		Boss_Pattern_1_prefab trail = Prefab<Boss_Pattern_1_prefab>(prefabs, "Pattern_1");
		trail.Explosion_pat_1 = weaponExplosion;
		Boss_Pattern_1 pattern1 = Prefab<Boss_Pattern_1>(prefabs, "Pattern_1");
		pattern1.PrefabWeapon = trail.gameObject;
		pattern1.Explosion_pat_1 = weaponExplosion;
		Boss_Pattern_2 pattern2 = Prefab<Boss_Pattern_2>(prefabs, "Pattern_2");
		pattern2.Explosion_pat_2 = weaponExplosion;
		Boss_Pattern_3 pattern3 = Prefab<Boss_Pattern_3>(prefabs);
		pattern3.PrefabWeapon = Prefab<Boss_Pattern_3_prafab>(prefabs, "Pattern_3").gameObject;
		Boss_Pattern_4 pattern4 = Prefab<Boss_Pattern_4>(prefabs);
		pattern4.PrefabWeapon = Prefab<Boss_Pattern_4_prefab>(prefabs, "Pattern_4", 0.3f).gameObject;
		Boss_Pattern_5 pattern5 = Prefab<Boss_Pattern_5>(prefabs);
		pattern5.PrefabWeapon = Prefab<Boss_Pattern_5_prefab>(prefabs, "Pattern_5").gameObject;
		Boss_Pattern_6 pattern6 = Prefab<Boss_Pattern_6>(prefabs, "Pattern_6");
		Boss_Pattern_7 pattern7 = Prefab<Boss_Pattern_7>(prefabs, "Pattern_7");
		pattern7.Explosion_pat_7 = weaponExplosion;
		Boss_Pattern_8 pattern8 = Prefab<Boss_Pattern_8>(prefabs, "Pattern_8");
		Boss_Pattern_9 pattern9 = Prefab<Boss_Pattern_9>(prefabs, "Pattern_9");
		pattern9.PrefabWeapon = Prefab<Boss_Pattern_9_prefab>(prefabs, "Pattern_9").gameObject;
		Boss_Pattern_10 pattern10 = Prefab<Boss_Pattern_10>(prefabs, "Pattern_10");
		Boss_Pattern_11 pattern11 = Prefab<Boss_Pattern_11>(prefabs);
		pattern11.prefab = Prefab<Boss_Pattern_11_prefab>(prefabs, "Pattern_11", 0.2f).gameObject;
		Boss_Pattern_12 potion = Prefab<Boss_Pattern_12>(prefabs, "Pattern_12", 0.15f);

		Scrollbar playerBar = Make("Player_HealthBar").AddComponent<Scrollbar>();
		Scrollbar bossBar = Make("Boss_HealthBar").AddComponent<Scrollbar>();

		GameObject player = Make("Player", null, 0, 2.5f);
		player.tag = "Player";
		player.AddComponent<Collider>().radius = 0.25f;
		Player_S craft = Add<Player_S>(player);
		craft.Player = player;
		craft.HeathBar = playerBar;
		craft.Explosion_base = Prefab<Player_Explosion_base>(prefabs).gameObject;
		craft.Explosion_2 = Prefab<Player_Explosion_2>(prefabs).gameObject;
		craft.Explosion_5 = Prefab<Player_Explosion_5>(prefabs).gameObject;
		craft.PrefabAttack_Super = Prefab<Attack_super>(prefabs, "Attack_Super", 0.3f).gameObject;
		Add<Player_left>(player).PrefabAttack_Left_1 = Prefab<Attack_left>(prefabs, "Attack_Left").gameObject;
		Add<Player_right>(player).PrefabAttack_Right_1 = Prefab<Attack_right>(prefabs, "Attack_Right").gameObject;
		craft.Player_up = Add<Player_up>(Make("Player_up", player.transform)).gameObject;
		craft.Player_down = Add<Player_down>(Make("Player_down", player.transform)).gameObject;
		craft.Player_left = Make("Player_left", player.transform);
		craft.Player_right = Make("Player_right", player.transform);

		GameObject bossObject = Make("Boss");
		bossObject.AddComponent<Animator>();
		bossObject.AddComponent<Collider>().radius = 0.8f;
		Boss_S boss = Add<Boss_S>(bossObject);
		boss.HealthBar = bossBar;
		boss.Boss_up = Make("Boss_up", bossObject.transform);
		boss.Boss_down = Make("Boss_down", bossObject.transform);
		boss.Boss_left = Make("Boss_left", bossObject.transform);
		boss.Boss_right = Make("Boss_right", bossObject.transform);
		boss.Explosion_Boss_1 = boss.Explosion_Boss_2 = boss.Explosion_Boss_3 = bossExplosion;

		Add<Boss_Pattern_1_Top>(Make("Boss_Pattern_1_Top")).PrefabWeapon = pattern1.gameObject;
		Add<Boss_Pattern_2_Top>(Make("Boss_Pattern_2_Top")).PrefabWeapon = pattern2.gameObject;
		Add<Boss_Pattern_3_Top>(Make("Boss_Pattern_3_Top")).PrefabWeapon = pattern3.gameObject;
		Add<Boss_Pattern_4_Top>(Make("Boss_Pattern_4_Top")).PrefabWeapon = pattern4.gameObject;
		Add<Boss_Pattern_5_Top>(Make("Boss_Pattern_5_Top")).PrefabWeapon = pattern5.gameObject;
		Add<Boss_Pattern_6_Top>(Make("Boss_Pattern_6_Top")).PrefabWeapon = pattern6.gameObject;
		Add<Boss_Pattern_7_Top>(Make("Boss_Pattern_7_Top")).PrefabWeapon = pattern7.gameObject;
		Add<Boss_Pattern_8_Top>(Make("Boss_Pattern_8_Top")).PrefabWeapon = pattern8.gameObject;
		Add<Boss_Pattern_9_Top>(Make("Boss_Pattern_9_Top")).PrefabWeapon = pattern9.gameObject;
		Add<Boss_Pattern_10_Top>(Make("Boss_Pattern_10_Top")).PrefabWeapon = pattern10.gameObject;
		Add<Boss_Pattern_11_Top>(Make("Boss_Pattern_11_Top")).PrefabWeapon = pattern11.gameObject;
		Add<Boss_Pattern_12_Top>(Make("Boss_Pattern_12_Top")).PrefabWeapon12 = potion.gameObject;

		Label<ScoreCheck>("ScoreCheck", null);
		Label<TimeCheck>("TimeCheck", null);
		Label<Super_Text>("Super_Text", null);
		Add<Pause_MoveButton>(Make("Pause"));
		Add<Player_SuperTime>(Make("Super"));
		Add<Reader_Board>(Make("Reader_Board"));

		GameObject end = Make("Game_end");
		Game_end game = Add<Game_end>(end);
		game.Final_UI = Panel("Final_UI", end.transform);
		FinalTexts(game.Final_UI.transform);
		Add<Main_MoveButton>(Make("Main", game.Final_UI.transform));
		Add<Replay_MoveButton>(Make("Replay", game.Final_UI.transform));
		game.Pause_UI = Panel("Pause_UI", end.transform);
		Add<Unpause_MoveButton>(Make("Unpause", game.Pause_UI.transform));
		Add<Main_MoveButton>(Make("Main", game.Pause_UI.transform));
		Add<Replay_MoveButton>(Make("Replay", game.Pause_UI.transform));
		game.NaverEnding_UI = Panel("NaverEnding_UI", end.transform);
		FinalTexts(game.NaverEnding_UI.transform);
		Add<Main_MoveButton>(Make("Main", game.NaverEnding_UI.transform));
	}

	static void FinalTexts(Transform panel)
	{
		Label<Final_Score_>("Final_Score", panel);
		Label<Final_Gold_>("Final_Gold", panel);
		Label<Final_Time_>("Final_Time", panel);
	}

	static GameObject Panel(string name, Transform parent)
	{
		GameObject panel = Make(name, parent);
		panel.SetActive(false);
		return panel;
	}

	/// <summary>An object as the scenes hold them: with a sound source and a sprite.</summary>
	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.position = new Vector3(x, y, 0);
		o.AddComponent<AudioSource>();
		o.AddComponent<SpriteRenderer>();
		return o;
	}

	/// <summary>A prefab template named after its script; a tagged one is a projectile with a trigger.</summary>
	static T Prefab<T>(Transform prefabs, string tag = null, float radius = 0.1f) where T : MonoBehaviour, new()
	{
		GameObject o = Make(typeof(T).Name, prefabs);
		if (tag != null)
		{
			o.tag = tag;
			o.AddComponent<Collider>().radius = radius;
		}
		return Add<T>(o);
	}

	static void Label<T>(string name, Transform parent) where T : MonoBehaviour, new()
	{
		GameObject o = Make(name, parent);
		o.AddComponent<Text>();
		Add<T>(o);
	}

	/// <summary>Adds a script; each of its clip and sprite fields gets a placeholder named after the field.</summary>
	static T Add<T>(GameObject o) where T : MonoBehaviour, new()
	{
		T script = o.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip { name = field.Name });
			if (field.FieldType == typeof(Sprite)) field.SetValue(script, new Sprite { name = field.Name });
		}
		return script;
	}
}
