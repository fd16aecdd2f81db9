/*
 * Dries water drops under a dragged towel. Each MessageReceived call hides the navigation buttons,
 * shows the tutorial and deactivates every drop whose bounds overlap towelDrag; MessageReceived2
 * stops the sound and brings the buttons back.
 */
using UnityEngine;

public class Towel : MonoBehaviour {

	
	public GameObject towelDrag;
	public GameObject waterDrop1;
	public GameObject waterDrop2;
	public GameObject waterDrop3;
	public GameObject waterDrop4;
	public GameObject waterDrop5;
	public GameObject leftNavBtn;
	public GameObject rightNavBtn;
	public GameObject tutorial;


	void Awake () {

	}

	void MessageReceived () {
		leftNavBtn.SetActive(false);
		rightNavBtn.SetActive(false);
		tutorial.SetActive(true);

		if (towelDrag.collider2D.bounds.Intersects(waterDrop1.collider2D.bounds)) {
			waterDrop1.SetActive(false);
			// The sound starts only when it is silent, so drops wiped in one call, or on
			// consecutive calls, play it once instead of restarting it each time.
			if(!audio.isPlaying){
				audio.Play();
			}
		}
		if (towelDrag.collider2D.bounds.Intersects(waterDrop2.collider2D.bounds)) {
			waterDrop2.SetActive(false);
			if(!audio.isPlaying){
				audio.Play();
			}
		}
		if (towelDrag.collider2D.bounds.Intersects(waterDrop3.collider2D.bounds)) {
			waterDrop3.SetActive(false);
			if(!audio.isPlaying){
				audio.Play();
			}
		}
		if (towelDrag.collider2D.bounds.Intersects(waterDrop4.collider2D.bounds)) {
			waterDrop4.SetActive(false);
			if(!audio.isPlaying){
				audio.Play();
			}
		}
		if (towelDrag.collider2D.bounds.Intersects(waterDrop5.collider2D.bounds)) {
			waterDrop5.SetActive(false);
			if(!audio.isPlaying){
				audio.Play();
			}
		}

	}
	
	void MessageReceived2 () {
		audio.Stop();
		leftNavBtn.SetActive(true);
		rightNavBtn.SetActive(true);
		tutorial.SetActive(false);
		
	}


}
