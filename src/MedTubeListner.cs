/*
 * Fades two scars while a white spot overlaps them, hiding the matching wound and playing a sound
 * on each call that fades one. MessageReceived hides the navigation buttons and shows the tutorial
 * on every call; MessageReceived2 restores them.
 */
using UnityEngine;

public class MedTubeListner : MonoBehaviour {

	public GameObject medTubeDrag;
	public GameObject whiteSpotObj;
	public GameObject scar1;
	public GameObject scar2;
	public GameObject wound1;
	public GameObject wound2;
	public GameObject leftNavBtn;
	public GameObject rightNavBtn;
	public GameObject tutorial;
	SpriteRenderer scar1Renderer;
	SpriteRenderer scar2Renderer;
	/// <summary>
	/// Static, so the current alpha is shared by every instance; Awake resets it from the renderer
	/// each time the script loads.
	/// </summary>
	public static Color scar1Color;
	public static Color scar2Color;
	
	void Awake () {
		scar1.SetActive (false);
		scar2.SetActive(false);
		scar1Renderer = scar1.GetComponent<SpriteRenderer> ();
		scar2Renderer = scar2.GetComponent<SpriteRenderer> ();
		scar1Color = new Color(scar1Renderer.color.r,scar1Renderer.color.g,scar1Renderer.color.b,scar1Renderer.color.a);
		scar2Color = new Color(scar2Renderer.color.r,scar2Renderer.color.g,scar2Renderer.color.b,scar2Renderer.color.a);

	}

	public void MessageReceived () {
		leftNavBtn.SetActive(false);
		rightNavBtn.SetActive(false);
		tutorial.SetActive(true);



		if (whiteSpotObj.collider2D.bounds.Intersects(scar1.collider2D.bounds)) {
			scar1.SetActive(true);
			if(scar1Color.a > 0){
				wound1.SetActive (false);
				audio.Play();
				// Each call removes one frame's time: starting from alpha 1 at 0.02 s per frame,
				// about 50 overlapping calls fade it out. The alpha may end just below zero, which
				// stops any further fading.
				scar1Color.a-=Time.deltaTime;
			}
			scar1Renderer.color = scar1Color;

		}
		if (whiteSpotObj.collider2D.bounds.Intersects(scar2.collider2D.bounds)) {
			scar2.SetActive(true);
			if(scar2Color.a > 0){
				wound2.SetActive(false);
				audio.Play();
				scar2Color.a-=Time.smoothDeltaTime;
			}
			scar2Renderer.color = scar2Color;
		
		}

	}
	
	public void MessageReceived2 () {
		leftNavBtn.SetActive(true);
		rightNavBtn.SetActive(true);
		tutorial.SetActive(false);
		
	}


}
