/*
 * Runs a tap-advanced dialogue scene in the same way as its sibling scenes: speaknext raises val,
 * the matching branch sets the name, text, animations and effects, and val 19 loads Gacya_story.
 * Two steps also switch the clip on audioSource2 and then push val one step further, so a single
 * tap covers two steps. Step 3 reverses a fade tween and moves the camera with iTween. Sound
 * on/off state lives in StageSaveFlag.soundONOFF, and Shutdown saves GacyaFlag.money to
 * PlayerPrefs before the confirm dialog.
 */
using UnityEngine;

[System.Serializable]

public class Gacya_story_02 : MonoBehaviour {
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	//=====サウンド
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	//=====サウンド
	
	public GameObject BGMBOX;
	public GameObject lastmessage;
	public UISprite BGMicon_onoff ;
	public AudioSource BGMONOFF ;
	public GameObject BGMBASE;
	public GameObject ENDicon_on;
	public GameObject ENDicon_off;
	public UILabel Moneytext;
	//=====その他オブジェクト
	
	public GameObject nameflame;
	public UILabel nametext;
	public UILabel speaktext;	
	public GameObject speak;
		
	public GameObject maincamera;
	public GameObject runaru;
	public GameObject miwa;
	public GameObject minami;
	//=====立ち絵

	public GameObject efe_ase;
	public GameObject efe_love;
	public GameObject efe_waiwai;
	//=====エフェクト
	
	public int val ;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject fadein;
	public TweenAlpha ef2;
	
	/// <summary>
	/// Only the exact values 0 and 1 change audioSource2, while BGMplay(0) on audioSource always
	/// runs.
	/// </summary>
	public void Start(){
		if( StageSaveFlag.soundONOFF == 0 ){
		BGMBOX.SetActive(true);
		audioSource2.mute =false;
		audioSource2.Play();	
		}
		if( StageSaveFlag.soundONOFF == 1 ){
		audioSource2.mute =true;
		audioSource2.Stop();	
		BGMBOX.SetActive(false);
		}
		BGMplay(0);
		speak.SetActive( true );
		speaktext.text = "レトロゲーム部…の隣の部室\nそこにはオカ研もとい\nオカルト研究会が入っており\nいつも怪しい研究をしている…";	
	}

	/// <summary>
	/// Refreshes the sound icon and money label every frame from the shared static values.
	/// </summary>
	public void Update() {
		if( StageSaveFlag.soundONOFF == 0 ) BGMicon_onoff.spriteName = "icon_sound";
		if( StageSaveFlag.soundONOFF == 1 ) BGMicon_onoff.spriteName = "icon_sound-";
		Moneytext.text = GacyaFlag.money.ToString();
	}
	
	public void speaknext() {
	// Ignores calls while two or more fingers are touching.
	if ( Input.touchCount > 1 )return;
		val++;
		// Logs val plus one: after the first tap, 2 is printed.
		print (val + 1);
		BGMplay(0);
		if( val == 1 ){
		speaktext.text = "オカルトに精通しているが故に\n呪いや異変には人一倍敏感であり\n今回の一件も重く受け止めていた…";	
		}
		// Because the ifs run in order against the current val, setting val to 3 here lets the
		// step-3 branch run in this same call. A tap from 1 therefore swaps the clip, starts the
		// fade and sets the text at once.
		if( val == 2 ){
		BGM2play(1);
		val = 3;
		}
		if( val == 3 ){
		// Fetches the tween each time rather than relying on the ef2 field. Play(false) runs the
		// tween backwards.
		ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
		ef2.Play(false);		
		// The camera glides to a fixed position over two seconds. Later steps do not move it back.
		iTween.MoveTo( maincamera, new Vector3( 0.15f, 0.85f, -5.1f ), 2f );
		speaktext.text = "……はずだった";	
		}
		if( val == 4 ){
		// Same jump as step 2: the clip switches to index 0 and the step-5 branch runs in the same
		// call, showing the name frame for the first time.
		BGM2play(0);
		val =5;
		}
		if( val == 5 ){
		nameflame.SetActive(true);
		efe_love.SetActive (true);
		minami.animation.CrossFade("chara_minami@speak",0.3f);
		nametext.text = "[ffff00]ミナミちゃん";
		speaktext.text = "いやぁ～今回もキタっすね～！\n不思議な異変！！\nどんなものが見れるのか楽しみっすー";	
		}
		if( val == 6 ){
		miwa.animation.CrossFade("chara_miwa@speak",0.3f);
		minami.animation.CrossFade("chara_minami@idel",0.3f);
		nametext.text = "[ffff00]ミワさん";
		speaktext.text = "ふひひひひ…そうですね\nミコさんが転校してきてから\n退屈しなくて喜ばしい限りです…";	
		}
		if( val == 7 ){
		efe_ase.SetActive (true);
		miwa.animation.CrossFade("chara_miwa@idel",0.3f);
		runaru.animation.CrossFade("chara_miko@think",0.3f);
		nametext.text = "[ffff00]ルナール先輩";
		speaktext.text = "（…掛け持ちとはいえ\n　なんで私ここに\n　入部しちゃったんだろう…？）";	
		}
		if( val == 8 ){
		efe_ase.SetActive (false);
		// Both effects switched on at steps 5 and 7 are cleared here, before the next exchange.
		efe_love.SetActive (false);
		runaru.animation.CrossFade("chara_runaru@speak",0.3f);
		nametext.text = "[ffff00]ルナール先輩";
		speaktext.text = "でも確かに非日常には\n少なからず憧れちゃうよね";	
		}
		if( val == 9 ){
		runaru.animation.CrossFade("chara_runaru@idel",0.3f);
		minami.animation.CrossFade("chara_minami@speak",0.3f);
		nametext.text = "[ffff00]ミナミちゃん";
		speaktext.text = "お！流石はルナール先輩っす！\nわかってるっすねー";	
		}
		if( val == 10 ){
		efe_waiwai.SetActive(true);
		miwa.animation.CrossFade("chara_miwa@action01",0.3f);
		minami.animation.CrossFade("chara_minami@idel",0.3f);
		nametext.text = "[ffff00]ミワさん";
		speaktext.text = "そ…そういえばルナールさんは\nどんなオカルトが好きなんです？\nくひ…ＵＦＯ？ＵＭＡ？\nもしくは神とか幽霊とか？";	
		}
		if( val == 11 ){
		efe_waiwai.SetActive(false);
		miwa.animation.CrossFade("chara_miwa@idel",0.3f);
		runaru.animation.CrossFade("chara_runaru@speak",0.3f);
		nametext.text = "[ffff00]ルナール先輩";
		speaktext.text = "そ…そうだね…うーん…\n神様とか妖怪…伝承とか好きかな\nゲームとかアニメに出てくるし";	
		}
		if( val == 12 ){
		miwa.animation.CrossFade("chara_miwa@speak",0.3f);
		runaru.animation.CrossFade("chara_runaru@idel",0.3f);
		nametext.text = "[ffff00]ミワさん";
		speaktext.text = "ほうほう！\nぬふふふ…いいセンスです！\n流石オカ研を選ぶことはあります\n今度一緒に遺跡めぐりしますか？";	
		}
		if( val == 13 ){
		miwa.animation.CrossFade("chara_miwa@idel",0.3f);
		minami.animation.CrossFade("chara_bucyo@think",0.3f);
		nametext.text = "[ffff00]ミナミちゃん";
		speaktext.text = "…！\nうーむむむ";	
		}
		if( val == 14 ){
		miwa.animation.CrossFade("chara_miwa@speak",0.3f);
		nametext.text = "[ffff00]ミワさん";
		speaktext.text = "どうしました？ミナミさん…\nもしかしてまたなにか感じますか？\nぬふふふ…";	
		}
		if( val == 15 ){		
		miwa.animation.CrossFade("chara_miwa@idel",0.3f);
		minami.animation.CrossFade("chara_minami@speak",0.3f);
		nametext.text = "[ffff00]ミナミちゃん";
		speaktext.text = "そうなんすよ…\nなんとなくっすけど今回の異変の\n元凶はルナール先輩が好きだと言った\nジャンルの類っぽいっす";	
		}
		if( val == 16 ){		
		minami.animation.CrossFade("chara_minami@idel",0.3f);
		runaru.animation.CrossFade("chara_taromaru@action01",0.3f);
		nametext.text = "[ffff00]ルナール先輩";
		speaktext.text = "あ…そうなんだ…\n相変わらずミナミちゃんの\n予知能力は凄いね";	
		}
		if( val == 17 ){		
		// efe_ase turned on here stays active through the closing narration, since no later step
		// turns it off.
		efe_ase.SetActive(true);
		runaru.animation.CrossFade("chara_miko@think",0.3f);
		nametext.text = "[ffff00]ルナール先輩";
		speaktext.text = "（相変わらずなんかズルい子だなぁ\n　悪い子じゃないんだけど…\n　にしてもそっか…\n　何が出てくるんだろう）";	
		}		
		if( val == 18 ){
		// The speaker name is cleared and its frame hidden for the final narrator line.
		nametext.text = string.Empty;
		nameflame.SetActive(false);		
		speaktext.text = "変わったモノを望む変わった娘たち\nそんなオカルティックな彼女らは\n異変の元凶をその目に\nすることができるのだろうか…";
		}
		if( val == 19 ){
		// Any tap after this, before the new scene is up, raises val past 19 and matches nothing.
		Application.LoadLevel("Gacya_story");	
		}
	}
	/// <summary>
	/// Toggles the shared flag. Any non-zero value is treated as off and becomes 0. The icon is set
	/// at once instead of waiting for Update.
	/// </summary>
	public void SoundONOFF() {
		if( StageSaveFlag.soundONOFF == 0 ){
		StageSaveFlag.soundONOFF  = 1;
		BGMONOFF.mute =true;
		BGMONOFF.Stop();	
		BGMBASE.SetActive(false);		
		BGMicon_onoff.spriteName = "icon_sound-";
		print( "off" );	
		}else{
		BGMBASE.SetActive(true);
		StageSaveFlag.soundONOFF = 0;
		BGMONOFF.mute =false;
		BGMONOFF.Play();
		BGMicon_onoff.spriteName = "icon_sound";
		print( "on" );	
		}
	}
	/// <summary>
	/// Saves money first, then shows the confirmation object and plays clip 0.
	/// </summary>
	public void Shutdown() {
		lastmessage.SetActive(true);
		PlayerPrefs.SetInt("「金」",GacyaFlag.money);
		BGMplay(0);
	}
	public void Select_OK() {
		Application.LoadLevel("Gacya_story");
	}
	/// <summary>
	/// Closes the confirmation and plays clip 1, leaving the dialogue where it was.
	/// </summary>
	public void Select_NO() {
		BGMplay(1);
		lastmessage.SetActive(false);
	}
	/// <summary>
	/// Replaces the clip and restarts audioSource. The index has to fit the BGM array.
	/// </summary>
	public void BGMplay(int BGMno) {
		audioSource.clip = BGM[ BGMno ];
		audioSource.Play ();
	}
	public void BGM2play(int BGMno) {
		audioSource2.clip = BGM2[ BGMno ];
		audioSource2.Play ();
	}
	/// <summary>
	/// Sets the counter back to 0 without touching the displayed text or animations.
	/// </summary>
	public void Main() {	
		val = 0;
	}
}
