// The scenes that the scripts load by name, built in code from the stand-in engine's objects in place of
// Unity's scene files; art is left out. Buttons face the camera above them, one unit in front of it.
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each level in code when Engine.Load calls its builder. Load clears the previous level's
/// objects first, so every builder creates fresh objects and wires script fields through Script.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Must run before the first Engine.Load, because Load only finds names registered here. Main
	/// and MainNight share one builder, so they differ only in the loaded level name.
	/// </summary>
	public static void Register()
	{
		Engine.Scene("intro", Intro);
		Engine.Scene("Sure", Exit);
		Engine.Scene("DrivingMode", Modes);
		Engine.Scene("Main", Road);
		Engine.Scene("MainNight", Road);
		Engine.Scene("RoadTest", Trial);
		Engine.Scene("GyroTest", Gyro);
	}

	static void Intro()
	{
		// Seven car models sit under Cars at z 10 with only car0 shown. The hidden lock sits at z
		// 9. Two rows of three buttons sit at screen heights 0 and 3.
		GameObject cam = Camera("Main Camera", null, 0, 0, 0);
		GameObject[] cars = Models(Make("Cars", null, 0, 0, 10).transform);
		// Starting at 1 hides car1 to car6 and leaves car0 visible.
		for(int i = 1; i < cars.Length; i++) cars[i].SetActive(false);
		GameObject lockpick = Make("lock", null, 0, 0, 9);
		lockpick.SetActive(false);
		Script<carpick>(cam, "Cars", cars, "lockpick", lockpick);
		Buttons(cam, 0, "btnLeft", "btnPlay", "btnRight");
		Buttons(cam, 3, "btnExit", "btnAchivements", "btnKills");
	}

	static void Exit()
	{
		GameObject cam = Camera("Main Camera", null, 0, 0, 0);
		// The overlay camera is a child of the main camera at the same spot, so Tap finds it as
		// the camera above the buttons. Sure gets the overlay's Camera component, not its object.
		GameObject overlay = Camera("overlay", cam.transform, 0, 0, 0);
		Script<Sure>(cam, "cam", overlay.camera);
		Buttons(overlay, 0, "btnYes", "btnNo", "btnCancel");
	}

	static void Modes()
	{
		GameObject cam = Camera("Main Camera", null, 0, 0, 0);
		// ModePick is added with no fields set, unlike the scripts wired through Script.
		cam.AddComponent<ModePick>();
		Buttons(cam, 0, "btnLeft", "btnRight", "btnExit");
	}

	/// <summary>Main and MainNight: four lanes at x -4.5, -1.5, 1.5 and 4.5; the car starts in the third and traffic comes from z 60.</summary>
	static void Road()
	{
		// The player's car is a 1.8 by 1 by 4 box at x 1.5, the third lane. Its seven models and
		// the shield are its children, so they move with it.
		GameObject car = Box(Make("Car", null, 1.5f, 0, 0), 1.8f, 1, 4);
		car.AddComponent<AudioSource>();
		GameObject[] models = Models(car.transform);
		GameObject carShield = Make("CarShield", car.transform, 0, 0, 0);
		carShield.AddComponent<Rotator>();
		carShield.SetActive(false);
		// The camera sits 5 up and 12 behind the car's start, and the power buttons hang 3 units
		// below its centre.
		GameObject cam = Camera("Main Camera", null, 0, 5, -12);
		GameObject[] power = Buttons(cam, -3, "Brain", "Shield", "Silecek");
		// Brain and Shield start inactive, so GameObject.Find, and with it Tap, can't reach them
		// until something activates them; Silecek stays active.
		power[0].SetActive(false);
		power[1].SetActive(false);
		GameObject blood = Make("blood", cam.transform, 0, 0, 2);
		// The blood plane starts fully transparent, with alpha 0.
		blood.AddComponent<Renderer>().material.color = new Color(1, 0, 0, 0);
		GameObject scoring = Make("scoring", null, 0, 0, 0);
		// The score panel hangs one unit in front of the camera. Its menu and restart buttons sit
		// one unit below it, and the whole panel starts hidden.
		GameObject score = Make("score_plane", cam.transform, 0, 0, 1);
		score.AddComponent<AudioSource>();
		Buttons(score, -1, "btnMenu", "btnRestart");
		Script<Scorer>(score, "camcam", cam.camera);
		score.SetActive(false);
		// At x 1000 the pause camera and its buttons lie far from every road collider; it starts
		// inactive.
		GameObject pause = Camera("PauseCam", null, 1000, 0, 0);
		pause.AddComponent<GoToMain>();
		Buttons(pause, 2, "btnYes", "btnNo", "btnCancel");
		pause.SetActive(false);
		Make("nearBound", null, 0, 0, -10);
		// Two walls 200 long stand at x -7.5 and 7.5, just outside the outer lanes at -4.5 and
		// 4.5.
		Box(Make("walls", null, -7.5f, 0, 0), 1, 4, 200);
		Box(Make("walls", null, 7.5f, 0, 0), 1, 4, 200);
		Box(Make("l1", null, -4.5f, 0, 0), 3, 1, 10);
		GameObject r1 = Make("r1", null, 0, -2, 63), r2 = Make("r2", null, 0, -2, 63);
		r1.AddComponent<Renderer>();
		r2.AddComponent<Renderer>();
		// A road stripe below the traffic runs into the RoadCollisionControl and is sent back ahead.
		Box(Make("stripe", null, 0, -2, 30), .2f, .2f, 2).AddComponent<CivilMovement>();
		// This 1 by 1 by 1 box sits at z -6, under the road at the stripe's height, and gets r1.
		Script<RoadCollisionControl>(Box(Make("RoadCollisionControl", null, 0, -2, -6), 1, 1, 1), "r1", r1);
		// The 22 civils alternate by index. Even indexes become zombies, each with a model and a
		// hidden hit child. Odd indexes become civil cars. i / 2 numbers both kinds alike: i 6
		// gives zombie3 and i 7 gives civilcar3.
		GameObject[] civils = new GameObject[22], props = new GameObject[15];
		for(int i = 0; i < civils.Length; i++)
		{
			if(i % 2 == 1) { civils[i] = Box(Make("civilcar" + i / 2, null, 0, 0, 0), 1.8f, 2, 4); continue; }
			civils[i] = Box(Make("zombie" + i / 2, null, 0, 0, 0), 1.8f, 2, 1.8f);
			Make("model", civils[i].transform, 0, 0, 0).AddComponent<Animation>();
			Make("hit", civils[i].transform, 0, 0, 0).SetActive(false);
		}
		for(int i = 0; i < props.Length; i++) props[i] = Make("prop" + i, null, 0, 0, 0);
		// Prefab takes these objects and their children out of Engine.objects. Their own
		// CivilMovement therefore never runs or collides; only clones made by Instantiate do.
		foreach(GameObject prefab in civils.Concat(props)) Engine.Prefab(prefab).AddComponent<CivilMovement>();
		// The explosion is a prefab too, carrying BloodKiller and Explosion.
		GameObject explode = Engine.Prefab(Make("Explode", null, 0, 0, 0));
		explode.AddComponent<BloodKiller>();
		explode.AddComponent<Explosion>();
		GameObject spawner = Make("Spawwner", null, 0, 0, 0);
		spawner.AddComponent<Helper>();
		Script<RoadControl>(spawner, "cam", pause.camera, "Brain", power[0], "Shield", power[1], "CarShield", carShield,
			"ScoreField", score, "r1", r1, "r2", r2, "Car", car, "SelectedCars", models);
		// The four spawn points stay in the scene at the lane x values and z 60.
		Script<Spawn>(spawner, "Civils", civils, "SpawnPoints", Points(-4.5f, -1.5f, 1.5f, 4.5f));
		// The side props spawn from two points beside the road, at x -10 and 10.
		Script<SideSpawn>(spawner, "Props", props, "SpawnPoints", Points(-10, 10));
		Script<CamFollow>(cam, "Car", car);
		Script<InGameTouch>(cam, "ShieldOBJ", power[1], "CarShield", carShield, "BrainButton", power[0], "Plane", blood);
		// Each text object starts showing "0".
		Script<Trigerasyon>(car, "Explode", explode, "Spawwner", spawner, "score_plane", score, "scoring", scoring,
			"head2", Text("head2", score), "duration2", Text("duration2", score), "heads", Text("heads", scoring),
			"duration", Text("duration", scoring), "mCam", cam, "plane", blood, "ShieldOBJ", power[1], "CarShield", carShield);
	}

	static void Trial()
	{
		// The car here is a plain object with no collider.
		GameObject car = Make("Car", null, 0, 0, 0);
		car.AddComponent<AudioSource>();
		GameObject pause = Camera("PauseCam", null, 1000, 0, 0);
		pause.SetActive(false);
		// One road object stays in the scene one unit down, while a second becomes the prefab for
		// new tiles.
		GameObject road = Make("road", null, 0, -1, 0);
		road.AddComponent<Renderer>();
		GameObject tile = Engine.Prefab(Make("road", null, 0, 0, 0));
		tile.AddComponent<Renderer>();
		Script<RoadTEst>(car, "Road", road, "RoadPrefab", tile, "SelectedCars", Models(car.transform), "cam", pause.camera);
	}

	static void Gyro()
	{
		// top starts one unit above yol and is the only object here with a Rigidbody.
		GameObject yol = Make("yol", null, 0, 0, 0), top = Make("top", null, 0, 1, 0), gyro = Make("GyroTest", null, 0, 0, 0);
		yol.AddComponent<Renderer>();
		top.AddComponent<Rigidbody>();
		gyro.AddComponent<GUIText>();
		Script<GyroTest>(gyro, "yol", yol, "top", top);
	}

	/// <summary>
	/// The parent is set before the local position, so x, y and z are relative to the parent. With
	/// a null parent they are world coordinates.
	/// </summary>
	static GameObject Make(string name, Transform parent, float x, float y, float z)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	static GameObject Box(GameObject o, float width, float height, float depth)
	{
		o.AddComponent<BoxCollider>().size = new Vector3(width, height, depth);
		return o;
	}

	static GameObject Camera(string name, Transform parent, float x, float y, float z)
	{
		// Every camera also gets an AudioSource.
		GameObject cam = Make(name, parent, x, y, z);
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		return cam;
	}

	/// <summary>A row of buttons at height y on the screen of the camera above them, three units apart.</summary>
	static GameObject[] Buttons(GameObject parent, float y, params string[] names)
	{
		GameObject[] row = new GameObject[names.Length];
		// The row is centred on x 0. For three names, (i - 1) * 3 gives -3, 0 and 3; for two, (i -
		// 0.5) * 3 gives -1.5 and 1.5. z 1 puts each button one unit in front of its parent.
		for(int i = 0; i < names.Length; i++)
			row[i] = Box(Make(names[i], parent.transform, (i - (names.Length - 1) / 2f) * 3, y, 1), 1, 1, .1f);
		return row;
	}

	static GameObject[] Models(Transform parent)
	{
		// Seven empty models, car0 to car6, all at the parent's position.
		GameObject[] models = new GameObject[7];
		for(int i = 0; i < models.Length; i++) models[i] = Make("car" + i, parent, 0, 0, 0);
		return models;
	}

	static GameObject[] Points(params float[] xs)
	{
		// Each x gives one unparented point at z 60.
		return xs.Select(x => Make("point", null, x, 0, 60)).ToArray();
	}

	static GameObject Text(string name, GameObject parent)
	{
		GameObject o = Make(name, parent.transform, 0, 0, 0);
		o.AddComponent<GUIText>().text = "0";
		return o;
	}

	/// <summary>
	/// fields come in name and value pairs, which Engine.Set writes by reflection whether public or
	/// private. A misspelt name throws, and an odd count runs past the array.
	/// </summary>
	static T Script<T>(GameObject o, params object[] fields) where T : MonoBehaviour, new()
	{
		T script = o.AddComponent<T>();
		for(int i = 0; i < fields.Length; i += 2) Engine.Set(script, (string)fields[i], fields[i + 1]);
		return script;
	}
}
