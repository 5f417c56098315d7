/*
 * Shows ghost only while chara_taro2 is inside this trigger and equipitem 11 is true on the
 * Game_item_twin found on aa.
 */
using UnityEngine;

[System.Serializable]
public class InBoxFlagGhost : MonoBehaviour {
	
	public GameObject aa;
	public Game_item_twin js ;
	public GameObject ghost;
	
	public void Start () {
		js = (Game_item_twin)aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin ;
	}
	
	/// <summary>
	/// Rechecked every physics step, so equipping or removing item 11 inside the area updates ghost
	/// at once.
	/// </summary>
	public void OnTriggerStay (Collider other) {
		if (other.gameObject.name =="chara_taro2") {
			if (js.equipitem[11] == true) {
				ghost.SetActive(true);
			} else {
				ghost.SetActive(false);
			}
		}
	}
	
	// Exit 判定
	public void OnTriggerExit (Collider other) {
		if (other.gameObject.name =="chara_taro2") {
			ghost.SetActive(false);
		}
	}
		
	public void Main () {
}
}
