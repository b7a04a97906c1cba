/*
 * Drives the menu scenes through the Fresh base. Each test loads a level with Load, taps buttons
 * by object name and then checks the loaded level, GameVARS, PlayerPrefs and the Play Games
 * record. Setup such as PlayerPrefs keys or GameVARS.DriveMode is written before Load, so the
 * scene's first frame already reads it. Car paging is counted in GameVARS.CarSelection from 0, one
 * step per btnRight.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The intro, exit and mode scenes, the road test and the gyro test.</summary>
public class MenuTests : Fresh
{
	[Fact]
	public void CarPickSignsInOnceAndPlaysOnlyAnUnlockedCar()
	{
		// Loading intro is expected to sign in and unlock IntroduceYourself, which leaves a
		// PlayerPrefs key behind.
		Load("intro");
		Assert.True(Games.authenticated);
		Assert.True(PlayerPrefs.HasKey(AchivementsEngine.IntroduceYourself));
		// Five steps right reach car 5, which stays locked without a ColdBlodKiller pref, so
		// btnPlay keeps the intro level.
		Tap("btnRight", "btnRight", "btnRight", "btnRight", "btnRight", "btnPlay");
		Assert.True(Find("car5").activeSelf);
		Assert.True(Find("lock").activeSelf);
		Assert.Equal("intro", Level);
		// One step back is car 4, which has no lock, so play moves on to DrivingMode.
		Tap("btnLeft", "btnPlay");
		Assert.Equal("DrivingMode", Level);
		// Clearing both the prefs and the recorded achievements removes the per-device record, so
		// the empty result on reload shows that intro does not sign in and unlock again.
		PlayerPrefs.DeleteAll();
		Games.achievements.Clear();
		Load("intro");
		Assert.Empty(Games.achievements);
	}

	/// <summary>
	/// Car 4 is never locked. Car 5 opens once the ColdBlodKiller pref holds 1, and car 6 once
	/// RoadAddict reaches 6000, so 5999 is the last locked value.
	/// </summary>
	[Theory]
	[InlineData(4, null, 0, false)]
	[InlineData(5, null, 0, true)]
	[InlineData(5, "ColdBlodKiller", 1, false)]
	[InlineData(6, "ColdBlodKiller", 1, true)]
	[InlineData(6, "RoadAddict", 6000, false)]
	[InlineData(6, "RoadAddict", 5999, true)]
	public void CarsFiveAndSixStayLockedUntilTheirAchievement(int car, string key, int value, bool locked)
	{
		// Reflection reads the named public static field of AchivementsEngine to get the actual
		// PlayerPrefs key, so the InlineData can name the field.
		if(key != null) PlayerPrefs.SetInt((string)typeof(AchivementsEngine).GetField(key).GetValue(null), value);
		Load("intro");
		// The loop taps right car times from 0, so the count equals the car index.
		for(int i = 0; i < car; i++) Tap("btnRight");
		// GameObject.Find returns null when no active object is named lock, so its presence stands
		// for the locked state.
		Assert.Equal(locked, Find("lock") != null);
		Tap("btnPlay");
		Assert.Equal(locked ? "intro" : "DrivingMode", Level);
	}

	/// <summary>
	/// Paging clamps at both ends: btnLeft at 0 stays 0, and eight right taps stop at 6. With
	/// RoadAddict at 6000, car 6 is open, car 5 shows the lock on the way back, and car 4 has none.
	/// </summary>
	[Fact]
	public void PagingStopsAtBothEndsAndLocksOnTheWayBack()
	{
		PlayerPrefs.SetInt(AchivementsEngine.RoadAddict, 6000);
		Load("intro");
		Tap("btnLeft");
		Assert.Equal(0, GameVARS.CarSelection);
		for(int i = 0; i < 8; i++) Tap("btnRight");
		Assert.Equal(6, GameVARS.CarSelection);
		Assert.Null(Find("lock"));
		Tap("btnLeft");
		Assert.NotNull(Find("lock"));
		Tap("btnLeft");
		Assert.Null(Find("lock"));
		// Only the current car object is found, so car4 present and car5 absent confirm the swap.
		Assert.NotNull(Find("car4"));
		Assert.Null(Find("car5"));
	}

	[Fact]
	public void SocialButtonsOpenTheViews()
	{
		Load("intro");
		Tap("btnAchivements", "btnKills");
		// Signed in, each button prints one line: the intro achievement at 100% and an empty
		// leaderboard list.
		Assert.Equal(new[] { "achievements: YOUR_ACHIEVEMENT_ID_INTRODUCE_YOURSELF 100%", "leaderboards: " }, Printed());
		// After signing out, the second pair of taps adds only one printed line and leaves the
		// platform authenticated again.
		AchivementsEngine.issocialActive = false;
		Games.authenticated = false;
		Tap("btnAchivements", "btnKills");
		Assert.Equal(3, Printed().Length);
		Assert.True(Games.authenticated);
	}

	[Fact]
	public void ExitAsksAndYesSignsOutAndQuits()
	{
		Load("intro");
		// btnExit leads to Sure. btnYes is expected to sign out and set Engine.quit rather than
		// load a level.
		Tap("btnExit");
		Assert.Equal("Sure", Level);
		Tap("btnYes");
		Assert.True(Engine.quit);
		Assert.False(Games.authenticated);
	}

	[Fact]
	public void ExitNoGoesBackAndCancelResumes()
	{
		Load("Sure");
		// The pause state is set by hand, so btnCancel alone must remove the overlay and restore
		// timeScale 1 and PAUSED false.
		Time.timeScale = 0;
		Helper.PAUSED = true;
		Tap("btnCancel");
		Assert.Null(Find("overlay"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(Helper.PAUSED);
		// Sure is loaded again because btnCancel resumes in place, whereas btnNo returns to intro.
		Load("Sure");
		Tap("btnNo");
		Assert.Equal("intro", Level);
	}

	[Theory]
	[InlineData("btnRight", "MainNight", 2)]
	[InlineData("btnLeft", "Main", 1)]
	[InlineData("btnExit", "intro", 2)]
	public void ModePickLoadsTheRunWithItsMode(string button, string level, int mode)
	{
		// DriveMode starts at 2, so the btnLeft case proves 1 is written, and btnExit leaves it at
		// 2.
		GameVARS.DriveMode = 2;
		Load("DrivingMode");
		Tap(button);
		Assert.Equal(level, Level);
		Assert.Equal(mode, GameVARS.DriveMode);
	}

	[Fact]
	public void RoadTestLaysTilesAheadSteersAndPauses()
	{
		RoadTEst.RoadSpeed = 61;
		Load("RoadTest");
		// A rightward tilt of .5 for six seconds takes the car past z 776.9, to positive x with
		// positive yaw.
		Input.acceleration = new Vector3(.5f, 0, 0);
		Wait(6);
		Transform car = Find("Car").transform;
		Assert.True(car.position.z > 776.9f && car.position.x > 0 && car.rotation.y > 0);
		// At this point only two road tiles exist, and the second sits ahead at z 1164.9.
		Assert.Equal(new[] { "road_1", "road_2" }, Engine.objects.Select(o => o.name).Where(n => n.StartsWith("road_")));
		Assert.Equal(1164.9f, Find("road_2").transform.position.z, .01f);
		// Frame with KeyCode.Escape runs one frame with that key. For the following second, the
		// car holds still, the pause camera shows and timeScale is 0.
		Engine.Frame(null, KeyCode.Escape);
		Vector3 paused = car.position;
		Wait(1);
		Assert.True(Find("PauseCam") && Time.timeScale == 0);
		Assert.Equal(paused, car.position);
	}

	[Fact]
	public void GyroTestShowsTheTiltScrollsTheRoadAndPushesTheBall()
	{
		Load("GyroTest");
		// The text echoes the raw acceleration components. The ball's x and z follow accel x and
		// y, so .5 and .25 give x exactly twice z.
		Input.acceleration = new Vector3(.5f, .25f, -1);
		Wait(1);
		Assert.Equal(" accel x : 0.5 - accel y :0.25 - accel z :-1", Text("GyroTest"));
		Assert.True(Find("yol").renderer.material.mainTextureOffset.y < 0);
		Vector3 ball = Find("top").transform.position;
		Assert.True(ball.x > 0 && ball.z > 0 && ball.x == 2 * ball.z);
	}
}
