/*
 * Checks the start of play: the logo opens the title after about a second, and Start opens the
 * game scene with craft, boss and HUD, read from the "show" printout.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void LogoOpensTheTitleAfterASecond()
	{
		// No scene change by 0.9 s and one by 1.1 s places the switch between them.
		Assert.DoesNotContain("[scene] intro_ver0.1", Play.From("logo", "wait 0.9"));
		Assert.Contains("[scene] intro_ver0.1", Play.Run("wait 0.2"));
	}

	[Fact]
	public void StartOpensTheGameWithPlayerBossAndHud()
	{
		string printed = Play.From("intro_ver0.1", "click Start", "wait 1", "show");

		Assert.Contains("[scene] Game_ver0.2", printed);
		Assert.Contains("text Super_Text: 0/100", printed);
		Assert.Matches(@"text ScoreCheck: \d", printed);
		Assert.Contains("text TimeCheck: 1.0", printed);
		Assert.Contains("bar Player_HealthBar", printed);
		Assert.Contains("bar Boss_HealthBar", printed);
		Assert.Matches(@"objects: .*\bPlayer\b.*\bBoss\b", printed);
	}
}
