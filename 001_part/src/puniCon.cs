/*
 * A drag joystick run from Update each frame. A press stores the start point and spawns the aha
 * and puniCon2 markers there. A release, or a second finger, idles mainChar and destroys both
 * markers. While flg is set, the drag moves and turns mainChar. WoodBox_kickspeak clears flg and
 * destroys the markers to stop input.
 */
using UnityEngine;

[System.Serializable]
public class puniCon : MonoBehaviour
{
	public bool flg;
	public GameObject mainChar;
	public GameObject aha;
	public GameObject puniCon2;
	public float stX;
	public float stY;
	public GameObject insObj;
	public GameObject insChar;
	public GameObject insObj2;
	public Vector3 centerPt;
	public Transform aa;
	public Vector3 bb;
	
	public virtual void Start()
	{
	
	}
	
	public virtual void CheckTouch()
	{
		float moveX = 0f;
		float moveZ = 0f;
		if (Input.touchCount > 1) {
			mainChar.animation.CrossFade("chara_miko@idel");
			flg = false;
			Destroy(insObj);
			Destroy(insObj2);
		} else {
			
			if (Input.touchCount != 0) {
				Touch touch;
				touch = Input.GetTouch(0);
				if (touch.phase == TouchPhase.Began) {
					flg = true;
					stX = Input.mousePosition.x;
					stY = Input.mousePosition.y;
					insObj = (GameObject) Instantiate(aha, camera.ScreenToWorldPoint(new Vector3(stX, stY, 0f)), Quaternion.identity);
					insObj2 = (GameObject) Instantiate(puniCon2, camera.ScreenToWorldPoint(new Vector3(stX, stY, 0f)), Quaternion.identity);
				}
				if (touch.phase == TouchPhase.Ended) {
					mainChar.animation.CrossFade("chara_miko@idel");
					flg = false;
					Destroy(insObj);
					Destroy(insObj2);
				}
			} else {
				
				if (Input.GetMouseButtonDown(0)) {
					flg = true;
					stX = Input.mousePosition.x;
					stY = Input.mousePosition.y;
					insObj = (GameObject) Instantiate(aha, camera.ScreenToWorldPoint(new Vector3(stX, stY, 0f)), Quaternion.identity);
					insObj2 = (GameObject) Instantiate(puniCon2, camera.ScreenToWorldPoint(new Vector3(stX, stY, 0f)), Quaternion.identity);
				}
				if (Input.GetMouseButtonUp(0)) {
					mainChar.animation.CrossFade("chara_miko@idel");
					flg = false;
					Destroy(insObj);
					Destroy(insObj2);
				}
			}
			if (flg) {
				// The drag counts 0.001 units per pixel, clamped to ±0.04 on each axis. For
				// example, a drag 30 px right and 100 px up gives moveX 0.03 and moveZ 0.04 this
				// frame.
				moveX = (Input.mousePosition.x - stX) * 0.001f;
				moveZ = (Input.mousePosition.y - stY) * 0.001f;
				if (moveX > 0.04f) moveX = 0.04f;
				if (moveZ > 0.04f) moveZ = 0.04f;
				if (moveX < - 0.04f) moveX = - 0.04f;
				if (moveZ < - 0.04f) moveZ = - 0.04f;
				// Screen y maps to world z, so mainChar faces along its step.
				mainChar.transform.LookAt(mainChar.transform.position + new Vector3(moveX,0f,moveZ));
				mainChar.animation.CrossFade("chara_miko@walk");
				((Transform) mainChar.GetComponent(typeof(Transform))).position = ((Transform) mainChar.GetComponent(typeof(Transform))).position + new Vector3(moveX,0f,moveZ);
				aa = (Transform) insObj2.GetComponent(typeof(Transform));
				// After the clamp, bb is at most about 0.057 long, so ClampMagnitude(1.0) leaves
				// it unchanged and the knob sits that close to centerPt.
				bb = new Vector3(moveX, moveZ, 0f);
				centerPt = camera.ScreenToWorldPoint(new Vector3(stX, stY, 0f));
				aa.position = centerPt + Vector3.ClampMagnitude(bb, 1.0f);
			}
		}
	}
	
	public virtual void Update()
	{
		CheckTouch();
	}
	
	public virtual void Main()
	{
	
	}
}
