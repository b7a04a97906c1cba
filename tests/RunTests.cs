/*
 * Plays runs in the Main and MainNight scenes through Fresh, setting GameVARS before Load so the
 * scene starts with the chosen mode, car and powers. Collisions are staged with Meet, which clones
 * a prefab from the Spawwner's Spawn.Civils two units ahead of the car and runs one frame. Wait
 * then advances time. Results are read from GUI texts, the blood material's alpha, GameVARS,
 * Helper.PAUSED, and what the Play Games code records and the ad code prints.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A run in the Main and MainNight scenes. Traffic from the lane points
/// needs about eight seconds to reach the car, so short tests meet only what they place.</summary>
public class RunTests : Fresh
{
	/// <summary>
	/// Car is looked up on each use, so it follows the new car after a reload.
	/// </summary>
	static Transform Car { get { return Find("Car").transform; } }

	/// <summary>Places a clone of the named civil right in front of the car and runs one frame.</summary>
	static GameObject Meet(string civil)
	{
		// First throws if no prefab in Civils has that name, so a wrong name fails the test at
		// once.
		GameObject prefab = Find("Spawwner").GetComponent<Spawn>().Civils.First(c => c.name == civil);
		// Placing the clone two units ahead on z puts it in the car's path for the frame that
		// follows.
		GameObject o = (GameObject)Object.Instantiate(prefab, Car.position + new Vector3(0, 0, 2), Quaternion.identity);
		Engine.Frame();
		return o;
	}

	/// <summary>
	/// The tests read .3 after one zombie, .6 after three and 0 after a wipe.
	/// </summary>
	static float Blood { get { return Find("blood").renderer.materials[0].color.a; } }

	[Theory]
	[InlineData("Main", 1)]
	[InlineData("MainNight", 2)]
	public void ARunStartsAfreshWithTheChosenCarAndCountsDistance(string level, int mode)
	{
		// These leftover values are set before Load so the test shows the run zeroing HeadCount
		// and LineCounter and showing car2 instead of car0.
		GameVARS.DriveMode = mode;
		GameVARS.CarSelection = 2;
		GameVARS.HeadCount = 5;
		GameVARS.LineCounter = 3;
		GameVARS.RoadSpeed = 2.1f;
		Load(level);
		Assert.Null(Find("car0"));
		Assert.NotNull(Find("car2"));
		Assert.Equal(0, GameVARS.HeadCount + GameVARS.LineCounter);
		// After three seconds the duration reads 30 in Main and 60 in MainNight, so 10 or 20 per
		// second. RoadSpeed is expected at .63 whatever was set before Load, and the engine pitch
		// is half of it.
		Wait(3);
		Assert.Equal((30 * mode).ToString(), Text("duration"));
		Assert.Equal(.63f, GameVARS.RoadSpeed, .001f);
		Assert.Equal(GameVARS.RoadSpeed / 2, Car.gameObject.audio.pitch);
		// Both road layers scroll negative, and r2 moves at .3 of r1's offset.
		float road = Find("r1").renderer.material.mainTextureOffset.y;
		Assert.True(road < 0);
		Assert.Equal(road * .3f, Find("r2").renderer.material.mainTextureOffset.y, .01f);
	}

	[Fact]
	public void TiltSteersTheCarAndTheLeftLaneIsTimed()
	{
		Load("Main");
		// A leftward tilt of .5 for two seconds takes the car past x -3 into the left lane, where
		// LineCounter starts counting.
		Input.acceleration = new Vector3(-.5f, 0, 0);
		Wait(2);
		Assert.True(Car.position.x < -3 && Car.rotation.y < 0);
		Assert.True(GameVARS.OnLeftLine);
		Assert.True(GameVARS.LineCounter > 0);
	}

	[Fact]
	public void UnlockedPowersShowTheirButtons()
	{
		Load("Main");
		Assert.Null(Find("Brain"));
		Assert.Null(Find("Shield"));
		// The power buttons appear only after the flags are set and Main is loaded again.
		GameVARS.CanLaviate = GameVARS.ShieldActive = true;
		Load("Main");
		Assert.NotNull(Find("Brain"));
		Assert.NotNull(Find("Shield"));
	}

	[Fact]
	public void TrafficComesDownTheLanesAndGoesPastNearBound()
	{
		// A fixed Random.seed makes the spawned civils and props repeatable.
		UnityEngine.Random.seed = 3;
		Load("Main");
		Assert.Contains("ad: banner created YOUR_BANNER_AD_UNIT_ID 320x50 Top", Printed());
		// Removing the car's BoxCollider lets traffic pass through, so 600 frames can spawn
		// without a crash ending the run.
		Object.DestroyImmediate(Car.gameObject.GetComponent<BoxCollider>());
		List<GameObject> civils = new List<GameObject>(), props = new List<GameObject>();
		for(int i = 0; i < 600; i++)
		{
			Engine.Frame();
			// Each new clone is filed once by name, keeping spawn order: names starting with prop
			// go to props, the rest to civils.
			foreach(GameObject o in Engine.objects.Where(o => o.name.EndsWith("(Clone)") && !civils.Contains(o) && !props.Contains(o)))
				(o.name.StartsWith("prop") ? props : civils).Add(o);
		}
		Assert.True(civils.Count > 5 && props.Count > 5);
		float[] lanes = civils.Select(o => o.transform.position.x).ToArray();
		// Civils use only the four lanes at ±1.5 and ±4.5, never the same lane twice in a row,
		// while props stand at x ±10.
		Assert.All(lanes, x => Assert.Contains(x, new[] { -4.5f, -1.5f, 1.5f, 4.5f }));
		Assert.All(Enumerable.Range(1, lanes.Length - 1), i => Assert.NotEqual(lanes[i - 1], lanes[i]));
		Assert.All(props, o => Assert.Equal(10, System.Math.Abs(o.transform.position.x)));
		// The first civil has been destroyed by now, and the oldest still alive is within z 60.
		Assert.False(civils[0]);
		Assert.True(civils.First(o => o).transform.position.z < 60);
		GameObject zombie = civils.First(o => o && o.name.StartsWith("zombie"));
		// A zombie's first child holds a looping Animation that plays one of the five listed
		// clips.
		Animation clip = zombie.transform.GetChild(0).animation;
		Assert.Equal(WrapMode.Loop, clip.wrapMode);
		Assert.Contains(new[] { "attack1", "attack2", "getup2", "idlebreak", "idlefloor" }, clip.IsPlaying);
	}

	[Fact]
	public void NothingMovesOrSpawnsWhilePaused()
	{
		Load("Main");
		Wait(1);
		Helper.PAUSED = true;
		// Names and positions of all objects are compared as one string, so movement, new objects
		// and removed ones all show up.
		string before = string.Join(" ", Engine.objects.Select(o => o.name + o.transform.position));
		Wait(3);
		Assert.Equal(before, string.Join(" ", Engine.objects.Select(o => o.name + o.transform.position)));
	}

	[Theory]
	[InlineData("Main", "1", "3")]
	[InlineData("MainNight", "2", "6")]
	public void ZombiesAddHeadsAndBlood(string level, string one, string three)
	{
		// Each zombie adds one head in Main and two in MainNight, hides its first child and shows
		// the second. Since score_plane stays absent, zombies do not end the run.
		GameVARS.DriveMode = level == "Main" ? 1 : 2;
		Load(level);
		GameObject zombie = Meet("zombie0");
		Assert.Equal(one, Text("heads"));
		Assert.False(zombie.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(zombie.transform.GetChild(1).gameObject.activeSelf);
		Assert.Equal(.3f, Blood, .001f);
		Meet("zombie1");
		Meet("zombie2");
		Assert.Equal(three, Text("heads"));
		Assert.Equal(.6f, Blood, .001f);
		Assert.Null(Find("score_plane"));
	}

	[Fact]
	public void ACarEndsTheRunWithTheScoreScreen()
	{
		// Activating Play Games with issocialActive on lets the run's end post scores and
		// achievements.
		GooglePlayGames.PlayGamesPlatform.Activate();
		AchivementsEngine.issocialActive = true;
		Load("Main");
		Meet("zombie0");
		// At the crash, duration is 21 and heads is 1. These go to the captains and killers
		// leaderboards, AreYouLoyal is earned, and the banner is shown last.
		Wait(2);
		Meet("civilcar0");
		Assert.True(Helper.PAUSED);
		Assert.Equal("1", Text("head2"));
		Assert.Equal("21", Text("duration2"));
		Assert.Null(Find("car0"));
		Assert.Null(Find("heads"));
		Assert.Equal(21, Games.scores[AchivementsEngine.leaderboardCaptainsArea]);
		Assert.Equal(1, Games.scores[AchivementsEngine.leaderboardKillersArea]);
		Assert.Contains(AchivementsEngine.AreYouLoyal, Games.achievements.Keys);
		Assert.Equal("ad: banner shown", Printed().Last());
	}

	[Fact]
	public void TheShieldTakesOneHitButNotTheWalls()
	{
		// A raised shield absorbs one civil car: the car turns into Explode(Clone), CarShield goes
		// and the run continues.
		GameVARS.ShieldActive = true;
		GooglePlayGames.PlayGamesPlatform.Activate();
		AchivementsEngine.issocialActive = true;
		Load("Main");
		Tap("Shield");
		GameObject civil = Meet("civilcar0");
		Assert.False(civil);
		Assert.NotNull(Find("Explode(Clone)"));
		Assert.Null(Find("CarShield"));
		Assert.False(Helper.PAUSED);
		GameVARS.ShieldActive = true;
		Load("Main");
		Tap("Shield");
		// Moving the car to x -6.5 ends the run even with the shield raised, and this time
		// AreYouLoyal is not earned.
		Car.position = new Vector3(-6.5f, 0, 0);
		Engine.Frame();
		Assert.True(Helper.PAUSED);
		Assert.NotNull(Find("score_plane"));
		Assert.DoesNotContain(AchivementsEngine.AreYouLoyal, Games.achievements.Keys);
	}

	[Fact]
	public void BrainLiftsTheCarForItsTimeAndSetsItDown()
	{
		GameVARS.CanLaviate = true;
		Load("Main");
		// Removing Spawn stops new traffic, so nothing ends the run during the 22 seconds waited.
		Object.DestroyImmediate(Find("Spawwner").GetComponent<Spawn>());
		Tap("Brain");
		Assert.Null(Find("Brain"));
		// The car stays at height 3.1 through 19 seconds after the tap and is back at .1 by 22.
		Wait(2);
		Assert.Equal(3.1f, Car.position.y, .01f);
		Wait(17);
		Assert.Equal(3.1f, Car.position.y, .01f);
		Wait(3);
		Assert.Equal(.1f, Car.position.y, .01f);
	}

	[Fact]
	public void ShieldRaisesAndSilecekWipesTheBlood()
	{
		GameVARS.ShieldActive = true;
		Load("Main");
		Meet("zombie0");
		// Shield raises GameVARS.Shield and removes its own button, and Silecek drops the blood
		// alpha from .3 to 0.
		Tap("Shield", "Silecek");
		Assert.True(GameVARS.Shield);
		Assert.NotNull(Find("CarShield"));
		Assert.Null(Find("Shield"));
		Assert.Equal(0, Blood);
	}

	[Fact]
	public void EscapePausesAndTheOverlayResumesOrLeaves()
	{
		Load("Main");
		Wait(1);
		Engine.Frame(null, KeyCode.Escape);
		Assert.True(Helper.PAUSED && Time.timeScale == 0 && Find("PauseCam"));
		// Duration stays at 10, one second's worth in Main, because the second of waiting is
		// paused.
		Wait(1);
		Assert.Equal("10", Text("duration"));
		// btnNo and btnCancel both resume in place, while btnYes leaves for intro with pause
		// cleared and the banner destroyed.
		Tap("btnNo");
		Assert.False(Helper.PAUSED || Time.timeScale == 0 || Find("PauseCam"));
		Engine.Frame(null, KeyCode.Escape);
		Tap("btnCancel");
		Assert.False(Helper.PAUSED || Time.timeScale == 0 || Find("PauseCam"));
		Engine.Frame(null, KeyCode.Escape);
		Tap("btnYes");
		Assert.Equal("intro", Level);
		Assert.False(Helper.PAUSED || Time.timeScale == 0);
		Assert.Equal("ad: banner destroyed", Printed().Last());
	}

	[Fact]
	public void EscapeIsIgnoredOnTheScoreScreen()
	{
		Load("Main");
		// The civil car ends the run first, so the following Escape must not open the pause
		// overlay.
		Meet("civilcar0");
		Engine.Frame(null, KeyCode.Escape);
		Assert.Null(Find("PauseCam"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ScoreScreenRestartsOrGoesToTheMenu()
	{
		Load("Main");
		Meet("zombie0");
		Meet("civilcar0");
		Tap("btnRestart");
		// The extra frame runs the restarted scene's first frame before its texts are checked.
		Engine.Frame();
		Assert.Equal("Main", Level);
		Assert.False(Helper.PAUSED);
		Assert.Equal("0", Text("heads"));
		// After the first run's four ad lines, the restart destroys the banner and creates a new
		// one.
		Assert.Equal(new[] { "ad: banner destroyed", "ad: banner created YOUR_BANNER_AD_UNIT_ID 320x50 Top" }, Printed().Skip(4).Take(2));
		Meet("civilcar0");
		Tap("btnMenu");
		Assert.Equal("intro", Level);
		Assert.False(Helper.PAUSED);
	}

	[Fact]
	public void CameraFollowsEffectsGoAndTheRoadIsRecycled()
	{
		GameVARS.ShieldActive = true;
		Load("Main");
		Transform cam = Find("Main Camera").transform;
		// After the car moves 5 forward, the camera is at (0, 5, -7) within the same frame.
		Car.position += new Vector3(0, 0, 5);
		Engine.Frame();
		Assert.Equal(new Vector3(0, 5, -7), cam.position);
		Tap("Shield");
		Quaternion spin = Find("CarShield").transform.rotation;
		Wait(1);
		Assert.NotEqual(spin, Find("CarShield").transform.rotation);
		Meet("civilcar0");
		GameObject explosion = Find("Explode(Clone)");
		// A second explosion placed at the car and fired by hand is gone after one frame and
		// clears GameVARS.Shield. The first explosion is gone 2.1 seconds later.
		GameObject second = (GameObject)Object.Instantiate(explosion, Car.position, Quaternion.identity);
		second.GetComponent<Explosion>().OnExploded();
		Engine.Frame();
		Assert.False(second);
		Assert.False(GameVARS.Shield);
		Wait(2.1f);
		Assert.False(explosion);
		// Four seconds on, the stripe piece has been moved ahead past z 30.
		Wait(4);
		Assert.True(Find("stripe").transform.position.z > 30);
	}
}
