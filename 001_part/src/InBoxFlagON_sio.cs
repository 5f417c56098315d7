/*
 * When chara_neo enters, sets gameflag[num] on the Game_item_sio from aa, plays clip 0 and
 * deactivates col.
 */
using UnityEngine;

[System.Serializable]
public class InBoxFlagON_sio : MonoBehaviour {
	public GameObject aa;
	public Game_item_sio js ;
	public int num ;
	
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public GameObject col;
	
	public void Start () {
		js = (Game_item_sio)aa.GetComponent(typeof(Game_item_sio)) as Game_item_sio ;
	}
	
	// 判定
	public void OnTriggerEnter (Collider other) {
		if (other.gameObject.name =="chara_neo") {
			js.gameflag[num] = true ;
			
			BGMplay (0);
			// Nothing here clears the flag again; repeat entries set it again and replay the sound
			// while this trigger stays active.
			col.SetActive(false);
		}
	}
		
	// BGM再生　
	public void BGMplay (int BGMno) {
		audioSource.clip = BGM [BGMno];
		audioSource.Play ();
	}
	
	public void Main () {
		
}
}
