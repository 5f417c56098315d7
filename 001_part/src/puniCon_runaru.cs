/*
 * Turns a one-finger or left-mouse drag into character movement, working like an on-screen stick.
 * A press stores its screen point in stX/stY and spawns copies of puniCon and puniCon2 there.
 * While flg is set, each frame's offset from that point turns and moves mainChar and places the
 * second copy. Release, or a second finger, plays the idle clip and destroys both copies.
 */
using UnityEngine;

/// <summary>
/// Punicon_runaru cs.
/// </summary>
[System.Serializable]
public class puniCon_runaru : MonoBehaviour {
	
	/// <summary>
	/// Set when a press begins and cleared on release; the movement block at the end of CheckTouch
	/// runs only while it is true.
	/// </summary>
	public bool    flg = false;
	public GameObject mainChar;
	public GameObject puniCon;
	public GameObject puniCon2;
	public float   stX;
	public float   stY;
	public GameObject insObj;
	public GameObject insChar;
	public GameObject insObj2;
	public Vector3 centerPt;
	public Transform aa;
	public Vector3 bb;
	
	
	
	public virtual   void  Start (){
	
	}
	
	//Do animation and other stuffs as required when toched down
	public virtual   void  CheckTouch (){
	
	
		float x = 0;
		float z=0;
		
		// More than one finger cancels the drag, and the touch and mouse branches are not checked
		// this frame.
		if(Input.touchCount > 1){
			mainChar.animation.CrossFade("chara_runaru@idel");
			flg   = false;
			Destroy(insObj);
			Destroy(insObj2);
				
			}else{
			
		if (Input.touchCount > 0)
		{
		
			Touch touch = Input.GetTouch(0);
			// Just Did the touch
		
			if (touch.phase == TouchPhase.Began)
			{	
			
			
			flg = true;
				stX = Input.mousePosition.x;
				stY = Input.mousePosition.y;
				insObj = (GameObject)Instantiate(puniCon,camera.ScreenToWorldPoint(new Vector3(stX,stY,0.0f)), Quaternion.identity);
				insObj2 = (GameObject)Instantiate(puniCon2,camera.ScreenToWorldPoint(new Vector3(stX,stY,0.0f)), Quaternion.identity);
					
			}
				
			if (touch.phase == TouchPhase.Ended)
			{
					
				mainChar.animation.CrossFade("chara_runaru@idel");
					flg = false;
					Destroy(insObj);
					Destroy(insObj2);
			}
			
		}else{
		
		if(Input.GetMouseButtonDown(0)) {
			flg = true;
			stX = Input.mousePosition.x;
				stY = Input.mousePosition.y;
				insObj = (GameObject)Instantiate(puniCon,camera.ScreenToWorldPoint(new Vector3(stX,stY,0.0f)), Quaternion.identity);
				insObj2 = (GameObject)Instantiate(puniCon2,camera.ScreenToWorldPoint(new Vector3(stX,stY,0.0f)), Quaternion.identity);
		} 
		//Do animation and other stuffs as required when released
		if(Input.GetMouseButtonUp(0)) {
		
		
		
		mainChar.animation.CrossFade("chara_runaru@idel");
			flg = false;
			Destroy(insObj);
			Destroy(insObj2);
		}
		}
		
		
	
		// Example: a drag 30 px right and 100 px up scales to 0.03 and 0.1; z clamps to 0.04,
		// giving a step of (0.03, 0, 0.04).
		if(flg ){
	
			//這裡要確定搖桿的極限點
			    x = Input.mousePosition.x - stX;
				z = Input.mousePosition.y - stY;
				x *= 0.001F;
				z *= 0.001F;
				if(!(x <= 0.04F)) x = 0.04F;
				if(!(z <= 0.04F)) z = 0.04F;
				if(!(x >= -0.04F)) x = -0.04F;
				if(!(z >= -0.04F)) z = -0.04F;
		
		
		mainChar.transform.LookAt(mainChar.transform.position + new Vector3(x,0,z));
		mainChar.animation.CrossFade("chara_miko@walk");
		mainChar.transform.position = mainChar.transform.position + new Vector3(x,0,z);
	
	aa = insObj2.GetComponent(typeof(Transform)) as Transform;
		bb = new Vector3(x,z,0);
		centerPt =camera.ScreenToWorldPoint(new Vector3(stX,stY,0.0f));
		// Both axes lie within ±0.04, so the length is at most about 0.057 and the clamp to 1.0
		// leaves it as is.
		aa.position = centerPt + Vector3.ClampMagnitude(bb, 1.0f);
	
	}
		}
		
	
	}
  
  // Update is called once per frame
  public virtual   void  Update (){

	CheckTouch();


	
	
  }
  
}
