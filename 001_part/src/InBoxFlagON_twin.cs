/*
 * When chara_miko2 enters, sets gameflag[num] on the Game_item_twin from aa, plays clip 0 and
 * deactivates col.
 */
using UnityEngine;

[System.Serializable]
public class InBoxFlagON_twin : MonoBehaviour {
	public GameObject aa;
	public Game_item_twin js ;
	public int num ;
	
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public GameObject col;
	
	public void Start () {
		js = (Game_item_twin)aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin ;
	}
	
	// 判定
	public void OnTriggerEnter (Collider other) {
		if (other.gameObject.name =="chara_miko2") {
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
