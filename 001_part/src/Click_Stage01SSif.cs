/*
 * Plays a short story scene that moves forward on taps. speaknext advances val through the forest
 * part and speaknext2 advances val2 through the station part, and Update reads both counters every
 * frame to apply that step's line, animation or camera move. Step 9 of val swaps flame01 for
 * flame02, and COMEON, once run as a coroutine, fades to the second set and shows flame04 for the
 * val2 steps. When val2 reaches 6 the scene returns to stageselect.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Click_Stage01SSif : MonoBehaviour
{
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject miko;
	public GameObject taro;
	public GameObject minami;
	public GameObject set1;
	public GameObject set2;
	/// <summary>
	/// Update branches on val values 1 to 10 and val2 values 1 to 6, and 0 shows only the opening
	/// text.
	/// </summary>
	public int val;
	public int val2;

	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject maincamera;
	
	public GameObject flame01;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame04;
	
	public GameObject cicon;
	public GameObject fadein;
	
	public TweenAlpha ef2 ;
		
	void Start()
	{
		if(StageSaveFlag.soundONOFF == 0){
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
		}
		if(StageSaveFlag.soundONOFF == 1){
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
		}	
		BGMplay(0);
		speak.SetActive(true);
		speaktext.text = "\n　深い暗い森の中…普通の人間なら\n　どんよりモードな場所に彼女はいた";
		// The flag is set in Start, so merely opening this scene marks it as reached.
		StageSaveFlag.stage02if = 1;
	}
	
	void Update () {
		// While val is 1, audioSource2 is stopped and the same text is rewritten every frame until
		// the next tap.
		if(val == 1){
			audioSource2.Stop();
			speaktext.text = "[ffff00]？？？\n[ffffff]「……うー」";
		}
		// Step 2 is passed in one frame: it restarts audioSource2 with BGM2[1] and sets val to 3,
		// so the step 3 block below runs in the same Update. One tap from 1 therefore shows step
		// 3's line at once.
		if(val == 2){
			audioSource2.Play();
			BGM2play(1);
			val = 3;
		}
		if(val == 3){
			// While val stays 3, the camera is sent toward this fixed position over 3 seconds and
			// minami plays the panic animation.
			iTween.MoveTo(maincamera, new Vector3(-0.26f,0.9f,-5.1f), 3.0f);
			minami.animation.CrossFade("chara_minami@panic", 0.7f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「迷っちゃったっすーーー！\n　困ったっすーーーーー！！」";
		}
		if(val == 4){
			minami.animation.CrossFade("chara_miko@think", 0.4f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「うう…一緒に秘境探検してた\n　ミワ先輩ともはぐれちゃうし\n　流石に心細いっすよー！」";
		}
		if(val == 5){
			minami.animation.CrossFade("chara_minami@panic", 0.4f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「とにかく広い道に出た方が…？\n　いやでもミワ先輩が…\n　あああーもうどうしたらいいっす」";
		}
		if(val == 6){
			minami.animation.CrossFade("chara_minami@speak", 0.3f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「でもなんとなくこっちへ進めば\n　開けた場所に出れそうな気がするっす」";
		}
		if(val == 7){
			minami.animation.CrossFade("chara_minami@speak", 0.3f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「いつもの勘だよりっすけど\n　ここを先に進めば\n　誰かに会えそうな気がするんすよ」";
		}
		if(val == 8){
			minami.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「…ただなんか嫌な気配もするんすよね\n　オカルト的というかなんというか\n　人外な存在が色々いそうな…」";
		}
		if(val == 9){
			minami.animation.CrossFade("chara_minami@speak", 0.3f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「まぁここにいても仕方ないっす\n　いってみるっきゃないっす！」";
			flame01.SetActive(false);
			flame02.SetActive(true);
			// No block matches val 10 or higher, so later speaknext taps still raise val but
			// change nothing on screen.
			val = 10;
		}
		// Removes the fade overlay that COMEON turned on.
		if(val2 == 1){
			fadein.SetActive(false);
			minami.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「線路…？\n　駅っすかね？\n　それにしては随分寂れた…」";
		}
		if(val2 == 2){
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			minami.animation.CrossFade("chara_minami@panic", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「ミナミ…？\n　ミナミじゃないの？\n　アンタなんでそんな所にいんのよ？」";
		}
		if(val2 == 3){
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			taro.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「オカ研のミナミさんだっけ…\n　危ないよそんなところ\n　とりあえず上がっておいでよ」";
		}
		if(val2 == 4){
			taro.animation.CrossFade("chara_taromaru@idel", 0.3f);
			minami.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「おや？\n　聞き覚えのある声がするっすね？」";
		}
		if(val2 == 5) speaktext.text = "\n　招かれざる客が廃村へと迷い込み\n　別の物語が今はじまるのであった";
		if(val2 == 6) Application.LoadLevel("stageselect");
	}

	public void stageselect(){
		Application.LoadLevel("stageselect");
	}

	/// <summary>
	/// Shows flame03, hides cicon, plays clip 3 and starts the fade. After 1 s it swaps set1 for
	/// set2 with the arrival line, and after another 1 s it brings back cicon and moves from
	/// flame03 to flame04.
	/// </summary>
	IEnumerator COMEON(){
		flame03.SetActive(true);
		flame02.SetActive(false);
		cicon.SetActive(false);
		BGMplay(3);
		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		yield return new WaitForSeconds(1f);
		speaktext.text = "[ffff00]ミナミちゃん\n[ffffff]「なんか開けた場所にでたっす\n　ここは？」";
		set1.SetActive(false);
		set2.SetActive(true);
		yield return new WaitForSeconds(1f);
		cicon.SetActive(true);
		flame03.SetActive(false);
		flame04.SetActive(true);
	}

	/// <summary>
	/// Taps with more than one finger are ignored, so a multi-touch cannot skip a step. Each
	/// accepted tap plays clip 0.
	/// </summary>
	public void speaknext(){
		if (Input.touchCount > 1) return;
		val++;
		print(val+1);
		BGMplay(0);
	}
	
	public void speaknext2(){
		if (Input.touchCount > 1) return;
		val2++;
		print(val2+1);
		BGMplay(0);
	}
	
	
	/// <summary>
	/// Opens a Twitter share page with the URL-escaped short story text.
	/// </summary>
	public void TWT(){
		Application.OpenURL("http://twitter.com/share?url=http://studio.example/app.htm&text=" + WWW.EscapeURL(("ショートストーリー１到達！ コスプレ系脱出ゲーム「れげぶ！」")));
	}

	public void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	public void Main()
	{
		val = 0;
		val2 = 0;
	}
	

}
