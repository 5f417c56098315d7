/*
 * Blocks one exit, and only for the first character. On contact it freezes input and fades out. It
 * then moves the character to warp, faces it by the Euler angles in turn, fades back and shows a
 * line of dialogue. CHARASTOP here hides only the give-up icon and item selection before showing
 * clickstop.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Warpstop_out : MonoBehaviour {

public UILabel speaktext;

public GameObject UIcamera;
public GameObject mainchara;
public GameObject speak;
public GameObject clickstop;

public Vector3 warp = new Vector3(0,0,0);
public Vector3 turn = new Vector3(0,0,0);
public GameObject fadein;
public TweenAlpha ef2;

public GameObject itemselect;
public GameObject giveup_icon;




//操作停止スクリプト
public virtual void CHARASTOP() {
	UIcamera.GetComponent<puniCon>().enabled = false;
	UIcamera.GetComponent<puniCon>().flg = false;
	Destroy (UIcamera.GetComponent<puniCon>().insObj);
	Destroy (UIcamera.GetComponent<puniCon>().insObj2);
	giveup_icon.SetActive(false);
	clickstop.SetActive(true);
	itemselect.SetActive(false);
	mainchara.GetComponent<Animation>().CrossFade("chara_miko@idel",0.3f);
}


/// <summary>
/// Only a collider named exactly chara_miko starts this. The 0.5 s wait lets the forward fade run
/// before the teleport, and the tween reverses 0.1 s after it.
/// </summary>
public virtual IEnumerator OnTriggerEnter(Collider other) {
//当たり判定
	if (other.gameObject.name == "chara_miko"){

		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		CHARASTOP();//当たり判定後キャラクターを固定する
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
}//当たり判定終了


public virtual void Main() {
	
}

}
