/*
 * Turns its object a fixed step about local Y each frame, for example 18 degrees per second at 60
 * fps.
 */
using UnityEngine;

[System.Serializable]
public class Loop_rotate2 : MonoBehaviour {
	public void Update () {
		transform.Rotate (0, 0.3f, 0 * Time.deltaTime); //Y軸を中心に毎フレーム0.3度回転させる
	}
		
	public void Main () {
		
}
}
