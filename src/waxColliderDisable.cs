/*
 * Parameterless helpers: one hides the wax strip, the other plays this object's sound.
 */
using UnityEngine;

public class waxColliderDisable : MonoBehaviour {
	public GameObject waxStrip;

	void Start () {
		
	}

	void Update () {
		
	}

	void WaxDisable () {
		waxStrip.SetActive (false);
	}

	void WaxSound () {
		audio.Play ();
	}
}
