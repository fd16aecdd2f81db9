/*
 * Stand-in for the Unity engine's host side: the scene's objects, the player loop's frame and the
 * start of an empty scene. Tests and the example do the engine's part through it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject>();

		/// <summary>
		/// One frame: pending Awake of active objects, then pending Start, then Update of the
		/// active ones.
		/// </summary>
		public static void Frame () {
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in objects) {
				foreach (Component c in o.components) {
					if (c is MonoBehaviour) behaviours.Add((MonoBehaviour)c);
				}
			}
			foreach (MonoBehaviour b in behaviours) {
				if (!b.awoken && b.gameObject.activeSelf) { b.awoken = true; Call(b, "Awake"); }
			}
			foreach (MonoBehaviour b in behaviours) {
				if (b.awoken && !b.started && b.gameObject.activeSelf) { b.started = true; Call(b, "Start"); }
			}
			foreach (MonoBehaviour b in behaviours) {
				if (b.started && b.gameObject.activeSelf) Call(b, "Update");
			}
		}

		/// <summary>One frame with the first touch in this phase at (x, y) on the screen.</summary>
		public static void Frame (TouchPhase phase, float x, float y) {
			Input.touches = new[] { new Touch(phase, new Vector2(x, y)) };
			Frame();
		}

		/// <summary>Destroys every object but those kept by DontDestroyOnLoad.</summary>
		public static void NewScene () {
			foreach (GameObject o in objects.ToArray()) {
				if (!o.keptOnLoad) Object.Destroy(o);
			}
			Input.touches = new Touch[0];
		}

		/// <summary>Adds an object at (x, y) with a unit box collider.</summary>
		public static GameObject Add (string name, float x, float y, bool active = true) {
			GameObject o = new GameObject(name);
			o.transform.position = new Vector3(x, y, 0);
			o.AddComponent<BoxCollider2D>();
			o.SetActive(active);
			return o;
		}

		/// <summary>
		/// Adds the script T to the object, its public GameObject fields set to the scene's objects of
		/// those names, as a loaded scene sets them.
		/// </summary>
		public static T AddScript<T> (GameObject o) where T : MonoBehaviour, new() {
			T script = o.AddComponent<T>();
			foreach (FieldInfo f in typeof(T).GetFields()) {
				GameObject named = objects.Find(x => x.name == f.Name);
				if (f.FieldType == typeof(GameObject) && named != null) f.SetValue(script, named);
			}
			return script;
		}

		internal static bool Call (MonoBehaviour b, string methodName) {
			MethodInfo m = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null) return false;
			m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
			return true;
		}
	}
}
