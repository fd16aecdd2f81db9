using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the engine's part: each test starts from an empty scene with the shared state that the
/// tests change as at launch; scripts get the scene's objects in the public fields of that name.
/// </summary>
public abstract class SceneTest {
	readonly Dictionary<string, GameObject> scene = new Dictionary<string, GameObject>();

	protected SceneTest () {
		Engine.NewScene();
		AppController.itemNoArr = new int[5];
		AppController.spa2 = AppController.spa3 = false;
		AppController.stone1 = AppController.stone2 = AppController.stone3 = false;
		AppController.isMusic = true;
		spritechange.ind = 0;
	}

	// An object with a unit box collider, known to scripts by its name.
	protected GameObject Add (string name, float x, float y, bool active = true) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		o.AddComponent<BoxCollider2D>();
		o.SetActive(active);
		scene[name] = o;
		return o;
	}

	protected T Script<T> (GameObject o) where T : MonoBehaviour, new() {
		T script = o.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields()) {
			if (f.FieldType == typeof(GameObject) && scene.ContainsKey(f.Name)) f.SetValue(script, scene[f.Name]);
		}
		return script;
	}

	// An object with a sound and the script T.
	protected T WithSound<T> (string name) where T : MonoBehaviour, new() {
		GameObject o = Add(name, 9, 9);
		o.AddComponent<AudioSource>();
		return Script<T>(o);
	}

	// One frame with the first touch in this phase at (x, y).
	protected static void Touch (TouchPhase phase, float x, float y) {
		Input.touches = new[] { new Touch(phase, new Vector2(x, y)) };
		Engine.Frame();
	}

	protected static string Printed (Action action) {
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try {
			action();
		} finally {
			Console.SetOut(console);
		}
		return printed.ToString();
	}
}
