/*
 * Each frame, places this object 3.5 up and 6.7 behind chaPnt, without changing rotation.
 */
using UnityEngine;

public class CharaCamera : MonoBehaviour {
	public GameObject chaPnt;
	
	void Update () {
		gameObject.transform.position = chaPnt.transform.position + new Vector3(0, 3.5f, -6.7f);
	}
}
