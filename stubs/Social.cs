// Stand-in for Unity's Social API (UnityEngine, UnityEngine.SocialPlatforms.GameCenter) and the
// platform's sign-in service behind it: what is reported is kept in memory, printed, and called back
// as a success.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Social
	{
		static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			achievements[achievementID] = progress;
			Console.WriteLine("[achievement] " + achievementID + " " + progress);
			callback(true);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Console.WriteLine("[score] " + board + " " + score);
			callback(true);
		}

		public static void ShowAchievementsUI()
		{
			Console.WriteLine("[achievements] " + (achievements.Count == 0 ? "none"
				: string.Join(", ", achievements.Select(a => a.Key + " " + a.Value))));
		}
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	/// <summary>Held only so that the scripts' using of this namespace resolves; Social does the work.</summary>
	public class GameCenterPlatform
	{
	}
}
