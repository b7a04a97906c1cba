// Stand-in for the Google Play Games plug-in, which can't be had here: sign-in always succeeds, and
// achievements, steps and best scores are kept in memory; its views print what is kept.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		static PlayGamesPlatform instance;
		public static bool DebugLogEnabled;
		public bool authenticated;
		public readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
		public readonly Dictionary<string, int> steps = new Dictionary<string, int>();
		public readonly Dictionary<string, long> scores = new Dictionary<string, long>();

		public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }

		/// <summary>Makes this platform Social.Active.</summary>
		public static PlayGamesPlatform Activate()
		{
			UnityEngine.Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return this; } }

		public void Authenticate(Action<bool> callback)
		{
			// Sign-in always succeeds at once, unlike the real plug-in, which can fail or show a
			// sign-in screen.
			authenticated = true;
			callback(true);
		}

		public void SignOut() { authenticated = false; }

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			achievements[achievementID] = progress;
			callback(true);
		}

		public void IncrementAchievement(string achievementID, int stepsToIncrement, Action<bool> callback)
		{
			int done;
			steps.TryGetValue(achievementID, out done);
			steps[achievementID] = done + stepsToIncrement;
			callback(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			long best;
			// Only the best score for each board is kept in memory; the real plug-in sends each
			// score to the Play Games service.
			if(!scores.TryGetValue(board, out best) || score > best) scores[board] = score;
			callback(true);
		}

		public void ShowAchievementsUI()
		{
			Console.WriteLine("achievements: " + string.Join(", ", achievements.Select(a => a.Key + " " + a.Value + "%")
				.Concat(steps.Select(s => s.Key + " " + s.Value + " steps"))));
		}

		public void ShowLeaderboardUI()
		{
			Console.WriteLine("leaderboards: " + string.Join(", ", scores.Select(s => s.Key + " " + s.Value)));
		}
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }

	public class TurnBasedMatch { }
}
