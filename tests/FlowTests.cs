/*
 * Checks the flow around the fight: title reports and the best score, the achievements and store
 * buttons, closing the back frame, the game-over and ending screens with their figures, pause, and
 * play-count achievements. Each test starts from Play.From or Play.Game, runs commands, then reads
 * UI text, which objects are found, saved PlayerPrefs, the time scale and printed [scene], [ad],
 * [purchase] and [achievement] lines.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FlowTests
{
	static string Text(string name) => Play.Get<Text>(name).text;

	/// <summary>
	/// An object counts as shown when Find returns it.
	/// </summary>
	static bool Shown(string name) => GameObject.Find(name) != null;

	/// <summary>A stunning hit on a craft with 5 health left.</summary>
	static string Die()
	{
		// Five health against a pattern 2 hit, which costs 13 in the fight tests, leaves none.
		Play.Run("wait 0.1");
		Player_S.Health = 5;
		Play.Spawn("Boss_Pattern_2", GameObject.Find("Player").transform.position);
		return Play.Run("wait 0.1");
	}

	[Fact]
	public void TitleKeepsReportsAndShowsTheBestScore()
	{
		// A final score of 70 brought to the title is sent to the leaderboard and becomes the
		// best.
		Play.From("intro_ver0.1");
		Final_Score_.Final_Score_Text = 70;
		string printed = Play.Run("wait 0.1");
		Assert.Contains("[score] LEADERBOARD_ID_PLACEHOLDER 70", printed);
		Assert.Equal("70", Text("BestScore_Check"));

		Final_Score_.Final_Score_Text = 50;
		// Engine.LoadLevel is used instead of Play.From, so saved values survive; a lower 50 is
		// not reported, and 70 stays both shown and saved.
		Engine.LoadLevel("intro_ver0.1");
		Assert.DoesNotContain("[score]", Play.Run("wait 0.1"));
		Assert.Equal("70", Text("BestScore_Check"));
		Assert.Equal(70, PlayerPrefs.GetInt("Player Score_TureValue"));
	}

	[Fact]
	public void AchieveOpensTheAchievementsList()
	{
		// With nothing reported, the list prints "none".
		Assert.Contains("[achievements] ", Play.From("intro_ver0.1", "wait 0.1", "click Achieve"));
	}

	[Fact]
	public void StoreOpensClosesFromItsPanelAndOpensAgain()
	{
		Play.From("intro_ver0.1", "wait 0.1", "click Store", "wait 0.1");
		Assert.True(Shown("Detail_Store"));

		// Store_Close hides the panel, and a second Store shows it again with its buttons.
		Play.Run("click Store_Close", "wait 0.1");
		Assert.False(Shown("Detail_Store"));

		Play.Run("click Store", "wait 0.1");
		Assert.True(Shown("KRW1000"));
	}

	[Fact]
	public void EachStoreButtonAsksBillingForItsProductAndIsNotPaid()
	{
		// The five buttons map in order to the five gold products.
		string printed = Play.From("intro_ver0.1", "wait 0.1", "click Store", "click KRW1000", "click KRW2000",
			"click KRW5000", "click KRW10000", "click KRW30000");

		foreach (string product in new[] { "2500gold", "6000gold", "18000gold", "43200gold", "155500gold" })
			Assert.Contains("[purchase] " + product + ": not paid", printed);
	}

	[Fact]
	public void CancelAndEscapeCloseTheBackFrameAndRunTime()
	{
		Play.From("intro_ver0.1", "wait 0.1");
		// Time is stopped first so the test shows that Cancel and escape each set it back to 1 as
		// they hide the back frame.
		Time.timeScale = 0;
		Play.Run("click Cancel");
		Assert.False(Shown("Main_BackFrame"));
		Assert.Equal(1, Time.timeScale);

		Play.From("intro_ver0.1", "wait 0.1");
		Time.timeScale = 0;
		Play.Run("escape");
		Assert.False(Shown("Main_BackFrame"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void GameOverShowsTheFiguresCountsThePlayAndEveryThirdAnAd()
	{
		Play.Game("wait 2");
		// The ad counter is seeded at 1, so the first death here shows no ad and the second one
		// does.
		PlayerPrefs.SetInt("KillBoss GameOver_AD", 1);
		string printed = Die();

		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("Final_UI"));
		Assert.Equal(Text("ScoreCheck"), Text("Final_Score"));
		// Gold is the health score × 0.18, rounded half up: 250 gives 45.5, which becomes 46.
		Assert.Equal(((int)(ScoreCheck.Health_Score * 0.18f + 0.5f)).ToString(), Text("Final_Gold"));
		Assert.Equal(Text("TimeCheck"), Text("Final_Time"));
		Assert.Equal(1, PlayerPrefs.GetInt("KillBoss Player Time"));
		Assert.DoesNotContain("[ad]", printed);

		Assert.Contains("[scene] Game_ver0.2", Play.Run("click Replay"));
		// Replay loads a fresh game, and the second death raises the play count to 2.
		Assert.Contains("[ad] interstitial shown", Die());
		Assert.Equal(2, PlayerPrefs.GetInt("KillBoss Player Time"));

		// The press comes after the paused frame's triggers: a hazard on the craft does not end it again.
		Play.Spawn("Boss_Pattern_2", GameObject.Find("Player").transform.position);
		Assert.Contains("[scene] intro_ver0.1", Play.Run("click Main", "wait 0.1"));
		Assert.Equal(2, PlayerPrefs.GetInt("KillBoss Player Time"));
	}

	[Fact]
	public void KillingTheBossShowsTheEndingReportsItAndShowsTheAd()
	{
		// At 50 health, half a second of left fire kills the boss.
		Play.Game("wait 0.1");
		Play.Get<Boss_S>("Boss").Health = 50;
		string printed = Play.Run("left 0.5");

		Assert.Contains("[achievement] ACHIEVEMENT_ID 100", printed);
		Assert.Contains("[ad] interstitial shown", printed);
		Assert.True(Shown("NaverEnding_UI"));
		Assert.Equal(Text("ScoreCheck"), Text("Final_Score"));
		Assert.Equal(0, Time.timeScale);
		// Boss_End reads false after the ending, time stays stopped until Main, and the play count
		// is 1.
		Assert.False(Boss_S.Boss_End);
		Assert.Equal(1, PlayerPrefs.GetInt("KillBoss Player Time"));

		Assert.Contains("[scene] intro_ver0.1", Play.Run("click Main", "wait 0.1"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTimeUntilUnpause()
	{
		Play.Game("wait 1");
		// The shots are spawned before Pause so their headings can be compared across a second of
		// stopped time; TimeCheck stays at 1.0 until Unpause.
		Transform[] shots = { Play.Spawn("Boss_Pattern_1_prefab", Vector3.down).transform,
			Play.Spawn("Boss_Pattern_9_prefab", Vector3.left).transform };
		Play.Run("click Pause");
		Vector3[] headings = { shots[0].up, shots[1].up };
		Play.Run("wait 1");
		Assert.True(Shown("Pause_UI"));
		Assert.Equal("1.0", Text("TimeCheck"));
		// Shots in flight keep their heading while time stands.
		for (int i = 0; i < 2; i++) Assert.InRange((shots[i].up - headings[i]).magnitude, 0f, 0.001f);

		Play.Run("click Unpause", "wait 1");
		Assert.False(Shown("Pause_UI"));
		Assert.Equal("2.0", Text("TimeCheck"));

		Play.Run("escape");
		Assert.True(Shown("Pause_UI"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void MainAndReplayLeaveThePause()
	{
		// Replay from the pause opens a fresh game whose clock starts again: 0.5 after 0.5 s.
		string printed = Play.Game("wait 1", "click Pause", "click Replay", "wait 0.5");
		Assert.Contains("[scene] Game_ver0.2", printed);
		Assert.False(Shown("Pause_UI"));
		Assert.Equal("0.5", Text("TimeCheck"));

		// Main from the pause shows an ad and goes back to the title.
		printed = Play.Run("click Pause", "click Main", "wait 0.1");
		Assert.Contains("[ad] interstitial shown", printed);
		Assert.Contains("[scene] intro_ver0.1", printed);
	}

	[Fact]
	public void PlayCountsOf10And100And1000AreAchievements()
	{
		Play.Game();
		// From 9, one death brings the count to 10 and reports that achievement.
		PlayerPrefs.SetInt("KillBoss Player Time", 9);
		Assert.Contains("[achievement] ACHIEVEMENT_ID_PLAY_10 100", Die());

		// The checked count is set directly: 100 and 1001 each report their achievement within
		// 0.04 s, and 11 reports none.
		Reader_Board.Game_PlayTime_Check = 100;
		Assert.Contains("[achievement] ACHIEVEMENT_ID_PLAY_100 100", Play.Run("wait 0.04"));
		Reader_Board.Game_PlayTime_Check = 1001;
		Assert.Contains("[achievement] ACHIEVEMENT_ID_PLAY_1000 100", Play.Run("wait 0.04"));
		Reader_Board.Game_PlayTime_Check = 11;
		Assert.DoesNotContain("[achievement]", Play.Run("wait 0.04"));
	}
}
