/*
 * Exit trigger that turns back either of two characters, matched by exact name. Each name gets its
 * own freeze routine, then a fade, a move to warp facing turn, a reverse fade and a line of
 * dialogue. CHARASTOP acts on the first character's puniCon and clickstop, and CHARASTOP2 on
 * puniCon_minami and clickstop2. The fade, warp point, icons and label are shared. Neither
 * routine's controller is switched back on in this file.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Warpstop_out_minami : MonoBehaviour {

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
public GameObject change_icon;
public GameObject twitter_icon;




//操作停止スクリプト
public virtual void CHARASTOP() {
	UIcamera.GetComponent<puniCon>().enabled = false;
	UIcamera.GetComponent<puniCon>().flg = false;
	Destroy (UIcamera.GetComponent<puniCon>().insObj);
	Destroy (UIcamera.GetComponent<puniCon>().insObj2);
	giveup_icon.SetActive(false);
	change_icon.SetActive(false);
	twitter_icon.SetActive(false);
	clickstop.SetActive(true);
	itemselect.SetActive(false);
	mainchara.GetComponent<Animation>().CrossFade("chara_miko@idel",0.3f);
}

/// <summary>
/// Mirror of CHARASTOP for the second character's controller and blocker.
/// </summary>
public virtual void CHARASTOP2() {
	UIcamera2.GetComponent<puniCon_minami>().enabled = false;
	UIcamera2.GetComponent<puniCon_minami>().flg = false;
	Destroy (UIcamera2.GetComponent<puniCon_minami>().insObj);
	Destroy (UIcamera2.GetComponent<puniCon_minami>().insObj2);
	twitter_icon.SetActive(false);
	giveup_icon.SetActive(false);
	change_icon.SetActive(false);
	clickstop2.SetActive(true);
	itemselect.SetActive(false);
	mainchara2.GetComponent<Animation>().CrossFade("chara_minami@idel",0.3f);
}


/// <summary>
/// The two name checks are separate, and a collider matching neither leaves everything untouched.
/// Each contact re-reads ef2 from fadein.
/// </summary>
public virtual IEnumerator OnTriggerEnter(Collider other) {
//当たり判定
	if (other.gameObject.name == "chara_miko"){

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
		mainchara.GetComponent<Animation>().CrossFade("chara_miko@action01",0.3f);
		fadein.SetActive(false);
		speak.SetActive(true);
		speaktext.text = "ここから校庭に出られるんだけど\nガッチリしまってて出られなくなってる\nここから外で出るのは無理みたいね\n他を調べましょ";
	}

	if (other.gameObject.name == "chara_minami"){

		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		CHARASTOP2();
		// Timing runs as 0.5 s of forward fade, the move, 0.1 s, the reverse fade, then 0.5 s
		// before the dialogue appears.
		yield return new WaitForSeconds (0.5f);
		mainchara2.transform.position = warp;
		mainchara2.transform.rotation = Quaternion.Euler(turn);
		yield return new WaitForSeconds (0.1f);
		ef2.Play(false);
		yield return new WaitForSeconds (0.5f);
		mainchara2.GetComponent<Animation>().CrossFade("chara_miko@action01",0.3f);
		fadein.SetActive(false);
		speak.SetActive(true);
		speaktext.text = "ここから出るのはダメ見たいっすね\n…というより出ない方がいいっす";
	}
}//当たり判定終了


public virtual void Main() {
	
}

}
