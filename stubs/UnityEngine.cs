/*
 * Stand-in for the Unity engine (4.x API): a plain replacement of the members that the game's
 * scripts and Utility call, so that they build and run off the engine. Nothing here renders,
 * plays sound or simulates physics; the host's part (scene, frames, touches) is in Engine.cs.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;
		internal bool keptOnLoad;

		// As in Unity, a destroyed object counts as null.
		public static implicit operator bool (Object o) { return (object)o != null && !o.destroyed; }
		public static bool operator == (Object x, Object y) { return (object)x == y || !x && !y; }
		public static bool operator != (Object x, Object y) { return !(x == y); }
		public override bool Equals (object o) { return base.Equals(o); }
		public override int GetHashCode () { return base.GetHashCode(); }

		public static void Destroy (Object o) {
			o.destroyed = true;
			Engine.objects.Remove(o as GameObject);
		}

		public static void DontDestroyOnLoad (Object o) {
			o.keptOnLoad = true;
		}
	}

	public class GameObject : Object {
		public readonly Transform transform;
		public int layer;
		public bool activeSelf { get; private set; }
		internal readonly List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T) return (T)c;
			}
			return null;
		}

		public static GameObject Find (string name) {
			return Engine.objects.Find(o => o.activeSelf && o.name == name);
		}

		// Calls the named method, public or not, on each script of this object.
		public void SendMessage (string methodName) {
			bool received = false;
			foreach (Component c in components.ToArray()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && Engine.Call(b, methodName)) received = true;
			}
			if (!received) Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;

		public static void print (object message) {
			Console.WriteLine(message);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set { parentTransform = value; value.children.Add(this); }
		}

		public Transform GetChild (int index) {
			return children[index];
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Bounds {
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size) { this.center = center; this.size = size; }

		// 2D colliders' bounds: the stand-in compares x and y.
		public bool Intersects (Bounds other) {
			return Math.Abs(center.x - other.center.x) * 2 <= size.x + other.size.x
				&& Math.Abs(center.y - other.center.y) * 2 <= size.y + other.size.y;
		}
	}

	public struct LayerMask {
		public int value;

		public static implicit operator int (LayerMask mask) { return mask.value; }
	}

	public abstract class Collider2D : Component {
		public bool enabled = true;
		public abstract Bounds bounds { get; }
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		// From the transform, whether or not the object is active.
		public override Bounds bounds {
			get {
				Vector3 p = transform.position, s = transform.localScale;
				return new Bounds(new Vector3(p.x + offset.x, p.y + offset.y, p.z), new Vector3(size.x * s.x, size.y * s.y, 0));
			}
		}
	}

	public class Physics2D {
		public static Collider2D OverlapPoint (Vector2 point) {
			return OverlapPoint(point, -1);
		}

		// The enabled collider of an active object in the mask that holds the point, lowest z first.
		public static Collider2D OverlapPoint (Vector2 point, int layerMask) {
			Collider2D found = null;
			foreach (GameObject o in Engine.objects) {
				Collider2D c = o.collider2D;
				if (!o.activeSelf || c == null || !c.enabled || (layerMask & 1 << o.layer) == 0) continue;
				if (new Bounds(point, new Vector3()).Intersects(c.bounds) && (found == null || o.transform.position.z < found.transform.position.z)) found = c;
			}
			return found;
		}
	}

	public class SpriteRenderer : Component {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Animator : Component {
		public float speed = 1;
		/// <summary>The last trigger set, for the host to read.</summary>
		public string trigger;

		public void SetTrigger (string name) {
			trigger = name;
		}
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Time {
		// One fixed step a frame.
		const float step = 0.02f;
		public static float deltaTime { get { return step; } }
		public static float smoothDeltaTime { get { return step; } }
		public static float fixedDeltaTime { get { return step; } }
	}

	public class Application {
		public static int loadedLevel { get; private set; }

		// Records the level; the stand-in has no scenes to load.
		public static void LoadLevel (int index) {
			loadedLevel = index;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;

		public Touch (TouchPhase phase, Vector2 position) { this.phase = phase; this.position = position; }
	}

	public class Input {
		/// <summary>This frame's touches, set by the host.</summary>
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index) {
			return touches[index];
		}
	}

	public class Camera {
		public static readonly Camera main = new Camera();

		// The stand-in's screen points are world points.
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return position;
		}
	}

	// The phone's side: a call is printed, as the phone would carry it out.
	public class AndroidJavaObject {
		protected readonly string className;

		public AndroidJavaObject (string className) {
			this.className = className;
		}

		public T Call<T> (string methodName, params object[] args) {
			Console.WriteLine(className + "." + methodName + "(" + string.Join(", ", args) + ")");
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base(className) {
		}

		public T GetStatic<T> (string fieldName) {
			return (T)(object)new AndroidJavaObject(className + "." + fieldName);
		}
	}
}
