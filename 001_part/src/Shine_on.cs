/*
 * Shows shine while the chara object is inside this trigger and hides it when chara leaves; other
 * colliders are ignored.
 */
using UnityEngine;

public class Shine_on : MonoBehaviour {
	
	public GameObject chara;
	public GameObject shine;
	
	public virtual void OnTriggerEnter(Collider other) {
	if(other.gameObject==chara){
	shine.SetActive(true);
	}
	}
	
	public virtual void OnTriggerExit(Collider other) {
			if(other.gameObject==chara){
	shine.SetActive(false);
	}
	}
}
