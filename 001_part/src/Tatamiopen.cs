/*
 * While chara_miko stays in the trigger, equipitem[1] on aa's Game_item chooses between two
 * states. When it is set, door and box02 are hidden and box01 is shown; otherwise the closed state
 * is shown. Leaving the trigger restores the closed state.
 */
using UnityEngine;

public class Tatamiopen : MonoBehaviour {
	
	public GameObject door;
	
	public GameObject box01;
	public GameObject box02;
	
	public GameObject aa;
	public Game_item js;
	
	// Use this for initialization
	public virtual void Start () {
		js = aa.GetComponent(typeof(Game_item)) as Game_item;
	}
	
	public virtual void OnTriggerStay (Collider other) {
		// Matches by object name, so renaming the character in the scene stops this.
		if(other.gameObject.name=="chara_miko"){
			if(js.equipitem[1]){
				door.SetActive(false);
				box01.SetActive(true);
				box02.SetActive(false);
			}else{
				door.SetActive(true);
				box01.SetActive(false);
				box02.SetActive(true);
			}
		}
	}
	
	public virtual void OnTriggerExit (Collider other) {
		if(other.gameObject.name=="chara_miko"){
			
				door.SetActive(true);
				box01.SetActive(false);
				box02.SetActive(true);
			
		}
	}
	
}
