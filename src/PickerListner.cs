/*
 * Fades three pimples while a red spot overlaps them, playing this object's sound on each call
 * that fades one. Colors are cached once in Awake into static fields. Each MessageReceived call
 * then lowers the alpha of every overlapped pimple and writes it back to its renderer, and
 * MessageReceived2 puts the navigation buttons back and hides the tutorial.
 */
using UnityEngine;

public class PickerListner : MonoBehaviour {
	
	public GameObject pickerDrag;
	public GameObject redSpotObj;
	public GameObject pimple1;
	public GameObject pimple2;
	public GameObject pimple3;
	public GameObject leftNavBtn;
	public GameObject rightNavBtn;
	public GameObject tutorial;
	SpriteRenderer pimple1Renderer;
	SpriteRenderer pimple2Renderer;
	SpriteRenderer pimple3Renderer;	
	public static Color pimple1Color;
	public static Color pimple2Color;
	public static Color pimple3Color;

	void Awake () {
		pimple1Renderer = pimple1.GetComponent<SpriteRenderer> ();
		pimple2Renderer = pimple2.GetComponent<SpriteRenderer> ();
		pimple3Renderer = pimple3.GetComponent<SpriteRenderer> ();
		pimple1Color = new Color(pimple1Renderer.color.r,pimple1Renderer.color.g,pimple1Renderer.color.b,pimple1Renderer.color.a);
		pimple2Color = new Color(pimple2Renderer.color.r,pimple2Renderer.color.g,pimple2Renderer.color.b,pimple2Renderer.color.a);
		pimple3Color = new Color(pimple3Renderer.color.r,pimple3Renderer.color.g,pimple3Renderer.color.b,pimple3Renderer.color.a);
	}
	
	public void MessageReceived () {
		leftNavBtn.SetActive(false);
		rightNavBtn.SetActive(false);
		tutorial.SetActive(true);

		if (redSpotObj.collider2D.bounds.Intersects(pimple1.collider2D.bounds)) {
			
			if(pimple1Color.a > 0){
				// fixedDeltaTime is a fixed step rather than the frame time, so fading speed
				// depends on the number of calls: with the default 0.02, an opaque pimple vanishes
				// after 50 calls whatever the frame rate.
				pimple1Color.a-=Time.fixedDeltaTime;
				audio.Play();
			}
			pimple1Renderer.color = pimple1Color;
		}
		if (redSpotObj.collider2D.bounds.Intersects(pimple2.collider2D.bounds)) {
			
			if(pimple2Color.a > 0){
				pimple2Color.a-=Time.fixedDeltaTime;
				audio.Play();
			}
			pimple2Renderer.color = pimple2Color;
		}
		if (redSpotObj.collider2D.bounds.Intersects(pimple3.collider2D.bounds)) {
			
			if(pimple3Color.a > 0){
				pimple3Color.a-=Time.fixedDeltaTime;
				audio.Play();
			}
			pimple3Renderer.color = pimple3Color;

		}
		
	}
	
	public void MessageReceived2 () {
		leftNavBtn.SetActive(true);
		rightNavBtn.SetActive(true);
		tutorial.SetActive(false);
		
	}


}
