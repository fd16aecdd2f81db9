/*
 * Moves the object with the first touch once a touch begins on its collider, messaging the
 * listener on each touched frame, and returns it to its Awake position when that touch ends.
 */
using UnityEngine;

public class ItemDraging : MonoBehaviour {

	bool detected;
	Vector2 offset;
	Vector3 initialPosition;
	public GameObject listener;
	public LayerMask layermask;

	void Awake () {
		initialPosition = transform.position;
	}

	void Update () {

		if (Utility.isTouched()) {

			if (Utility.getTouched_Phase2D(0) == TouchPhase.Began) {
				if (collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(), layermask) && detected == false){
					detected = true;
					offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
				}
			}

			// The Began frame lands here too: the offset puts the object where it already is, and
			// MessageReceived is sent.
			if (detected) {
				transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
				listener.SendMessage("MessageReceived");
			}

			// The end frame still moves the object and sends MessageReceived above, and only then
			// returns it home and sends MessageReceived2.
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected) {
				detected = false;
				transform.position=initialPosition;
				listener.SendMessage("MessageReceived2");
			}
		}

	}

}
