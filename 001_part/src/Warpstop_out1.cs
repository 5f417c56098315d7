/*
 * Exit trigger for the first character with three outcomes, chosen by state in the Game_item
 * component that Start finds on aa. Without item 7 equipped, it acts as a blocked exit. With item
 * 7 equipped, the first contact warps the character back, switches the music and sets gameflag[3].
 * Any contact after that flag is set clears the stage and loads the stageselect scene. Start must
 * run before any contact, since OnTriggerEnter reads js.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Warpstop_out1 : MonoBehaviour {

/// <summary>
/// BGMplay is called with indexes 0 and 1, so the array must hold at least two clips.
/// </summary>
public AudioClip[] BGM = new AudioClip[2];
public AudioSource audioSource;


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

public GameObject stageclear;
public GameObject aa;
public Game_item js;

public virtual void Start() {
	js = aa.GetComponent(typeof(Game_item)) as Game_item;
}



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
/// Swaps the source's clip and restarts playback from the beginning.
/// </summary>
public virtual void BGMplay(int BGMno){
	audioSource.clip = BGM[BGMno];
	audioSource.Play();
}


public virtual IEnumerator OnTriggerEnter(Collider other) {
//当たり判定
if (other.gameObject.name == "chara_miko"){if (js.equipitem[7]){if (js.gameflag[3]) {
	
		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		CHARASTOP();
		// Nothing is warped or faded back here. After 0.6 s the clear screen and music appear, and
		// the scene loads 1.4 s later, 2.0 s after contact.
		yield return new WaitForSeconds (0.6f);
		stageclear.SetActive(true);
		BGMplay(1);
		yield return new WaitForSeconds (1.4f);
		Application.LoadLevel ("stageselect");

}else{
	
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
		BGMplay(0);
		speaktext.text = "あ…この服だと鏡の世界みたいに\nこの先に…外に行けそうだけど…\n[FA9996]本当に進んじゃっていいのかしら…？";
		// Set only after the dialogue is shown, and it is the value the clear branch checks on the
		// next contact.
		js.gameflag[3] = true;

		}

}else{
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
}}//当たり判定終了


public virtual void Main() {
	
}

}
