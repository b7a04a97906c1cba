// The example host: plays the part that Unity plays on a phone. It loads a scene (intro, or the one named
// as the argument), then reads one command a line: tap NAME, tilt X [Y Z], escape, wait SECONDS, show.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		Engine.Load(args.Length > 0 ? args[0] : "intro");
		string line;
		while(!Engine.quit && (line = Console.ReadLine()) != null)
		{
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if(word.Length == 0) continue;
			if(word[0] == "tap" && word.Length > 1) Tap(word[1]);
			else if(word[0] == "tilt") Input.acceleration = new Vector3(Number(word, 1), Number(word, 2), Number(word, 3));
			else if(word[0] == "escape") Engine.Frame(null, KeyCode.Escape);
			else if(word[0] == "wait") Wait(Number(word, 1));
			else if(word[0] == "show") Show();
			else Console.WriteLine("commands: tap NAME, tilt X [Y Z], escape, wait SECONDS, show");
		}
	}

	static float Number(string[] word, int index)
	{
		return index < word.Length ? float.Parse(word[index], CultureInfo.InvariantCulture) : 0;
	}

	/// <summary>A touch that ends on the button, at the screen point where the camera above it sees it, then one frame.</summary>
	public static void Tap(string name)
	{
		GameObject button = GameObject.Find(name);
		if(!button) { Console.WriteLine("no button " + name); return; }
		Transform screen = button.transform;
		while(!screen.camera) screen = screen.parent;
		Vector3 point = screen.camera.WorldToScreenPoint(button.transform.position);
		Engine.Frame(new[] { new Touch { position = new Vector2(point.x, point.y), phase = TouchPhase.Ended } });
	}

	public static void Wait(float seconds)
	{
		for(int i = (int)Math.Round(seconds / Engine.FrameTime); i > 0 && !Engine.quit; i--) Engine.Frame();
	}

	static void Show()
	{
		Console.WriteLine("level " + Application.loadedLevelName);
		foreach(GameObject o in Engine.objects)
			if(o.activeInHierarchy) Console.WriteLine(o.name + " " + o.transform.position + (o.guiText ? " \"" + o.guiText.text + "\"" : ""));
	}
}
