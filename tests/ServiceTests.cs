/*
 * Calls AchivementsEngine and ADS directly, without a scene. The constructor activates Play Games
 * and sets issocialActive, so posting is on unless a test turns it off. Results are read from the
 * platform's achievements, scores and steps, from PlayerPrefs, and from the ad lines printed to
 * output.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Achievements, leaderboards and ads.</summary>
public class ServiceTests : Fresh
{
	public ServiceTests()
	{
		GooglePlayGames.PlayGamesPlatform.Activate();
		AchivementsEngine.issocialActive = true;
	}

	/// <summary>
	/// Strips the common prefix from the earned ids, then sorts and space-joins them, so nothing
	/// earned gives an empty string.
	/// </summary>
	static string Earned()
	{
		return string.Join(" ", Games.achievements.Keys.Select(k => k.Replace("YOUR_ACHIEVEMENT_ID_", "")).OrderBy(k => k));
	}

	[Fact]
	public void RunEndPostsScoresAndEarnsEachAchievementOncePerDevice()
	{
		// Three heads and 3001 distance earn FIRST_BLOOD and ROW_YOUR_BOAT, post both
		// leaderboards, and add the distance to the RoadAddict steps and pref.
		AchivementsEngine.AchivementHandler(3, 3001);
		Assert.Equal("FIRST_BLOOD ROW_YOUR_BOAT", Earned());
		Assert.Equal(3, Games.scores[AchivementsEngine.leaderboardKillersArea]);
		Assert.Equal(3001, Games.scores[AchivementsEngine.leaderboardCaptainsArea]);
		Assert.Equal(3001, Games.steps[AchivementsEngine.RoadAddict]);
		Assert.Equal(3001, PlayerPrefs.GetInt(AchivementsEngine.RoadAddict));
		// With the record cleared, a second run earns nothing again, yet it still posts 4000 and
		// adds it to the pref, making 7001.
		Games.achievements.Clear();
		AchivementsEngine.AchivementHandler(5, 4000);
		Assert.Equal("", Earned());
		Assert.Equal(4000, Games.scores[AchivementsEngine.leaderboardCaptainsArea]);
		Assert.Equal(7001, PlayerPrefs.GetInt(AchivementsEngine.RoadAddict));
	}

	/// <summary>
	/// ARE_YOU_LOYAL needs distance under 100 and killedBy 0. COLD_BLOOD_KILLER starts at 666
	/// heads, and any heads give FIRST_BLOOD. GOLDEN_SHIELD is earned at 2501 only with no heads.
	/// TELEKINESIS needs killedBy 2 and distance at most 250.
	/// </summary>
	[Theory]
	[InlineData(0, 99, 0, "ARE_YOU_LOYAL")]
	[InlineData(0, 99, 1, "")]
	[InlineData(0, 100, 0, "")]
	[InlineData(666, 500, 0, "COLD_BLOOD_KILLER FIRST_BLOOD")]
	[InlineData(665, 500, 0, "FIRST_BLOOD")]
	[InlineData(0, 2501, 0, "GOLDEN_SHIELD")]
	[InlineData(1, 2501, 0, "FIRST_BLOOD")]
	[InlineData(0, 250, 2, "TELEKINESIS")]
	[InlineData(0, 251, 2, "")]
	[InlineData(0, 250, 0, "")]
	public void EachAchievementHasItsRule(int heads, int distance, int killedBy, string earned)
	{
		AchivementsEngine.AchivementHandler(heads, distance, killedBy);
		Assert.Equal(earned, Earned());
	}

	[Fact]
	public void NothingIsPostedWhileSignedOut()
	{
		// With issocialActive off, even large values post nothing.
		AchivementsEngine.issocialActive = false;
		AchivementsEngine.AchivementHandler(700, 3001);
		Assert.Empty(Games.achievements);
		Assert.Empty(Games.scores);
	}

	[Fact]
	public void AnExactAchievementIsUnlockedOnce()
	{
		AchivementsEngine.UnlockExactAchivement("X");
		Assert.Equal(100, Games.achievements["X"]);
		Games.achievements.Clear();
		// A second unlock of the same id records nothing, even though the platform record was
		// cleared.
		AchivementsEngine.UnlockExactAchivement("X");
		Assert.Empty(Games.achievements);
	}

	[Fact]
	public void OneBannerHidesOnceLoadedAndGoesWithKillBanner()
	{
		// Two requests still create one banner, which hides once loaded. After KillBanner, a new
		// request creates it again.
		ADS.RequestBanner();
		ADS.RequestBanner();
		ADS.ShowBanner();
		ADS.HideBanner();
		ADS.KillBanner();
		ADS.RequestBanner();
		Assert.Equal(new[] { "created YOUR_BANNER_AD_UNIT_ID 320x50 Top", "loaded", "hidden", "shown", "hidden", "destroyed",
			"created YOUR_BANNER_AD_UNIT_ID 320x50 Top", "loaded", "hidden" }, Printed().Select(l => l.Replace("ad: banner ", "")));
	}
}
