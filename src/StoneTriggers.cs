/*
 * Plays this object's sound, or hides the tutorial and enables the brush's collider.
 */
using UnityEngine;

public class StoneTriggers : MonoBehaviour {

	public GameObject tutorial;
	public GameObject brush;

	void Start () {

	}
	
	 void SoundPlay()
	{
		this.audio.Play();
	}

	void Tutorial()
	{
		tutorial.SetActive(false);
        brush.collider2D.enabled = true; 
	}

}
