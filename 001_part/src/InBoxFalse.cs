/*
 * Deactivates cube whenever any collider stays in this trigger; nothing here reactivates it.
 */
using UnityEngine;

[System.Serializable]
public class InBoxFalse : MonoBehaviour {
	
	public GameObject cube;
	
	public void OnTriggerStay () {
		cube.SetActive(false);
	}
	
	public void Main () {
	
	}
}
