/*
 * Lets touch 0 drag this object by its own collider and reports the drag to a listener. A grab
 * scales it to the Inspector x and y and shows its first child. On each drag frame it follows the
 * finger, hides the five water drops and sends MessageReceived. Release restores its position and
 * scale, sends MessageReceivedShower and hides the child.
 */
using UnityEngine;

public class ShowerDraging : MonoBehaviour {

	bool detected;
	Vector2 offset;
	Vector3 initialPosition;
	bool insideCollider = false;
	Vector3 initialScale;
	public GameObject listener;
	public GameObject waterDrop1;
	public GameObject waterDrop2;
	public GameObject waterDrop3;
	public GameObject waterDrop4;
	public GameObject waterDrop5;
	public float x;
	public float y;	
	public LayerMask layermask;

	void Awake () {
		initialPosition = transform.position;
		initialScale = transform.localScale;
	}

	void Start () {
		
	}

	void Update () {
		
		if (Utility.isTouched()) {
			
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Began) {
				if (collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(), layermask) && insideCollider == false && detected == false){
					transform.localScale=new Vector3(x,y,1);
					detected = true;
					insideCollider = true;
					// Keeps the grab point under the finger: an object at (1, 2) touched at (0.5,
					// 1.5) gives offset (0.5, 0.5), so a finger at (2, 2) puts it at (2.5, 2.5).
					offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
					transform.GetChild(0).gameObject.SetActive(true);
				}
			}
			
			if (detected) {
				transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
				waterDrop1.SetActive(false);
				waterDrop2.SetActive(false);
				waterDrop3.SetActive(false);
				waterDrop4.SetActive(false);
				waterDrop5.SetActive(false);
				listener.SendMessage("MessageReceived");

			}

			if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected) {
				detected = false;
				insideCollider = false;
				// The drops come back only on a release with y above -0.1476; a lower release
				// leaves them hidden.
				if(transform.position.y > -0.1476f){
				waterDrop1.SetActive(true);
				waterDrop2.SetActive(true);
				waterDrop3.SetActive(true);
				waterDrop4.SetActive(true);
				waterDrop5.SetActive(true);
				}
				transform.position=initialPosition;
				transform.localScale=initialScale;
				listener.SendMessage("MessageReceivedShower");
				transform.GetChild(0).gameObject.SetActive(false);
			}
		}

	}

}
