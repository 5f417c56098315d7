/*
 * Sets gameflag[num] on the Game_item_miko from aa when chara_miko2 enters; nothing here clears it
 * again.
 */
using UnityEngine;

[System.Serializable]
public class InBoxFlagON : MonoBehaviour {
	public GameObject aa;
	public Game_item_miko js ;
	/// <summary>
	/// Flag index chosen per instance and must lie within gameflag.
	/// </summary>
	public int num ;
	
	public void Start () {
		js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko ;
	}
	
	// 判定
	public void OnTriggerEnter (Collider other) {
		if (other.gameObject.name =="chara_miko2") {
			js.gameflag[num] = true ;
		}
	}
		
	public void Main () {
		
}
}
