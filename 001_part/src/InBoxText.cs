/*
 * Sets gameflag 4 while chara_miko2 is inside and gameflag 5 while chara_taro2 is inside, on the
 * Game_item_twin from aa. Leaving clears the matching flag.
 */
using UnityEngine;

[System.Serializable]
public class InBoxText : MonoBehaviour {
	public GameObject aa;
	public Game_item_twin js ;
	
	public UILabel speaktext;
	public GameObject speak;
	public GameObject cicon;
	public GameObject flame01;
	public GameObject flame02;
	public GameObject label01;
	public GameObject label02;
	public GameObject cube;
	public GameObject itemselect;
	
	public void Start () {
		js = (Game_item_twin)aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin ;
	}
	
	/// <summary>
	/// Stay reasserts the flag every physics step, so if anything else clears it while the
	/// character remains, it is true again one step later.
	/// </summary>
	public void OnTriggerStay (Collider other) {
		if (other.gameObject.name =="chara_miko2") {
			js.gameflag[4] = true ;
		}
		if (other.gameObject.name =="chara_taro2") {
			js.gameflag[5] = true ;
		}
	}
	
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
