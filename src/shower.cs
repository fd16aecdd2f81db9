/*
 * Washes away soap bubbles and a dirt spot under the dragged shower head. The two public method
 * names match the messages ShowerDraging sends to its listener: MessageReceived on each drag frame
 * and MessageReceivedShower on release. Each MessageReceived call hides the navigation buttons,
 * shows the tutorial and deactivates whichever of the nine bubbles and the dirt spot showerDrag
 * overlaps.
 */
using UnityEngine;

public class shower : MonoBehaviour {

	public GameObject showerDrag;
	public GameObject soapbubble1;
	public GameObject soapbubble2;
	public GameObject soapbubble3;
	public GameObject soapbubble4;
	public GameObject soapbubble5;
	public GameObject soapbubble6;
	public GameObject soapbubble7;
	public GameObject soapbubble8;
	public GameObject soapbubble9;
	public GameObject dirtSpot;
	public GameObject leftNavBtn;
	public GameObject rightNavBtn;
	public GameObject tutorial;


	void Awake () {
		
	}
	
	public void MessageReceived () {
		leftNavBtn.SetActive(false);
		rightNavBtn.SetActive(false);
		tutorial.SetActive(true);

		if (showerDrag.collider2D.bounds.Intersects(soapbubble1.collider2D.bounds)) {
			soapbubble1.SetActive(false);
		// The sound starts only if it is silent, so overlapping, say, three bubbles in one call
		// hides all three but plays the sound once.
		if(!audio.isPlaying){
				audio.Play();
			}
		}
		if (showerDrag.collider2D.bounds.Intersects(soapbubble2.collider2D.bounds)) {
			soapbubble2.SetActive(false);
			if(!audio.isPlaying){
				audio.Play();
			}
		}
		if (showerDrag.collider2D.bounds.Intersects(soapbubble3.collider2D.bounds)) {
			soapbubble3.SetActive(false);
			if(!audio.isPlaying){
				audio.Play();
			}
		}
		if (showerDrag.collider2D.bounds.Intersects(soapbubble4.collider2D.bounds)) {
			soapbubble4.SetActive(false);
			if(!audio.isPlaying){
				audio.Play();
			}
		}
		if (showerDrag.collider2D.bounds.Intersects(soapbubble5.collider2D.bounds)) {
			soapbubble5.SetActive(false);
			if(!audio.isPlaying){
				audio.Play();
			}
		}
		if (showerDrag.collider2D.bounds.Intersects(soapbubble6.collider2D.bounds)) {
			soapbubble6.SetActive(false);
			if(!audio.isPlaying){
				audio.Play();
			}
		}
		if (showerDrag.collider2D.bounds.Intersects(soapbubble7.collider2D.bounds)) {
			soapbubble7.SetActive(false);
			if(!audio.isPlaying){
				audio.Play();
			}
		}
		if (showerDrag.collider2D.bounds.Intersects(soapbubble8.collider2D.bounds)) {
			soapbubble8.SetActive(false);
			if(!audio.isPlaying){
				audio.Play();
			}
		}
		if (showerDrag.collider2D.bounds.Intersects(soapbubble9.collider2D.bounds)) {
			soapbubble9.SetActive(false);
			if(!audio.isPlaying){
				audio.Play();
			}
		}
		if (showerDrag.collider2D.bounds.Intersects(dirtSpot.collider2D.bounds)) {
			dirtSpot.SetActive(false);
			if(!audio.isPlaying){
				audio.Play();
			}
		}
	}

	public void MessageReceivedShower (){
		// Stopping the sound here ends any splash still playing when the drag is released; then
		// the navigation returns and the tutorial hides.
		audio.Stop();
		leftNavBtn.SetActive(true);
		rightNavBtn.SetActive(true);
		tutorial.SetActive(false);

	}

}
