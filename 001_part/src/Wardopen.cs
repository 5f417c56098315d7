/*
 * While chara_miko stays in the trigger, shows an item picture chosen by the equipped item and
 * sets a matching gameflag on aa's Game_item. Slot 0 is checked before slot 3; with neither set,
 * the picture is hidden.
 */
using UnityEngine;

public class Wardopen : MonoBehaviour {
	
	
	public UISprite picturesprite_item;
	
	public GameObject itempic;

	public GameObject aa;
	public Game_item js;
	
	// Use this for initialization
	public virtual void Start () {
	js = aa.GetComponent(typeof(Game_item)) as Game_item;
	}
	
	public virtual void OnTriggerStay (Collider other) {
	if(other.gameObject.name!="chara_miko") return;
	
	if(js.equipitem[0]){
		itempic.SetActive(true);
		picturesprite_item.spriteName="dark_print01";
		// These flags are only set here, never cleared, so they stay true after the character
		// leaves.
		js.gameflag[4]=true;
		}
		
		else if(js.equipitem[3]){
		itempic.SetActive(true);
		picturesprite_item.spriteName="dark_print02";
		js.gameflag[5]=true;
		}
		else itempic.SetActive(false);
	}
	
	public virtual void OnTriggerExit (Collider other) {
		if(other.gameObject.name=="chara_miko"){
		itempic.SetActive(false);
	}
	}
}
