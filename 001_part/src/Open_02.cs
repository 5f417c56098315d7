/*
 * Holds gameflag 3 on the Game_item from aa true while chara_miko or chara_minami stands in this
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class Open_02 : MonoBehaviour {
	
	public GameObject aa;
	public Game_item js ;
	
	public void Start () {
		js = (Game_item)aa.GetComponent(typeof(Game_item)) as Game_item ;
	}
	
	public void OnTriggerStay (Collider other) {
		if (other.gameObject.name =="chara_miko") {
			js.gameflag[3] = true ;
		}
		if (other.gameObject.name =="chara_minami") {
			js.gameflag[3] = true ;
		}
	}
	
	/// <summary>
	/// Either character leaving clears the flag even if the other is still inside; the other's next
	/// stay call sets it true again.
	/// </summary>
	public void OnTriggerExit (Collider other) {
		if (other.gameObject.name =="chara_miko") {
			js.gameflag[3] = false ;
		}
		if (other.gameObject.name =="chara_minami") {
			js.gameflag[3] = false ;
		}
	}
		
	public void Main () {
	
}
}
