/*
 * Drives this object's Animator from touch 0 and exposes parameterless methods that switch other
 * scene objects on or off. A touch starting anywhere arms the animation; it runs at speed 1 once
 * the finger moves and freezes at speed 0 on release, when the object also returns to its start
 * position.
 */
using UnityEngine;

public class BothHandsMov : MonoBehaviour {

	bool detected;
	Vector3 initialPosition;
	Animator handsMov;
	public GameObject hands;
	public GameObject dress;
	public GameObject sunBlockParentBottle;
	public GameObject tutorial;
	public GameObject stone1;
	public GameObject stone2;
	public GameObject stone3;
	public GameObject brush;

	void Awake () {
	}

	void Start () {
		handsMov = GetComponent<Animator>();
		initialPosition = transform.position;
	}

	void Update () {
		if (Utility.isTouched()) {
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began) {
				detected = true;
			}
			if (detected) {
				handsMov.SetTrigger("clickBhands");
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

	void Dress () {
	dress.SetActive (false);
		hands.SetActive (false);
	}

	void SunBlockParentBottle () {
		sunBlockParentBottle.SetActive(true);
	}

	void Navigations () {
		tutorial.SetActive (false);
	}

	/// <summary>
	/// Turns these colliders back on so OverlapPoint can hit them again, which StoneDrag and
	/// StoneDrag2 need, since each switches its own collider off in Awake.
	/// </summary>
	void StonesColliderEnable () {
		stone1.collider2D.enabled = true;
		stone2.collider2D.enabled = true;
		stone3.collider2D.enabled = true;
		brush.collider2D.enabled = true;
	}
	
}
