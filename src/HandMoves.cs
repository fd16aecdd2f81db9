/*
 * Uses the same touch-driven animation control as BothHandsMov, with the "clickHands" trigger. It
 * adds three parameterless methods that hide the hands, show the both-hands object and hide the
 * first big green spot.
 */
using UnityEngine;

public class HandMoves : MonoBehaviour {

	bool detected;
	Vector2 offset;
	Vector3 initialPosition;
	Animator handsMov;
	public GameObject hands;
	public GameObject bothHands;
	public GameObject greenBigSpot1;

	void Awake () {
	}

	void Start () {
		handsMov = GetComponent<Animator>();
		initialPosition = transform.position;
	}

	void Update () {
		if (Utility.isTouched()) {
			// Any touch that begins arms the animation; there is no hit test, so touching anywhere
			// on screen counts.
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began) {
				detected = true;
				offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
			}
			if (detected) {
				handsMov.SetTrigger("clickHands");
				if (Utility.getTouched_Phase2D(0) == TouchPhase.Moved){
						handsMov.speed = 1;
				}
			}
			
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended) {
				detected = false;
				transform.position = initialPosition;
				handsMov.speed = 0;
			}
		}
	}

	void bigSpotDisable () {
		greenBigSpot1.SetActive (false);
	}

	void Bhands () {
		bothHands.SetActive (true);
	}

	void Hands () {
		hands.SetActive (false);
	}


}
