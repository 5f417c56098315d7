/*
 * Tracks which of two named characters are inside this trigger by setting gameflag 4 and 5 on the
 * Game_item_twin taken from aa.
 */
using UnityEngine;

[System.Serializable]
public class InBoxFlag : MonoBehaviour {
	
	public GameObject aa;
	public Game_item_twin js ;
	public GameObject itemselect;
	
	public void Start () {
		js = (Game_item_twin)aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin ;
	}
	
	public void OnTriggerStay (Collider other) {
		if (other.gameObject.name =="chara_miko2") {
			js.gameflag[4] = true ;
		}
		if (other.gameObject.name =="chara_taro2") {
			js.gameflag[5] = true ;
		}
	}
	
	// Exit 判定
	public void OnTriggerExit (Collider other) {
		if (other.gameObject.name =="chara_miko2") {
			js.gameflag[4] = false ;
		}
		if (other.gameObject.name =="chara_taro2") {
			js.gameflag[5] = false ;
		}
	}
		
	public void Main () {
}
}
