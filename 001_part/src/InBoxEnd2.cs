/*
 * Plays a scripted end-of-stage conversation when something stays in this trigger, then fades out
 * and loads the stage select scene. OnTriggerStay freezes player control through CHARASTOP, places
 * the main character, opens the speech frame and starts speaknext4. val2 is the shared step
 * counter, so the trigger acts only while it is 0. Each speaknext4 call raises val2 by one and
 * applies that step's animations, portrait and line, and step 10 ends the scene. Main sets val2
 * back to 0 so the scene can start again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InBoxEnd2 : MonoBehaviour {
	
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	
	public UILabel speaktext;
	public GameObject speak;
	public GameObject UIcamera;
	public GameObject cicon;
	public GameObject flame01;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject chara_taromaru;
	public GameObject chara_runaru;
	public GameObject chara_miwa;
	public GameObject chara_homare;
	public GameObject chara_bucyo;
	
	/// <summary>
	/// Dialogue step counter: 0 means the scene has not started, 1 to 9 are spoken lines, and 10 is
	/// the closing sequence.
	/// </summary>
	public int val2;
	
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	
	public GameObject itempic;
	public GameObject charapic;
	public GameObject stageclear;
	public GameObject anotheropen;
	
	public GameObject clickstop;
	public GameObject mainchara;
	public GameObject itemselect;
	public GameObject giveup_icon;
	
	public GameObject fadein;
	public TweenAlpha ef2;
	
	
	/// <summary>
	/// Runs on every physics step while something stays in the trigger; only while val2 is still 0
	/// does it reset val2 and start the dialogue coroutine.
	/// </summary>
	public void OnTriggerStay () {
		if (val2 != 0) return;
		// 動作停止　初期化
		CHARASTOP ();
		// Snaps the main character to a fixed world position so the scene always opens from the
		// same spot.
		mainchara.transform.position = new Vector3(43.7f,0,-1.6f);
		speak.SetActive (true);
		flame03.SetActive (true);
		flame02.SetActive (false);
		val2 = 0;
		
		StartCoroutine (speaknext4());
	}
	
	/// <summary>
	/// Each call advances exactly one step. OnTriggerStay will not call it again once val2 is 1, so
	/// each further line needs another call from outside this method. Values above 10 match no
	/// branch and only replay clip 0.
	/// </summary>
	public IEnumerator speaknext4 () {
		val2 = val2 + 1;
		
		print (val2 + 1);
		// Clip 0 restarts on every step, including step 10, where clip 6 replaces it after the
		// first wait.
		BGMplay (0);
		
		if (val2 == 1) {
			mainchara.animation.CrossFade ("chara_miko@action01",0.3f);
			speaktext.text = "やれやれ…ただいま";
		}
		if (val2 == 2) {
			mainchara.animation.CrossFade ("chara_miko@idel",0.3f);
			// From here on, each step returns the previous speaker to idle, starts the new
			// speaker's talk animation, and shows or hides charapic with that speaker's sprite.
			chara_taromaru.animation.CrossFade ("chara_taromaru@speak",0.3f);
			charapic.SetActive (true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			speaktext.text = "ミコちゃん！お帰り！\n無事でよかったよぉ…";
		}
		if (val2 == 3) {
			chara_taromaru.animation.CrossFade ("chara_taromaru@idel",0.3f);
			chara_homare.animation.CrossFade ("chara_homare@speak",0.3f);
			picturesprite_chara.spriteName = "chara_homare00";
			speaktext.text = "どうやらこの奥での衣装は\n手に入れられたようだな";
		}
		if (val2 == 4) {
			chara_homare.animation.CrossFade ("chara_homare@idel",0.3f);
			mainchara.animation.CrossFade ("chara_miko@speak",0.3f);
			charapic.SetActive (false);
			speaktext.text = "まぁね…色々あったけど\nこれでたぶん決着がつけられるはずよ\nみんな生徒会室に集まって！";
		}
		if (val2 == 5) {
			mainchara.animation.CrossFade ("chara_miko@idel",0.3f);
			chara_miwa.animation.CrossFade ("chara_miwa@speak",0.3f);
			charapic.SetActive (true);
			picturesprite_chara.spriteName = "chara_miwa00";
			speaktext.text = "おお…？どうしたんです？ミコさん\nなんだかどこぞの探偵モノの\nクライマックスみたいですよ";
		}
		if (val2 == 6) {
			chara_miwa.animation.CrossFade ("chara_miwa@idel",0.3f);
			mainchara.animation.CrossFade ("chara_miko@speak",0.3f);
			charapic.SetActive (false);
			speaktext.text = "そりゃまあちょっと恥ずかしいけど…\nとにかく！謎を解かせてもらうわ！";
		}
		if (val2 == 7) {
			mainchara.animation.CrossFade ("chara_miko@idel",0.3f);
			chara_bucyo.animation.CrossFade ("chara_bucyo@speak",0.3f);
			charapic.SetActive (true);
			picturesprite_chara.spriteName = "chara_bucyo00";
			speaktext.text = "よっしゃ！ここはミコちゃんに従おか\nここまで頑張ってくれたんはミコちゃんや\n俺らの運命預けたろやないか！";
		}
		if (val2 == 8) {
			chara_bucyo.animation.CrossFade ("chara_bucyo@idel",0.3f);
			chara_runaru.animation.CrossFade ("chara_runaru@speak",0.3f);
			picturesprite_chara.spriteName = "chara_runaru00";
			speaktext.text = "おお…盛り上がってきたね\nこの現実ではまず立ち会えないシーン…\nなんかドキドキしてきたよ\n頑張ってねミコちゃん！";
		}
		if (val2 == 9) {
			chara_runaru.animation.CrossFade ("chara_runaru@idel",0.3f);
			mainchara.animation.CrossFade ("chara_miko@speak",0.3f);
			charapic.SetActive (false);
			speaktext.text = "んじゃすぐそこよ\nみんな行きましょ！";
		}
		// Closing step: hide the speech box, play the fade tween and lock controls again. After
		// 0.6 s it shows the clear banner with clip 6, and after a further 1.4 s (2.0 s in total)
		// it loads stageselect.
		if (val2 == 10) {
			speak.SetActive (false);
			
			ef2 = fadein.GetComponent("TweenAlpha") as TweenAlpha;
			ef2.Play(true);
			fadein.SetActive(true);
			
			CHARASTOP ();
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay (6);
			yield return new WaitForSeconds(1.4f);
			Application.LoadLevel("stageselect");
		}
	}
		
	/// <summary>
	/// Freezes input by disabling the puniCon component on UIcamera, clearing its flg and
	/// destroying its two spawned objects. It then shows clickstop, hides the give-up icon and item
	/// menu, and returns the main character to idle.
	/// </summary>
	public void CHARASTOP () {
		// 動作停止命令
		(UIcamera.GetComponent ("puniCon") as puniCon).enabled = false;
		(UIcamera.GetComponent ("puniCon") as puniCon).flg = false;
		Destroy ((UIcamera.GetComponent ("puniCon") as puniCon).insObj);
		Destroy ((UIcamera.GetComponent ("puniCon") as puniCon).insObj2);
		clickstop.SetActive (true);
		giveup_icon.SetActive (false);
		itemselect.SetActive (false);
		mainchara.animation.CrossFade ("chara_miko@idel",0.3f);
	}
	
	// BGM再生　
	public void BGMplay (int BGMno) {
		audioSource.clip = BGM [BGMno];
		audioSource.Play ();
	}
		
	public void Main () {
		val2 = 0;
	}
}
