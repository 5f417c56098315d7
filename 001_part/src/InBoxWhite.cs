/*
 * While any collider stays inside, activates cube unless equipitem 4 on the Game_item from aa is
 * true. It never deactivates cube.
 */
using UnityEngine;

[System.Serializable]
public class InBoxWhite : MonoBehaviour {
	
	public GameObject cube;
	
	public GameObject aa;
	public Game_item js ;
	
	public void Start () {
		js = (Game_item)aa.GetComponent(typeof(Game_item)) as Game_item ;
	}
	
	public void OnTriggerStay () {
		if (js.equipitem[4]==true) {
		}else{
			cube.SetActive(true);
		}
	}
		
	public void Main () {
	
	}
}
