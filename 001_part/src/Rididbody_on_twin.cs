/*
 * Applies the same rigidbody lock as Rididbody_on, but reads a Game_item_twin and picks the slot
 * with num; while that slot is set only X and Z movement stay free, otherwise everything is
 * frozen.
 */
using UnityEngine;

public class Rididbody_on_twin : MonoBehaviour {
	
	public Game_item_twin js;
	public GameObject aa;
	public int num;
	
	// Use this for initialization
	public virtual void Start () {
	js = aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	if(js.equipitem[num]){
	rigidbody.constraints=RigidbodyConstraints.FreezeRotationZ|RigidbodyConstraints.FreezePositionY|RigidbodyConstraints.FreezeRotationX|RigidbodyConstraints.FreezeRotationY;
	}else{
	rigidbody.constraints=RigidbodyConstraints.FreezeAll;
	}
	}
}
