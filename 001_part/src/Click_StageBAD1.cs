/*
 * Plays a bad-ending cutscene as a tap-driven script. Start sets the second audio source from the
 * shared sound flag, plays clip 0 and shows the opening narration, and each speaknext call raises
 * val by one. Update reads val on every frame and applies that step's animation, camera move, fade
 * or dialogue text, so a step's effects are reapplied for as long as val holds it. When val
 * reaches 15, END hides the dialogue panel and loads the stage select scene.
 */
using UnityEngine;
using System;

[Serializable]

public class Click_StageBAD1 : MonoBehaviour {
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
	public GameObject sio;
	public GameObject minami;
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
		// StageSaveFlag.soundONOFF is read as 0 for sound on and 1 for sound off; any other value
		// matches neither branch and leaves audioSource2 and BGMBOX as the scene set them.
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
		speaktext.text = "\n　様々な不安要素を無視して\n　奥へ奥へミコは進んでいた…";
	}
	
	//更新
	public void Update () {
		// The steps are separate ifs, so only the branch equal to val runs. val 0 matches none, so
		// the Start narration stays until the first tap.
		if (val == 1) {
			miko.animation.CrossFade("chara_miko@think",0.30f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「あれからずっと進んでるけど\n　一向に森から出られる気配がないわ…」";
		}
		if (val == 2) {
			miko.animation.CrossFade("chara_miko@think",0.30f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「引き返したつもりでも\n　ルナール先輩にも部長にも会えないし」";
		}
		if (val == 3) {
			miko.animation.CrossFade("chara_miko@action01",0.30f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「誰かーーーー！！\n　誰かいないの！？返事して！」";
		}
		if (val == 4) {
			speaktext.text = "[ffff00]ミコ\n[ffffff]「………」";
		}
		if (val == 5) {
			miko.animation.CrossFade("chara_minami@panic",0.30f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「こ…これはまずいわ…\n　たぶん…いや確実に迷子になってる？」";
		}
		if (val == 6) {
			miko.animation.CrossFade("chara_taromaru@action01",0.30f);
			speaktext.text = "[DF5464]「ククククク…\n　愚かな…獲物が自分から\n　孤立してくれるとは…」";
		}
		if (val == 7) {
			miko.animation.CrossFade("chara_miko@action01",0.30f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「だ…誰ッ！？\n　で…で…出てきなさいよ！！」";
		}
		if (val == 8) {
			miko.animation.CrossFade("chara_miko@think",0.30f);
			speaktext.text = "[DF5464]「ふふふ…\n　お前の心が弱っていくのが分かるぞ\n　今なら人を食べられる…\n　お前が最初の獲物だ…」";	
		}
		if (val == 9) {
			miko.animation.CrossFade("chara_taromaru@action01",0.30f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「ちょ…ちょっと…\n　やだ…いや…」";
		}
		if (val == 10) {
			iTween.MoveTo(maincamera, new Vector3(0.90f,5.00f,-3.79f), 3);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「イヤーーーーーーーッ！！」";
			
		}
		if (val == 11) {
			// Fetches the TweenAlpha on fadein and plays it forward, then activates fadein; this
			// runs on each frame while val stays 11.
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			speaktext.text = "　…………\n　………\n　……";
		}
		if (val == 12) {
			speaktext.text = "\n　ざんねん…\n　私の物語はここでおわってしまった…";
		}
		if (val == 13) {
			speaktext.text = "\n　残された皆がその後どうなったかも\n　もう私には知る術もない…";
		}
		if (val == 14) {
			speaktext.text = "\n[FFFF00]　バッドエンド\n　ＢＡＤ ＥＤ「無謀と勇敢は違う」";
		}
		if (val == 15) {
			END();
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

	public void END(){
		speak.SetActive(false);
		Application.LoadLevel("stageselect");
	}
	
	public void TWT(){
		string str = "http://twitter.com/share?url=http://developer.example/app.htm&text="+WWW.EscapeURL("ＢＡＤ ＥＤ01！ コスプレ系脱出ゲーム「れげぶ！続」");
        Application.OpenURL(str);
	}
	
	//BGMを再生
	public void BGMplay(int BGMno){
		// BGMno must lie between 0 and BGM.Length-1 or the array index throws; the field starts at
		// 6 slots, but the inspector can resize it.
		audioSource.clip = BGM[BGMno];
		audioSource.Play ();
	}
	
	//BGM2を再生
	public void BGM2play(int BGMno){
		audioSource2.clip = BGM2[BGMno]; 
		audioSource2.Play ();
	}
	
	public void Main () {
		val=0;
		val2=0;
	}
}
