using System;
using System.IO;
using UnityEngine;
using static UnityEngine.Engine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the engine's part: each test starts from an empty scene with the shared state that the
/// tests change as at launch.
/// </summary>
public abstract class SceneTest {
	protected SceneTest () {
		NewScene();
		AppController.itemNoArr = new int[5];
		AppController.spa2 = AppController.spa3 = false;
		AppController.stone1 = AppController.stone2 = AppController.stone3 = false;
		AppController.isMusic = true;
		spritechange.ind = 0;
	}

	// An object with a sound and the script T.
	protected T WithSound<T> (string name) where T : MonoBehaviour, new() {
		GameObject o = Add(name, 9, 9);
		o.AddComponent<AudioSource>();
		return AddScript<T>(o);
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
