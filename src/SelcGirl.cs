/*
 * A tap plays this object's sound, stores the choice and loads a scene.
 */
using UnityEngine;

public class SelcGirl : MonoBehaviour {

	public int girlNo;
	public int indexNo;
	public int sceneNumber;


	
	

	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Utility.isClicked_2D(collider2D)) {
			
			audio.Play();
			// indexNo must lie in 0–4, the five itemNoArr slots.
			AppController.itemNoArr[indexNo] = girlNo;
			
			
			Application.LoadLevel( sceneNumber );
			
			

		} 
		
		
	}
}
