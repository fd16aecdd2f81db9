/*
 * Holds static game state shared across scenes: chosen item numbers, clothing and scene flags,
 * sprite toggles, music and sound switches, and purchase, dialogue and ad flags; other scripts
 * read and write these fields directly.
 */
using UnityEngine;

public class AppController : MonoBehaviour {
	public static  int flavourNumber;
	/// <summary>
	/// Five slots, indexed by SelcGirl.indexNo.
	/// </summary>
	public static int[] itemNoArr = new int[5];
	public static int itemNumber;
	public static bool shirt = false;
	public static bool shorts = false;
	public static bool socks = false;
	public static bool shoes = false;
	
	//scenes
	public static bool selcScrolItem = false;
	public static bool nextandback = false;

	public static bool itemDrag = true;

	



//sprites
	


public static bool spa1=true;
public static bool spa2=false;
public static bool spa3 =false;

public static bool stone1=false;
public static bool stone2=false;
public static bool stone3=false;

public static bool sunbottle= false;
/// <summary>
/// spritechange plays its menu sound only when this is true.
/// </summary>
public static bool isMusic=true  ;
	public static bool isSound=true;

	public static int isPurchased = 0;
	
	public static int toPlay = 1;
	public static bool isDialogue = false; 
	
	public static bool showPurchaseDialogue = false;
	public static bool chartBoostMainMenu = false;
	public static bool chartBoost = false;
	
}
