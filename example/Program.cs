/*
 * Plays the engine's part on the stand-in: builds the bath scene as the engine would load it,
 * then drags the soap, the shower and the towel over the body with touches, one frame a touch.
 */
using System;
using System.Linq;
using UnityEngine;
using static UnityEngine.Engine;

class Program {
	static readonly LayerMask tools = new LayerMask { value = 1 << 8 };

	static GameObject Tool (string name, float x) {
		GameObject tool = Add(name, x, 3);
		tool.layer = 8;
		return tool;
	}

	static GameObject Listener<T> () where T : MonoBehaviour, new() {
		GameObject o = new GameObject(typeof(T).Name);
		o.AddComponent<AudioSource>();
		AddScript<T>(o);
		return o;
	}

	// Down on the tool, across the body, up at its end; then what is shown now.
	static void Drag (string step, float x) {
		Frame(TouchPhase.Began, x, 3);
		for (int i = -1; i <= 1; i++) Frame(TouchPhase.Moved, i, 0);
		Frame(TouchPhase.Ended, 1, 0);
		Console.WriteLine("{0}: bubbles {1}/9, dirt spot {2}, drops {3}/5, nav buttons {4}", step, Count("soapbubble"),
			Shown("dirtSpot"), Count("waterDrop"), Shown("leftNavBtn"));
	}

	static int Count (string name) {
		return objects.Count(o => o.name.StartsWith(name) && o.activeSelf);
	}

	static string Shown (string name) {
		return GameObject.Find(name) ? "shown" : "hidden";
	}

	static void Main () {
		Add("dirtSpot", 0, 0);
		Add("leftNavBtn", -4, -4);
		Add("rightNavBtn", 4, -4);
		Add("tutorial", 0, 4, false);
		for (int i = 0; i < 9; i++) Add("soapbubble" + (i + 1), i % 3 - 1, (i / 3 - 1) * 0.4f, false);
		for (int i = 0; i < 5; i++) Add("waterDrop" + (i + 1), (i - 2) * 0.5f, 0.2f, false);

		ItemDraging soap = AddScript<ItemDraging>(Tool("soapDrag", -3));
		soap.listener = Listener<soap>();
		soap.layermask = tools;

		ShowerDraging shower = AddScript<ShowerDraging>(Tool("showerDrag", 0));
		new GameObject("water").transform.parent = shower.transform;
		shower.transform.GetChild(0).gameObject.SetActive(false);
		shower.listener = Listener<shower>();
		shower.layermask = tools;
		shower.x = 1.2f;
		shower.y = 1.2f;

		ItemDraging towel = AddScript<ItemDraging>(Tool("towelDrag", 3));
		towel.listener = Listener<Towel>();
		towel.layermask = tools;

		Drag("soap", -3);
		Drag("shower", 0);
		Drag("towel", 3);
	}
}
