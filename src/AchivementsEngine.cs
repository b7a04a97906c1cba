/*
 * Reports a finished run to Google Play Games. AchivementHandler posts heads and distance to two
 * leaderboards through PostScore, adds the distance to an incremental achievement, and unlocks
 * each one-shot achievement whose condition the run meets. Each one-shot achievement is tracked in
 * PlayerPrefs with its ID as the key. That key is set only in the callback of a successful report,
 * so a later run retries until one succeeds. Nothing is reported while issocialActive is false.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class AchivementsEngine  {
	public static bool issocialActive;
	public static string IntroduceYourself = "YOUR_ACHIEVEMENT_ID_INTRODUCE_YOURSELF";
	public static string FirsBloodOnYourHands = "YOUR_ACHIEVEMENT_ID_FIRST_BLOOD";
	public static string RowRowRowYourBoatGentlyDownTheStreet = "YOUR_ACHIEVEMENT_ID_ROW_YOUR_BOAT";
	public static string AreYouLoyal = "YOUR_ACHIEVEMENT_ID_ARE_YOU_LOYAL";
	public static string RoadAddict = "YOUR_ACHIEVEMENT_ID_ROAD_ADDICT";
	public static string ColdBlodKiller = "YOUR_ACHIEVEMENT_ID_COLD_BLOOD_KILLER";
	public static string TheGoldenShield = "YOUR_ACHIEVEMENT_ID_GOLDEN_SHIELD";
	public static string Telekinesis = "YOUR_ACHIEVEMENT_ID_TELEKINESIS";
	public static string leaderboardKillersArea = "YOUR_LEADERBOARD_ID_KILLERS_AREA";
	public static string leaderboardCaptainsArea = "YOUR_LEADERBOARD_ID_CAPTAINS_AREA";
	public static void AchivementHandler(int heads,int distance,int killedBy = 0)
	{
		if(issocialActive == false)
			return;
		PostScore(heads,distance);
		// Adds the run's distance in steps, and adds it to the total kept locally on callback.
		PlayGamesPlatform.Instance.IncrementAchievement(RoadAddict,distance, (bool success) => {
			PlayerPrefs.SetInt(RoadAddict,PlayerPrefs.GetInt(RoadAddict) + distance);
			PlayerPrefs.Save();
		});
		if(PlayerPrefs.HasKey(FirsBloodOnYourHands) == false && heads > 0)
		{
			// The key is written only once the report succeeded, so a failed one is tried again.
			Social.ReportProgress(FirsBloodOnYourHands, 100.0, (bool successed) =>{
				if(!successed)return;
				PlayerPrefs.SetInt(FirsBloodOnYourHands,1);
			});
		}
		if(PlayerPrefs.HasKey(RowRowRowYourBoatGentlyDownTheStreet) == false && distance > 3000)
		{
			Social.ReportProgress(RowRowRowYourBoatGentlyDownTheStreet, 100.0,(bool successed) =>{
				if(!successed)return;
				PlayerPrefs.SetInt(RowRowRowYourBoatGentlyDownTheStreet,1);PlayerPrefs.Save();
			});
		}
		// Example: a run with distance 50 and killedBy 0 qualifies, while the same run with
		// killedBy 1 does not.
		if(PlayerPrefs.HasKey(AreYouLoyal) == false && distance < 100 && killedBy != 1)
		{
			Social.ReportProgress(AreYouLoyal, 100.0, (bool successed) =>{
				if(!successed)return;
				PlayerPrefs.SetInt(AreYouLoyal,1);PlayerPrefs.Save();
			});
		}
		// The test is inclusive, so exactly 666 heads unlocks it.
		if(PlayerPrefs.HasKey(ColdBlodKiller) == false && heads >= 666)
		{
			Social.ReportProgress(ColdBlodKiller, 100.0, (bool successed) =>{
				if(!successed)return;
				PlayerPrefs.SetInt(ColdBlodKiller,1);PlayerPrefs.Save();
			});
		}
		// Needs a long run with no heads, for example distance 2600 and heads 0.
		if(PlayerPrefs.HasKey(TheGoldenShield) == false && distance > 2500 && heads == 0)
		{
			Social.ReportProgress(TheGoldenShield, 100.0,(bool successed) =>{
				if(!successed)return;
				PlayerPrefs.SetInt(TheGoldenShield,1);
			});
		}
		// The distance must equal 250 exactly rather than exceed it, and killedBy must be 2.
		if(PlayerPrefs.HasKey(Telekinesis) == false && distance == 250 && killedBy == 2)
		{
			Social.ReportProgress(Telekinesis, 100.0,(bool successed) =>{
				if(!successed)return;
				PlayerPrefs.SetInt(Telekinesis,1);PlayerPrefs.Save();
			});
		}
	}
	/// <summary>
	/// Unlocks any achievement by ID, using the same once-only PlayerPrefs guard, and saves the key
	/// on success.
	/// </summary>
	public static void UnlockExactAchivement(string achievementId)
	{
		if(PlayerPrefs.HasKey(achievementId) == false)
		{
			Social.ReportProgress(achievementId, 100.0,(bool successed) =>{
				if(!successed)return;
				PlayerPrefs.SetInt(achievementId,1);
				PlayerPrefs.Save();
			});
		}
	}
	/// <summary>
	/// Both callbacks ignore the result, so a failed post is not retried.
	/// </summary>
	public static void PostScore(int heads,int distance)
	{
		Social.Active.ReportScore                    (heads,leaderboardKillersArea,(bool success) => {

		});
		Social.Active.ReportScore                    (distance,leaderboardCaptainsArea,(bool success) => {

		});
	}
}
