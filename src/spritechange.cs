/*
 * Each tap swaps the shown look in Sprites for the next, up to the fourth, and plays a sound if
 * music is on.
 */
using UnityEngine;
public class spritechange : MonoBehaviour
	
{

	public GameObject obj ;
	public GameObject[] Sprites ;
	
	SpriteRenderer rend ;
	/// <summary>
	/// Static: all instances share one position, never reset here.
	/// </summary>
	public static int ind = 0;
	

	void Awake()
		
	{
	
	rend = obj.GetComponent<SpriteRenderer>() ;
	
	}

	// Update is called once per frame
	void Update () { 
		
				
		if(Utility.isClicked_2D(collider2D)) {

							
			if (ind < 3 ) {
					
					Sprites[ind].SetActive(false) ;
					ind ++ ;
			
					Sprites[ind].SetActive(true) ;
				}
			
			if (AppController.isMusic) {
				
				SoundPoolInit.activity.Call<int>("playSound", 0 ,false);
				
			}
			}
		
	}


}
