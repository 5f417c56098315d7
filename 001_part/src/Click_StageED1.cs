/*
 * Plays the game-clear ending as a tap-driven sequence. Start sets the second audio source from
 * the shared sound flag, plays clip 0 and shows the opening narration, and each speaknext call
 * raises val by one. On every frame Update maps val to that step's animations, camera moves, music
 * change, fade and text. Two steps change val themselves: step 6 swaps the second track and jumps
 * to 7 in the same frame, and step 26 starts the END coroutine and moves val to 27. END fades out,
 * waits 3.5 seconds, then loads the stage select scene.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]

public class Click_StageED1 : MonoBehaviour {
	//オーディオソースを取得
	public AudioClip[] BGM = new AudioClip[6]; //BGMフィールドを作る
	public AudioSource audioSource;
	public AudioClip[] BGM2 = new AudioClip[3]; //BGMフィールドを作る
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject miko;
	public GameObject taromaru;
	public GameObject runaru;
	public GameObject bucyo;
	public GameObject miwa;
	public GameObject homare;
	public GameObject kaicyo;

	public int val;
	public int val2;
	
	public UISprite picturesprite_item,picturesprite_chara;
	public GameObject itempic,charapic,maincamera,EDpic;
	public GameObject flame01,flame02,flame03,flame04;
	public GameObject cicon;
	
	public GameObject fadein,fadein2;

	public TweenAlpha ef2;
	
	//初期化
	public void Start () {
		// soundONOFF 0 means sound on and 1 means sound off; any other value matches neither
		// branch and leaves audioSource2 and BGMBOX as the scene set them.
		if (StageSaveFlag.soundONOFF==0){
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play ();
		}
		if (StageSaveFlag.soundONOFF==1){
			audioSource2.mute = true;
			audioSource2.Stop ();
			BGMBOX.SetActive(false);
		}
		BGMplay(0);
		speak.SetActive (true);
		speaktext.text = "\n　ミコとタロウマルが電車に乗ると\n　ゆっくりと電車は走り始めた…";
	}
	
	//更新
	public void Update () {
		// Separate ifs mean only the branch equal to val runs. val 0 matches none, so the Start
		// narration stays until the first tap.
		if (val == 1) {
			bucyo.animation.CrossFade("chara_taromaru@sit5",0.30f);
			speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「うーん…ようわからんが\n　動き出したみたいやな\n　無事に元の世界へ帰れるんやろか」";
		}
		if (val == 2) {
			bucyo.animation.CrossFade("chara_taromaru@sit",0.30f);
			miwa.animation.CrossFade("chara_miwa@speak",0.30f);
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「くふふふふ…そうですね\n　今回も色々と不思議な体験でしたね」";
		}
		if (val == 3) {
			bucyo.animation.CrossFade("chara_taromaru@sit5",0.30f);
			miwa.animation.CrossFade("chara_miwa@idel",0.30f);
			speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「まぁ…せやな…\n　ほれ危ないから座りぃや」";
		}
		if (val == 4) {
			// Moves maincamera over 4 seconds; the call is reissued on each frame while val stays
			// 4.
			iTween.MoveTo(maincamera, new Vector3(-1.25f,0.90f,-4.50f), 4);
			bucyo.animation.CrossFade("chara_taromaru@sit",0.30f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「……」";
		}
		if (val == 5) {
			taromaru.animation.CrossFade("chara_taromaru@sit5",0.30f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ミコちゃん…\n　あの…その…えっと…」";
		}			
		if (val == 6) {
			// BGM2play then assigns track 1 of BGM2 to audioSource2 and plays it. If Start muted
			// that source, it plays silently.
			audioSource2.Play();
			BGM2play(1);
			// Setting val to 7 lets the val == 7 branch below run in this same frame, so step 6
			// never shows text of its own and a tap from 5 lands on the line for 7.
			val = 7 ;
		}
		if (val == 7) {
			taromaru.animation.CrossFade("chara_taromaru@sit",0.30f);
			miko.animation.CrossFade("chara_miko@sit2",0.30f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「大丈夫よタロマル\n　アイツの言った通り私は呼ばれたのよ\n　……たぶんね」";
		}
		if (val == 8) {
			speaktext.text = "[ffff00]ミコ\n[ffffff]「だから会えただけでも\n　それは良かったことなのよ\n　化物やっつけたし…無事戻れたし…」";
		}
		if (val == 9) {
			runaru.animation.CrossFade("chara_runaru@sit2",0.30f);
			miko.animation.CrossFade("chara_miko@sit",0.30f);
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「ミコちゃん…\n　そうだね…そうかもしれないね…」";
		}
		if (val == 10) {
			runaru.animation.CrossFade("chara_runaru@sit",0.30f);
			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「ところで何か忘れていませんか…？」";
		}
		if (val == 11) {
			speaktext.text = "[ffff00]ミコ\n[ffffff]「…？」";
		}
		if (val == 12) {
			iTween.MoveTo(maincamera, new Vector3(-3.60f,0.90f,-4.50f), 4);
			kaicyo.animation.CrossFade("chara_runaru@sit2",0.30f);
			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「いえね…\n　もう一人誰かいた気がするのですよ\n　何故かこう思い出せないのですが…」";
		}
		if (val == 13) {
			kaicyo.animation.CrossFade("chara_runaru@sit",0.30f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「もう…一人…\n　私たちとあそこに迷い込んだ人…」";
		}
		if (val == 14) {
			// Returns the camera to the position used at step 4, over 2 seconds instead of 4.
			iTween.MoveTo(maincamera, new Vector3(-1.25f,0.90f,-4.50f), 2);
			miko.animation.CrossFade("chara_miko@sit3" ,0.30f);
			taromaru.animation.CrossFade("chara_taromaru@sit4",0.30f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「あああああああああああッ！！！」\n[ffff00]タロマル\n[ffffff]「あああああああああああッ！！！」";
		}
		if (val == 15) {
			runaru.animation.CrossFade("chara_runaru@sit2",0.30f);
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「え…？…えっ？\n　他に誰かいたっけ？」";
		}
		if (val == 16) {
			runaru.animation.CrossFade("chara_runaru@sit",0.30f);
			miko.animation.CrossFade("chara_miko@action01",0.30f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「ホマレ副会長ですよ！\n　どうして今まで忘れてたのかしら！」";
		}
		if (val == 17) {
			iTween.MoveTo(maincamera, new Vector3(0.65f,0.90f,-4.50f), 4);
			bucyo.animation.CrossFade("chara_taromaru@sit5",0.30f);
			speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「ホマレ…副会長…？\n　誰やそれ？ミカズ知っとるか？」";
		}
		if (val == 18) {
			bucyo.animation.CrossFade("chara_taromaru@sit",0.30f);
			miwa.animation.CrossFade("chara_miko@think",0.30f);
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「いえ…存じませんね…\n　おそらくは…ミコさんは今は\n　まだ混乱しているのでしょう」";
		}
		if (val == 19) {
			iTween.MoveTo(maincamera, new Vector3(-1.25f,0.90f,-4.50f), 5);
			miko.animation.CrossFade("chara_taromaru@action01",0.30f);
			taromaru.animation.CrossFade("chara_taromaru@sit3",0.30f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「こ…これはいったい…？」";
		}	
		if (val == 20) {
			// Looks up fadein's TweenAlpha and plays it forward before activating fadein; these
			// steps repeat on each frame while val is 20.
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			speaktext.text = "　…………\n　………\n　……";
		}
		if (val == 21) {
			speaktext.text = "結局その後元の世界に帰っても\n"
			+"ホマレ副会長の姿を見ることはなかった\n"
				+"それどころかその存在さえもが\n"
				+"煙のように消えてしまっていた";
		}
		if (val == 22) {
			speaktext.text = "異変で特殊な力をもらったせいか\n"
+"私とタロウマルが覚えてるだけの\n"
+"…そんな不確かな存在になってしまった";
		}
		if (val == 23) {
			speaktext.text = "数日後…生徒会長によって\n"
+"騒動をおこすとして私たちの\n"
+"レトロゲーム部は廃部になった";
		}
		if (val == 24) {
			speaktext.text = "おもえば私たちの部は\n"
				+"今は記憶にしか存在しない\n"
				+"あの人に守られていたのかもしれない";
		}
		if (val == 25) {
			// EDpic is switched on only at this step, alongside the game-clear title line.
			EDpic.SetActive(true);
			speaktext.text = "\n[FFFF00]　ゲームクリア！\n　ＥＤ-Ｂ-「生還の代償」";
		}
		if (val == 26) {
			// END starts once and val moves past 26 on the same frame, so Update does not start it
			// again.
			StartCoroutine(END());
			val = 27 ;
		}
		
	}
	
	
	public void stageselect(){
		Application.LoadLevel("stageselect");
	}
	
	public void speaknext(){
		// A touch with more than one finger is dropped entirely, so one tap advances exactly one
		// step.
		if(Input.touchCount > 1) return;//複数タッチは無効
		val = val + 1;
		print (val+1);
		BGMplay(0);
	}
	
	public IEnumerator END(){
		speak.SetActive(false);
		// Replays fadein's TweenAlpha but activates fadein2, so the exit fade uses a different
		// object from step 20's.
		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein2.SetActive(true);
		// Any tap during this wait only raises val further; Update has already started END once.
		yield return new WaitForSeconds(3.5f);
		Application.LoadLevel("stageselect");
	}
	
	public void TWT(){
		string str = "http://twitter.com/share?url=http://developer.example/app.htm&text="+WWW.EscapeURL("ＥＤ-Ｂ-コスプレ系脱出ゲーム「れげぶ！続」");
        Application.OpenURL(str);
	}
	
	//BGMを再生
	public void BGMplay(int BGMno){
		// BGMno must lie between 0 and BGM.Length-1 or the array index throws; speaknext always
		// passes 0.
		audioSource.clip = BGM[BGMno]; 
		audioSource.Play ();
	}
	
	//BGM2を再生
	public void BGM2play(int BGMno){
		audioSource2.clip = BGM2[BGMno]; 
		audioSource2.Play ();
	}
	
	public void Main () {
		// Returns the script to step 0, so Update matches no branch until the next tap.
		val=0;
		val2=0;
	}
}
