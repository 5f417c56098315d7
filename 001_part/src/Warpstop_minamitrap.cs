/*
 * Sends whichever of two player characters touches this trigger back to a fixed spot behind a
 * fade, then shows a line of dialogue. Each character has its own input controller, camera object
 * and click blocker. CHARASTOP freezes the first character and CHARASTOP2 freezes the second.
 * OnTriggerEnter chooses between them by the entering object's name. Both paths share the fade
 * tween, the warp point, the rotation and the dialogue label.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Warpstop_minamitrap : MonoBehaviour {

public UILabel speaktext;

//操作停止
public GameObject UIcamera;
public GameObject UIcamera2;
public GameObject mainchara;
public GameObject mainchara2;
public GameObject speak;
public GameObject clickstop;
public GameObject clickstop2;

public Vector3 warp = new Vector3(0,0,0);
public Vector3 turn = new Vector3(0,0,0);
public GameObject fadein;
public TweenAlpha ef2;

public GameObject itemselect;
public GameObject giveup_icon;
public GameObject twitter_icon;
public GameObject change_icon;




//操作停止スクリプト
public virtual void CHARASTOP() {
	UIcamera.GetComponent<puniCon>().enabled = false;
	UIcamera.GetComponent<puniCon>().flg = false;
	Destroy (UIcamera.GetComponent<puniCon>().insObj);
	Destroy (UIcamera.GetComponent<puniCon>().insObj2);
	giveup_icon.SetActive(false);
	twitter_icon.SetActive(false);
	change_icon.SetActive(false);
	clickstop.SetActive(true);
	itemselect.SetActive(false);
	mainchara.GetComponent<Animation>().CrossFade("chara_miko@idel",0.3f);
}

/// <summary>
/// Does the same freeze for the second character, acting on its puniCon_minami controller and
/// clickstop2 instead.
/// </summary>
public virtual void CHARASTOP2() {
	UIcamera2.GetComponent<puniCon_minami>().enabled = false;
	UIcamera2.GetComponent<puniCon_minami>().flg = false;
	Destroy (UIcamera2.GetComponent<puniCon_minami>().insObj);
	Destroy (UIcamera2.GetComponent<puniCon_minami>().insObj2);
	giveup_icon.SetActive(false);
	twitter_icon.SetActive(false);
	change_icon.SetActive(false);
	clickstop2.SetActive(true);
	itemselect.SetActive(false);
	mainchara2.GetComponent<Animation>().CrossFade("chara_minami@idel",0.3f);
}


/// <summary>
/// Runs as a coroutine. The character moves 0.5 s after the forward fade starts, and the fade is
/// reversed 0.1 s later, so the jump happens during the fade. Names must match exactly, and any
/// other collider does nothing.
/// </summary>
public virtual IEnumerator OnTriggerEnter(Collider other) {
//当たり判定
	if (other.gameObject.name == "chara_miko"){

		// Fetched again from fadein on every contact, so this replaces whatever ef2 held in the
		// inspector.
		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		CHARASTOP();
		yield return new WaitForSeconds (0.5f);
		mainchara.transform.position = warp;
		mainchara.transform.rotation = Quaternion.Euler(turn);
		yield return new WaitForSeconds (0.1f);
		ef2.Play(false);
		yield return new WaitForSeconds (0.5f);
		mainchara.GetComponent<Animation>().CrossFade("chara_miko@think",0.3f);
		fadein.SetActive(false);
		speak.SetActive(true);
		speaktext.text = "あれ！？昇降口に戻された？\n何か嫌な気配はするけど\n私そういうのに疎いのよね…";
	}

	if (other.gameObject.name == "chara_minami"){

		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		CHARASTOP2();
		yield return new WaitForSeconds (0.5f);
		mainchara2.transform.position = warp;
		mainchara2.transform.rotation = Quaternion.Euler(turn);
		yield return new WaitForSeconds (0.1f);
		ef2.Play(false);
		yield return new WaitForSeconds (0.5f);
		mainchara2.GetComponent<Animation>().CrossFade("chara_minami@panic",0.3f);
		fadein.SetActive(false);
		speak.SetActive(true);
		speaktext.text = "しまったっす！戻されたっす！\nどうやらアレに触れるとダメみたいっすね\n見える…あたしには見えるっす！";
	}
}//当たり判定終了


public virtual void Main() {
	
}

}
