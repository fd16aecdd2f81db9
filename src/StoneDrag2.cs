/*
 * Gives stone2 the same drag-to-target behavior as StoneDrag, with AppController.stone2 as its
 * flag. Awake turns its own collider off, so the collider must be re-enabled before a grab works.
 * Overlap with stone2 hides this object, tints stone2 with placedColor, hides the ring and sets
 * the flag. The loading bar starts only when the stone1, stone2 and stone3 flags are all true, so
 * whichever stone is placed last triggers it.
 */
using UnityEngine;

public class StoneDrag2 : MonoBehaviour {
	
	bool detected;
	bool placed;
	Vector3 initialPosition;
	Vector2 offset;
	Animator stone2Animator;
	SpriteRenderer stone2SpriteRenderer;
	Animator loadingAnimator;
	public GameObject stone2;
	public GameObject loadingBar;
	public GameObject ringToDeactive;
	public GameObject tutorial;
	Color placedColor;
	
	void Awake () {
		stone2Animator = stone2.GetComponent<Animator> ();
		stone2SpriteRenderer = stone2.GetComponent<SpriteRenderer> ();
		loadingAnimator = loadingBar.GetComponent<Animator> ();
		initialPosition = transform.position;
		gameObject.collider2D.enabled = false;
		
		
	}
	
	void Start () {
		
		// Built in Start, after Awake has cached the renderer, so the RGB comes from stone2's
		// color when the scene starts.
		placedColor = new Color(stone2SpriteRenderer.color.r,stone2SpriteRenderer.color.g,stone2SpriteRenderer.color.b,255);
	}
	
	void Update () {
		if (Utility.isTouched()) {
			// A grab needs a new touch on this object's collider while it is neither dragging nor
			// placed; placed is cleared on every release, so this guard only matters within one
			// touch.
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Began &&  collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()) && placed == false && detected == false){
				detected = true;
				offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
			}
			if (detected) {
				transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
				tutorial.SetActive(true);
				stone2.SetActive (true);
				ringToDeactive.SetActive(true);
				
				if (gameObject.collider2D.bounds.Intersects(stone2.collider2D.bounds) ) {
					gameObject.SetActive(false);
					detected = false;
					placed = true;
					stone2SpriteRenderer.color = placedColor;
					ringToDeactive.SetActive(false);
					
					detected = false;
					
					AppController.stone2=true;
					if (AppController.stone1 == true && AppController.stone2 == true && AppController.stone3 == true) {
						loadingBar.SetActive(true);
						loadingAnimator.SetTrigger ("click");
					}
					transform.position = initialPosition;
					
				}
			}
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended) {
				detected = false;
				placed = false;
				transform.position = initialPosition;
				
				tutorial.SetActive(false);
				stone2.SetActive (false);
			}			
		}
	}
	
}
