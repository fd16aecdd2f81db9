/*
 * Holds the current Android activity, which plays the menu sounds (spritechange calls playSound).
 */
using UnityEngine;

public class SoundPoolInit : MonoBehaviour {
	public static AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
}
