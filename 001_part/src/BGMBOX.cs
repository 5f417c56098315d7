/*
 * Starts or silences this object's music at scene start from the saved sound flag: 0 plays it, 1
 * mutes, stops and deactivates it.
 */
using UnityEngine;

public class BGMBOX : MonoBehaviour {
	public AudioClip[] BGM = new AudioClip[4];
	
	public AudioSource audioSource;

	void Start () {
		if(StageSaveFlag.soundONOFF == 0){
			gameObject.SetActive(true);
			audioSource.mute = false;
			audioSource.Play();			
		}
		if(StageSaveFlag.soundONOFF == 1){
			audioSource.mute = true;		
			audioSource.Stop();
			gameObject.SetActive(false);			
		}
	}

	void Update () {

	}
}
