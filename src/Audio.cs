/*
 * Removes a leftover "GamePlayM" object on load, first clearing SoundInit.AudioBegin.
 */
using UnityEngine;

public class Audio : MonoBehaviour {
    void Awake()
    {
        GameObject gamePlayManager = GameObject.Find("GamePlayM"); if (gamePlayManager) { SoundInit.AudioBegin = false; Destroy(gamePlayManager); }
    }

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
