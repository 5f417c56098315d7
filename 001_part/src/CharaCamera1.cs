/*
 * Each frame, places this object at a fixed left, up and back offset from chaPnt.
 */
using UnityEngine;

public class CharaCamera1 : MonoBehaviour {
	public GameObject chaPnt;
	
	void Update () {
		gameObject.transform.position = chaPnt.transform.position + new Vector3(-4.2f, 1.7f, -6);
	}
}
