/*
 * Lets the player drag this stone onto its target stone1 and records the placement in
 * AppController.stone1. Awake switches the collider off, so the stone cannot be grabbed until
 * something re-enables it. While it is dragged, the tutorial, the target and the ring are shown.
 * When its bounds touch the target's, it hides itself, tints the target and, once all three
 * AppController stone flags are set, starts the loading bar's "click" animation.
 */
using UnityEngine;

public class StoneDrag : MonoBehaviour {
	
	bool detected;
	bool placed;
	Vector3 initialPosition;
	Vector2 offset;
	Animator loadingAnimator;
	SpriteRenderer stone1SpriteRenderer;
	public GameObject stone1;
	public GameObject ringToDeactive;
	public GameObject tutorial;
	public GameObject loadingBar;
	Color placedColor;
	
	void Awake () {
		stone1SpriteRenderer = stone1.GetComponent<SpriteRenderer> ();
		loadingAnimator = loadingBar.GetComponent<Animator> ();
		initialPosition = transform.position;
		gameObject.collider2D.enabled = false;
		

	}
	
	void Start () {

		placedColor = new Color(stone1SpriteRenderer.color.r,stone1SpriteRenderer.color.g,stone1SpriteRenderer.color.b,255);


	}
	
	void Update () {
		if (Utility.isTouched()) {
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Began &&  collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2()) && placed == false && detected == false){
				detected = true;
				offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
			}
			if (detected) {
				transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
				tutorial.SetActive(true);
				stone1.SetActive (true);
				ringToDeactive.SetActive(true);
				
				if (gameObject.collider2D.bounds.Intersects(stone1.collider2D.bounds) ) {
					// From here the object is inactive, so its Update stops running and the
					// release branch below no longer hides the target or clears placed; the tinted
					// target stays visible.
					gameObject.SetActive(false);
					detected = false;
					placed = true;
					stone1SpriteRenderer.color = placedColor;
					ringToDeactive.SetActive(false);
					transform.position = initialPosition;

					detected = false;
					
					AppController.stone1=true;
					if (AppController.stone1 == true && AppController.stone2 == true && AppController.stone3 == true) {
						loadingBar.SetActive(true);
						loadingAnimator.SetTrigger ("click");
					}
					
				}
			}
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended) {
				detected = false;
				placed = false;
				transform.position = initialPosition;

				tutorial.SetActive(false);
				stone1.SetActive (false);
			}			
		}
	}
	
}
