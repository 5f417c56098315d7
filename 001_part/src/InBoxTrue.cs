/*
 * Activates cube whenever any collider stays in this trigger; nothing here deactivates it.
 */
using UnityEngine;

[System.Serializable]
public class InBoxTrue : MonoBehaviour {
	
	public GameObject cube;
	
	public void OnTriggerStay () {
		cube.SetActive(true);
	}
	
	public void Main () {
	
	}
}
