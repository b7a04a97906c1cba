// Stand-in for the Unity engine (UnityEngine), which can't be had here: the player loop that Unity runs on
// a phone (levels, frames, input, time, physics of box colliders, coroutines), driven by a host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side: register and load scenes, set serialized fields, run frames.</summary>
	public static class Engine
	{
		public const float FrameTime = 1f / 30;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		internal static readonly List<Object> doomed = new List<Object>();
		internal static string pending;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static List<KeyValuePair<MonoBehaviour, IEnumerator>> routines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		static HashSet<Tuple<BoxCollider, BoxCollider>> touching = new HashSet<Tuple<BoxCollider, BoxCollider>>();

		public static void Scene(string name, Action build) { scenes[name] = build; }

		/// <summary>Level names match case-insensitively, as in Unity.</summary>
		public static void Load(string name)
		{
			string level = scenes.Keys.FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
			if(level == null) { Console.Error.WriteLine("Level '" + name + "' couldn't be loaded"); return; }
			foreach(GameObject o in objects) o.destroyed = true;
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			touching.Clear();
			Application.loadedLevelName = level;
			Time.timeSinceLevelLoad = 0;
			scenes[level]();
		}

		/// <summary>Takes an object and its children out of the scene, to be cloned as a prefab.</summary>
		public static GameObject Prefab(GameObject o)
		{
			objects.Remove(o);
			foreach(Transform child in o.transform.children) Prefab(child.gameObject);
			return o;
		}

		/// <summary>Sets what a serialized field holds.</summary>
		public static void Set(object target, string field, object value)
		{
			target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
		}

		/// <summary>One frame: Start, rigidbodies, triggers, Update, coroutines, then destroys and level loads.</summary>
		public static void Frame(Touch[] touches = null, KeyCode key = KeyCode.None)
		{
			Input.touches = touches ?? new Touch[0];
			Input.key = key;
			// Every frame lasts exactly 1/30 s of game time, where Unity measures real frame time.
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach(MonoBehaviour s in Live<MonoBehaviour>())
				if(!s.started && s.gameObject.activeInHierarchy) { s.started = true; Call(s, "Start", null); }
			foreach(Rigidbody body in Live<Rigidbody>()) body.transform.position += body.velocity * Time.deltaTime;
			Triggers();
			foreach(MonoBehaviour s in Live<MonoBehaviour>())
				if(s.started && s.gameObject.activeInHierarchy) Call(s, "Update", null);
			foreach(KeyValuePair<MonoBehaviour, IEnumerator> r in routines.ToList())
			{
				WaitForSeconds wait = r.Value.Current as WaitForSeconds;
				if(!r.Key.gameObject.activeInHierarchy) routines.Remove(r);
				else if(wait == null || (wait.seconds -= Time.deltaTime) <= 0) { routines.Remove(r); Resume(r.Key, r.Value); }
			}
			foreach(Object o in doomed.ToList()) Remove(o);
			doomed.Clear();
			if(pending != null) { string level = pending; pending = null; Load(level); }
		}

		internal static List<T> Live<T>() where T : Component
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToList();
		}

		/// <summary>
		/// Every pair of overlapping active boxes gets the messages, with no Rigidbody or trigger
		/// flag needed and no OnTriggerExit when they part. Unity needs a Rigidbody in the pair and
		/// a trigger collider, and sends OnTriggerExit.
		/// </summary>
		static void Triggers()
		{
			List<BoxCollider> boxes = Live<BoxCollider>();
			HashSet<Tuple<BoxCollider, BoxCollider>> now = new HashSet<Tuple<BoxCollider, BoxCollider>>();
			for(int i = 0; i < boxes.Count; i++)
				for(int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					if(!Enumerable.Range(0, 3).All(k => a.Min(k) < b.Max(k) && b.Min(k) < a.Max(k))) continue;
					Tuple<BoxCollider, BoxCollider> pair = Tuple.Create(a, b);
					string message = touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter";
					now.Add(pair);
					foreach(MonoBehaviour s in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(s, message, b);
					foreach(MonoBehaviour s in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(s, message, a);
				}
			touching = now;
		}

		/// <summary>Calls a script's method by name, if it has one; like Unity, an exception is logged and the frame goes on.</summary>
		internal static object Call(MonoBehaviour target, string method, object argument)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(m == null) return null;
			try { return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { argument }, null); }
			catch(Exception e) { Console.Error.WriteLine(e); return null; }
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if(routine.MoveNext()) routines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(owner, routine));
		}

		internal static GameObject Copy(GameObject original, Transform parent)
		{
			GameObject copy = (GameObject)original.Clone();
			copy.components = original.components.Select(c => (Component)c.Clone()).ToList();
			foreach(Component c in copy.components) c.gameObject = copy;
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.children = new List<Transform>();
			copy.transform.parent = parent;
			objects.Add(copy);
			foreach(Transform child in original.transform.children) Copy(child.gameObject, copy.transform);
			return copy;
		}

		internal static void Remove(Object o)
		{
			if(!o) return;
			o.destroyed = true;
			GameObject g = o as GameObject;
			if(g == null) { ((Component)o).gameObject.components.Remove((Component)o); return; }
			objects.Remove(g);
			foreach(Transform child in g.transform.children.ToList()) Remove(child.gameObject);
			g.transform.parent = null;
		}
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum TouchPhase { Began, Ended }

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		internal static KeyCode key;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode code) { return code != KeyCode.None && code == key; }
	}

	/// <summary>deltaTime is the frame's 1/30 s scaled by timeScale.</summary>
	public static class Time
	{
		public static float deltaTime, timeSinceLevelLoad, timeScale = 1;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		/// <summary>The switch happens at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pending = name; }
		/// <summary>
		/// This returns nothing and switches at the end of the frame as LoadLevel does. Unity's
		/// returns an AsyncOperation and loads in the background.
		/// </summary>
		public static void LoadLevelAsync(string name) { Engine.pending = name; }
		public static void Quit() { Engine.quit = true; }
	}

	/// <summary>Kept in memory for the run of the program.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static bool HasKey(string key) { return ints.ContainsKey(key); }
		public static int GetInt(string key) { int value; ints.TryGetValue(key, out value); return value; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		/// <summary>
		/// Nothing reaches disk, unlike Unity, which keeps PlayerPrefs between runs.
		/// </summary>
		public static void Save() { }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>Hits the nearest active box collider on the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach(BoxCollider box in Engine.Live<BoxCollider>())
			{
				// A ray that starts inside a box hits it at distance 0 here, whereas Unity's
				// Raycast does not detect colliders that contain the ray's origin.
				float near = 0, far = float.MaxValue;
				for(int k = 0; k < 3; k++)
				{
					float o = ray.origin[k], d = ray.direction[k];
					if(d == 0) { if(o < box.Min(k) || o > box.Max(k)) far = -1; continue; }
					float t1 = (box.Min(k) - o) / d, t2 = (box.Max(k) - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if(near <= far && near < hitInfo.distance) { hitInfo.collider = box; hitInfo.distance = near; }
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>Hands each call on to the platform that is active.</summary>
	public static class Social
	{
		/// <summary>
		/// Active stays null until a platform is set, so these calls throw before that; Unity
		/// supplies a default platform.
		/// </summary>
		public static SocialPlatforms.ISocialPlatform Active;
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}
}
