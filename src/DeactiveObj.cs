/*
 * Hides objects each frame according to the static AppController spa flags: spa2 hides the dirt,
 * otherwise spa3 hides wounds, scars, hairs and pimples, and all three together hide the dress.
 */
using UnityEngine;

public class DeactiveObj : MonoBehaviour {
	public GameObject wounds;
	public GameObject hairs;
	public GameObject pimples;
	public GameObject scars;
	public GameObject dirt;
	public GameObject dress;

	void Start () {
	
	}

	void Update () {
		if (AppController.spa2) {
			dirt.SetActive (false);
		} else if (AppController.spa3) {
			wounds.SetActive (false);
			scars.SetActive (false);
			hairs.SetActive (false);
			pimples.SetActive (false);
		}
		if (AppController.spa1 && AppController.spa2 && AppController.spa3) {
			dress.SetActive (false);
		}

	}



}
