/*
 * Drives the game scene through Play's commands and checks the fight: the craft circling the boss,
 * shots against the boss, the special attack, part sprites from saved levels, the boss's pattern
 * choice in each health phase, and what hazards do to the craft. Each test starts fresh through
 * Play.Game or Play.From, then moves time on with commands or with direct Engine.Frame calls. It
 * reads printed lines, object counts, UI values and static fields. The engine is static and
 * shared, so these tests run one at a time.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FightTests
{
	/// <summary>
	/// Expression-bodied, so each read looks the craft up again in the scene that is loaded then.
	/// </summary>
	static Transform Craft => GameObject.Find("Player").transform;

	static Boss_S Boss => Play.Get<Boss_S>("Boss");

	/// <summary>
	/// Regex.Escape keeps the brackets in lines such as "[sound] ..." from being read as pattern
	/// syntax; three such lines give 3.
	/// </summary>
	static int Times(string printed, string line) => Regex.Matches(printed, Regex.Escape(line)).Count;

	[Fact]
	public void KeysAndTouchTurnTheCraftAroundTheBoss()
	{
		// After half a second of right input the craft lies on a circle of radius 2.5 about the
		// origin, with its up vector pointing outward: at * 0.4 is the unit radial vector when the
		// length of at is 2.5.
		Play.Game("wait 0.1", "right 0.5");
		Vector3 at = Craft.position;
		Assert.True(at.x > 0.3f);
		Assert.InRange(at.magnitude, 2.49f, 2.51f);
		Assert.InRange((Craft.up - at * 0.4f).magnitude, 0f, 0.01f);

		// x = 500 is on the left half of the 1280-wide screen: the craft turns and fires left.
		string printed = Play.Run("touch 500 0.5");
		Assert.True(Craft.position.x < at.x - 0.3f);
		Assert.Contains("[sound] Player_LeftSkill", printed);
		Assert.DoesNotContain("[sound] Player_RightSkill", printed);
	}

	[Fact]
	public void ShotsCostTheBoss100EachTintItAndExplode()
	{
		// One second of left input fires 7 to 10 left shots, so the rate is checked only within
		// that range, and no right shot exists.
		Assert.InRange(Times(Play.Game("left 1"), "[sound] Player_LeftSkill"), 7, 10);
		Assert.Equal(0, Play.Count("Attack_right(Clone)"));

		Play.Run("wait 1");
		float health = Boss.Health;
		Input.horizontal = -1;
		// Frames are stepped one at a time with left held, up to 30, until the boss's health first
		// changes, so the drop that is checked comes from a single hit.
		for (int i = 0; i < 30 && Boss.Health == health; i++) Engine.Frame();
		Input.horizontal = 0;
		Assert.Equal(health - 100, Boss.Health);
		// The bar shows health over 100000: 99900 health gives 0.999.
		Assert.Equal(Boss.Health / 100000, Play.Get<Scrollbar>("Boss_HealthBar").size);
		// Just after the hit the upper part is tinted; 0.1 s later the lower part is back to
		// white.
		Assert.Equal(66 / 255f, GameObject.Find("Boss_up").renderer.material.color.r);
		Assert.True(Play.Count("Boss_Exploson_base(Clone)") > 0);
		Play.Run("wait 0.1");
		Assert.Equal(Color.white, GameObject.Find("Boss_down").renderer.material.color);
	}

	[Fact]
	public void FullGaugeFiresTheSpecialThatClearsShotsAndCosts500()
	{
		Play.Game("left 1", "wait 1", "show");
		Assert.Equal("15/100", Play.Get<Text>("Super_Text").text);

		float health = Boss.Health;
		// A hazard is placed partway toward the centre, and then the gauge is set directly, so
		// within 0.6 s the special fires, removes the hazard from the engine and takes 500 from
		// the boss.
		GameObject hazard = Play.Spawn("Boss_Pattern_4_prefab", Craft.position * 0.6f);
		Player_S.Super_gauge = 400;
		string printed = Play.Run("wait 0.6");

		Assert.Contains("[sound] Super_Attack", printed);
		Assert.DoesNotContain(hazard, Engine.Objects);
		Assert.Equal(health - 500, Boss.Health);
	}

	[Fact]
	public void PartSpritesFollowTheSavedLevels()
	{
		Play.From("intro_ver0.1");
		// The levels are saved after the title has loaded but before Start: player level 5 gives
		// level 2 sprites for up and down, the unset left level gives 1, and right level 25 gives
		// 3.
		PlayerPrefs.SetInt("Main_Player_Level PlayerAttack_Level", 5);
		PlayerPrefs.SetInt("Main_RightAttack_Level RightAttack_Level", 25);
		Play.Run("wait 0.04", "click Start", "wait 0.1");

		Assert.Equal("up_Level_2", Play.Get<SpriteRenderer>("Player_up").sprite.name);
		Assert.Equal("down_Level_2", Play.Get<SpriteRenderer>("Player_down").sprite.name);
		Assert.Equal("left_Level_1", Play.Get<SpriteRenderer>("Player_left").sprite.name);
		Assert.Equal("right_Level_3", Play.Get<SpriteRenderer>("Player_right").sprite.name);
	}

	[Fact]
	public void TheBossFiresThePatternItPicksAndAnimatesIt()
	{
		Play.Game("wait 3");
		string[] started = Play.Get<Animator>("Boss").BoolsOn.ToArray();

		Assert.NotEmpty(started);
		// At least one of the animator's raised bools must match a live clone named "Boss_" + that
		// name + "(Clone)".
		Assert.Contains(started, pattern => Play.Count("Boss_" + pattern + "(Clone)") > 0);
		Assert.False(Boss_S.Boss_Super_Time);
	}

	/// <summary>The boss alone: its pattern scripts stopped, and between patterns on every frame.</summary>
	static void Rolls(float seconds)
	{
		// The ?. operator skips any number whose Top object is not found.
		for (int n = 1; n <= 12; n++) GameObject.Find("Boss_Pattern_" + n + "_Top")?.SetActive(false);
		// Thirty frames are counted per given second (4.8 s is 144 frames), and the flag is set
		// again before every frame so each frame starts with it raised.
		for (int i = 0; i < seconds * 30; i++)
		{
			Boss_S.Boss_Super_Time = true;
			Engine.Frame();
		}
	}

	[Fact]
	public void EachPhasePicksItsSlotsAfterAReportedPause()
	{
		Play.Game();
		Rolls(0.1f);
		Assert.InRange(Boss_S.ran_LV1, 1, 4);

		// At 79000 health the boss enters phase two: within 4.8 s the phase-one achievement is
		// reported exactly once and the earlier slots are cleared, and 0.4 s later both phase-two
		// slots are filled.
		Boss.Health = 79000;
		string printed = Play.Printed(() => Rolls(4.8f));
		Assert.Equal(1, Times(printed, "[achievement] ACHIEVEMENT_ID_BOSS_PHASE_1 100"));
		Assert.Equal(0, Boss_S.ran_LV1 + Boss_S.ran_LV2);
		Rolls(0.4f);
		Assert.NotEqual(0, Boss_S.ran_LV2);
		Assert.NotEqual(0, Boss_S.ran_LV2_2);

		Boss.Health = 29000;
		printed = Play.Printed(() => Rolls(4.8f));
		Assert.Equal(1, Times(printed, "[achievement] ACHIEVEMENT_ID_BOSS_PHASE_2 100"));
		Assert.Equal(0, Boss_S.ran_LV2 + Boss_S.ran_LV2_2 + Boss_S.ran_LV3);
		Rolls(0.4f);
		// The product is nonzero only if all three phase-three slots are filled.
		Assert.NotEqual(0, Boss_S.ran_LV3 * Boss_S.ran_LV3_2 * Boss_S.ran_LV3_3);
	}

	[Fact]
	public void PhaseThreeRerollsItsThirdSlotFromTwo()
	{
		Play.Game("wait 0.04");
		// After 5.5 s at 20000 health the boss is in phase three, and 300 single frames then
		// sample the third slot.
		Boss.Health = 20000;
		Rolls(5.5f);
		int onTwo = 0;
		for (int i = 0; i < 300; i++)
		{
			Rolls(1 / 30f);
			if (Boss_S.ran_LV3_3 == 2) onTwo++;
		}
		// Left on 2, the third slot would stay there on most frames; re-rolled, about one in fifteen.
		Assert.InRange(onTwo, 1, 90);
	}

	[Theory]
	[InlineData(4, "Boss_Pattern_2(Clone)", "Boss_Pattern_1(Clone)")]
	[InlineData(3, "Boss_Pattern_1(Clone)", "Boss_Pattern_2(Clone)")]
	public void PhaseTwoSecondSlotFiresItsOwnPattern(int slot, string fired, string notFired)
	{
		Play.Game("wait 0.04");
		Boss_S.Boss_Super_Time = false;
		Boss_S.ran_LV1 = Boss_S.ran_LV2 = 0;
		// With the flag lowered and the earlier slots cleared, the boss fires from phase two's
		// second slot: slot 4 fires pattern 2 only, and slot 3 fires pattern 1 only.
		Boss_S.ran_LV2_2 = slot;
		Boss_S.ran_type_LV2_2 = 1;
		Play.Run("wait 3");

		Assert.True(Play.Count(fired) > 0);
		Assert.Equal(0, Play.Count(notFired));
	}

	[Fact]
	public void PatternNineDropsATrail()
	{
		Play.Game("wait 1");
		// Within 0.3 s a live pattern 9 object leaves at least two prefab clones behind it.
		Play.Spawn("Boss_Pattern_9", Vector3.zero);
		Play.Run("wait 0.3");
		Assert.True(Play.Count("Boss_Pattern_9_prefab(Clone)") >= 2);
	}

	[Fact]
	public void AStunningHitCostsHealthTintsVibratesAndHoldsTheCraft()
	{
		Play.Game();
		Play.Spawn("Boss_Pattern_2", Craft.position);
		string printed = Play.Run("right 0.5");

		// The hit costs 13 (100 to 87), which the bar shows as 0.87, and half a second of right
		// input leaves the craft at x = 0.
		Assert.Equal(87, Player_S.Health);
		Assert.Equal(0.87f, Play.Get<Scrollbar>("Player_HealthBar").size, 3);
		Assert.Contains("[vibrate]", printed);
		Assert.Contains("[sound] Player_Imapct", printed);
		Assert.Equal(0, Craft.position.x);
		Assert.Equal(180 / 255f, GameObject.Find("Player_left").renderer.material.color.r);
		Assert.Equal(1, Play.Count("Player_Explosion_2(Clone)"));
	}

	[Fact]
	public void ASlowingHitCostsItsDamage()
	{
		Play.Game("wait 0.1");
		Play.Spawn("Boss_Pattern_5_prefab", Craft.position);
		Play.Run("right 0.5");

		// This hit costs 3 (100 to 97).
		Assert.Equal(97, Player_S.Health);
		Assert.Equal(138 / 255f, GameObject.Find("Player_right").renderer.material.color.r);
		// Unslowed, half a second of right turns it to x = 1.26.
		Assert.InRange(Craft.position.x, 0.2f, 0.6f);
	}

	[Fact]
	public void ThePotionHeals()
	{
		Play.Game("wait 0.1");
		// Healing from 50 to 80 restores 30; output printed by the spawn itself is captured too
		// and joined with the next 0.1 s, so the sound is found whichever of them prints it.
		Player_S.Health = 50;
		string printed = Play.Printed(() => Play.Spawn("Boss_Pattern_12", Craft.position)) + Play.Run("wait 0.1");

		Assert.Equal(80, Player_S.Health);
		Assert.Contains("[sound] Player_Recovery", printed);
		Assert.Equal(246 / 255f, GameObject.Find("Player_up").renderer.material.color.r);
	}

	[Fact]
	public void ScoreAndTimeCount()
	{
		string printed = Play.Game("wait 2", "show");
		// With no damage, 2 s scores 4.
		Assert.Contains("text TimeCheck: 2.0", printed);
		Assert.Contains("text ScoreCheck: 4", printed);

		Play.Run("left 1", "wait 0.5");
		float hurt = 100000 - Boss.Health;
		Assert.True(hurt > 0);
		// The score is (damage × 0.03 + seconds played) × 2, with 3.5 s played so far (2 + 1 +
		// 0.5): 800 damage gives (24 + 3.5) × 2 = 55.
		Assert.Equal(((hurt * 0.03f + 3.5f) * 2).ToString("N0"), Play.Get<Text>("ScoreCheck").text);
	}
}
