// Stand-in for the Unity engine (UnityEngine), which can't be had here: objects, components and their
// shortcuts, with only the members that src/ calls and what a host needs to build a scene.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		internal Object Clone() { return (Object)MemberwiseClone(); }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object o) { if(o) Engine.doomed.Add(o); }

		public static void DestroyImmediate(Object o) { Engine.Remove(o); }

		/// <summary>Clones a GameObject with its children and components, named with "(Clone)".</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.Copy((GameObject)original, null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach(Component c in components)
				if(c is T) return (T)c;
			return null;
		}

		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		/// <summary>Finds active objects only.</summary>
		public static GameObject Find(string name)
		{
			foreach(GameObject o in Engine.objects)
				if(o.name == name && o.activeInHierarchy) return o;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return gameObject.camera; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Animation animation { get { return gameObject.animation; } }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message) { System.Console.Error.WriteLine(message); }

		/// <summary>Runs the named coroutine at once up to its first yield.</summary>
		public void StartCoroutine(string methodName)
		{
			Engine.Resume(this, (IEnumerator)Engine.Call(this, methodName, null));
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				if(parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if(value != null) value.children.Add(this);
				position = p;
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform GetChild(int index) { return children[index]; }

		public void Translate(Vector3 translation) { position += rotation * translation; }

		public void Translate(float x, float y, float z, Space relativeTo = Space.Self)
		{
			Vector3 v = new Vector3(x, y, z);
			position += relativeTo == Space.World ? v : rotation * v;
		}

		public void RotateAroundLocal(Vector3 axis, float angle) { rotation = rotation * Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis); }
	}

	/// <summary>An orthographic camera looking along +z: a screen point is the offset from the camera in world units.</summary>
	public class Camera : Component
	{
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(transform.position + new Vector3(position.x, position.y, 0), Vector3.forward); }
		public Vector3 WorldToScreenPoint(Vector3 position) { return position - transform.position; }
	}

	public class Collider : Component { }

	/// <summary>An axis-aligned box around the object's position; rotation and scale are not applied.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal float Min(int axis) { return transform.position[axis] + center[axis] - size[axis] / 2; }
		internal float Max(int axis) { return Min(axis) + size[axis]; }
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
		public Vector2 mainTextureOffset;
	}

	/// <summary>Draws nothing; keeps its materials.</summary>
	public class Renderer : Component
	{
		public Material[] materials = { new Material() };
		public Material material { get { return materials[0]; } }
	}

	public class GUIText : Component
	{
		public string text = "";
	}

	/// <summary>Plays no sound.</summary>
	public class AudioSource : Component
	{
		public float pitch = 1;
		public void Play() { }
	}

	public enum WrapMode { Default, Loop }

	/// <summary>Keeps the name of the clip that plays; moves nothing.</summary>
	public class Animation : Component
	{
		public WrapMode wrapMode;
		string playing;
		public bool Play(string animation) { playing = animation; return true; }
		public bool IsPlaying(string name) { return playing == name; }
	}

	public enum ForceMode { Acceleration }

	/// <summary>A unit mass without gravity; the frame loop moves it by its velocity.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void AddForce(Vector3 force, ForceMode mode) { velocity += force * Time.deltaTime; }
	}

	public enum Space { World, Self }

	public class SerializeField : System.Attribute { }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
