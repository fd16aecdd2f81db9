/*
 * Touch helpers for the scripts: the first touch, its phase and world position, and taps on a
 * collider.
 */
using UnityEngine;

public class Utility {

	public static bool isTouched () {
		return Input.touchCount > 0;
	}

	public static TouchPhase getTouched_Phase2D (int index) {
		return Input.GetTouch(index).phase;
	}

	public static Vector2 getPositionVector2 () {
		return Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
	}

	// A touch has just begun over this collider.
	public static bool isClicked_2D (Collider2D collider) {
		return isTouched() && getTouched_Phase2D(0) == TouchPhase.Began && Physics2D.OverlapPoint(getPositionVector2()) == collider;
	}
}
