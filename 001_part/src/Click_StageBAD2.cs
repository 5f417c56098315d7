/*
 * Runs a second bad-ending cutscene. Start applies the shared sound flag, plays clip 0 and shows
 * the opening narration. speaknext raises val, and on every frame Update turns the current value
 * into animation, camera, fade and text changes. The sequence ends at val 13, where END hides the
 * dialogue panel and loads stage select.
 */
using UnityEngine;
using System;

[Serializable]

public class Click_StageBAD2 : MonoBehaviour {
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
		speaktext.text = "\n　謎を解く途中でタロウマルは\n　道を外れ気づいたら外に出ていた";
	}
	
	//更新
	public void Update () {
		
		if (val == 1) {
			taromaru.animation.CrossFade("chara_miko@think",0.30f);
			// The bracketed hex codes are NGUI label colour tags: [ffff00] draws the speaker name
			// in yellow and [ffffff] switches the line back to white.
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「あれっ！？\n　森から出ちゃった…？」";
		}
		if (val == 2) {
			taromaru.animation.CrossFade("chara_taromaru@speak",0.30f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「そっか…外はまだ夕方だったんだ\n　あそこは時間感覚狂うよ…」";
		}
		if (val == 3) {
			taromaru.animation.CrossFade("chara_miko@action01",0.30f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「…ってそうじゃなくて\n　皆をつれてこなきゃ！」";
		}
		if (val == 4) {
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「………」";
		}
		if (val == 5) {
			taromaru.animation.CrossFade("chara_minami@panic",0.30f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「あ…あれ？\n　僕…どこから出てきたんだろう？\n　道の出口も入り口も見当たらない？」";
		}
		if (val == 6) {
			taromaru.animation.CrossFade("chara_taromaru@action01",0.30f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「み…みんなー！\n　待ってて…今探しに行くから！」";
		}
		if (val == 7) {
			// iTween.MoveTo eases maincamera to this position over 3 seconds; the call is issued
			// on each frame while val stays 7.
			iTween.MoveTo(maincamera, new Vector3(2.72f,0.86f,-3.79f), 3);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「…やだよ僕一人だけ助かっても！」";
		}
		if (val == 8) {
			// Looks up fadein's TweenAlpha and plays it forward before activating fadein; these
			// steps repeat on each frame while val is 8.
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			speaktext.text = "　…………\n　………\n　……";
		}
		if (val == 9) {
			speaktext.text = "\n　その後暗くなるまで\n　あの謎のきさらぎ駅への道を探した…";
		}
		if (val == 10) {
			speaktext.text = "\n　けれどどうやっても再び\n　あそこに辿り着くことはできなかった…";
		}
		if (val == 11) {
			speaktext.text = "　僕は後悔やらなんやら…頭が\n　真っ白な状態でさまよい続けて…\n　その後のことは覚えていない\n　もう…僕は…";
		}
		if (val == 12) {
			speaktext.text = "\n[FFFF00]　バッドエンド\n　ＢＡＤ ＥＤ「意味なき脱出」";
		}
		if (val == 13) {
			END();
		}
		
	}
	
	
	public void stageselect(){
		Application.LoadLevel("stageselect");
	}
	
	public void speaknext(){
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
		string str = "http://twitter.com/share?url=http://developer.example/app.htm&text="+WWW.EscapeURL("ＢＡＤ ＥＤ02！ コスプレ系脱出ゲーム「れげぶ！続」");
        Application.OpenURL(str);
	}
	
	//BGMを再生
	public void BGMplay(int BGMno){
		// Assigning the clip and calling Play restarts it from the beginning, so each advance
		// through speaknext replays BGM[0] from the start.
		audioSource.clip = BGM[BGMno]; 
		audioSource.Play ();
	}
	
	//BGM2を再生
	public void BGM2play(int BGMno){
		audioSource2.clip = BGM2[BGMno]; 
		audioSource2.Play ();
	}
	
	public void Main () {
		// Returns the script to step 0, so the next tap shows step 1 again.
		val=0;
		val2=0;
	}
}
