/*
 * Spins its object about its local Z axis at a steady speed that does not depend on frame rate.
 */
using UnityEngine;

[System.Serializable]
public class Loop_rotate : MonoBehaviour {
	public void Update () {
		transform.Rotate (0, 0, 10 * Time.deltaTime); //Z軸を中心に10度／秒で回転させる
	}
		
	public void Main () {
	
	}
}
