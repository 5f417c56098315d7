/*
 * Each frame, freezes this rigidbody completely unless equipitem[8] on aa's Game_item is set, in
 * which case only X and Z movement stay free.
 */
using UnityEngine;

public class Rididbody_on : MonoBehaviour {
	
	public Game_item js;
	public GameObject aa;
	
	// Use this for initialization
	public virtual void Start () {
	js = aa.GetComponent(typeof(Game_item)) as Game_item;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	if(js.equipitem[8]){
	rigidbody.constraints=RigidbodyConstraints.FreezeRotationZ|RigidbodyConstraints.FreezePositionY|RigidbodyConstraints.FreezeRotationX|RigidbodyConstraints.FreezeRotationY;
	}else{
	rigidbody.constraints=RigidbodyConstraints.FreezeAll;
	}
	}
}
