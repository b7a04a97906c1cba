using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// The game keeps its state in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts as the game does on a fresh start: static fields as they first were, no
/// PlayerPrefs, the example's scenes registered; what the stand-ins print is kept in output.</summary>
public abstract class Fresh
{
	static readonly List<Tuple<FieldInfo, object>> first = new[] { typeof(GameVARS), typeof(Helper), typeof(AchivementsEngine),
		typeof(ADS), typeof(RoadTEst), typeof(Time), typeof(Input), typeof(Engine), typeof(PlayGamesPlatform), typeof(Social) }
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => Tuple.Create(f, f.GetValue(null))).ToList();
	protected readonly StringWriter output = new StringWriter();

	protected Fresh()
	{
		foreach(Tuple<FieldInfo, object> f in first) f.Item1.SetValue(null, f.Item2);
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
		Scenes.Register();
	}

	protected static PlayGamesPlatform Games { get { return PlayGamesPlatform.Instance; } }

	/// <summary>Loads the level and runs its first frame, so that Start has run.</summary>
	protected static void Load(string level)
	{
		Engine.Load(level);
		Engine.Frame();
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static void Tap(params string[] names) { foreach(string name in names) Program.Tap(name); }

	protected static void Wait(float seconds) { Program.Wait(seconds); }

	protected static string Level { get { return Application.loadedLevelName; } }

	protected static string Text(string name) { return Find(name).guiText.text; }

	protected string[] Printed() { return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries); }
}
