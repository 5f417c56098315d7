/*
 * Runs a tap-advanced dialogue scene: each call to speaknext raises val by one and, by matching
 * the new value, sets the speaker label, the text, character animation cross-fades and effect
 * objects, then loads the Gacya_story scene when val reaches 19. Sound state is shared with other
 * scenes through the static StageSaveFlag.soundONOFF (0 on, 1 off). Start reads it to start or
 * mute audioSource2, Update mirrors it onto the icon each frame, and SoundONOFF flips it.
 * Shutdown, Select_OK and Select_NO form a confirm dialog that stores GacyaFlag.money in
 * PlayerPrefs before offering to leave.
 */
using UnityEngine;

[System.Serializable]

public class Gacya_story_01 : MonoBehaviour {
	/// <summary>
	/// Clips for audioSource, chosen by index in BGMplay: index 0 is replayed at every dialogue
	/// step and by Shutdown, and index 1 by Select_NO. Unity serialization replaces this
	/// six-element default with the array set in the Inspector.
	/// </summary>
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
		
	public GameObject miko;
	public GameObject taromaru;
	public GameObject runaru;
	public GameObject bucyo;
	//=====立ち絵

	public GameObject efe_ase;
	public GameObject efe_bikkuri;
	public GameObject efe_waiwai;
	public GameObject efe_love;
	//=====エフェクト
	
	public int val ;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject fadein;
	public TweenAlpha ef2;
	
	/// <summary>
	/// The two ifs test 0 and 1 separately, so any other soundONOFF value leaves audioSource2 and
	/// BGMBOX as they are. BGMplay(0) goes to audioSource, so it plays whatever the setting is.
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
		speaktext.text = "レトロゲーム部…通称れげぶ！\nその部に正所属部員として籍を\n置いている四人が部室に集まった…";	
	}

	/// <summary>
	/// The icon and the money label are reassigned every frame, so changes made elsewhere to the
	/// shared static values appear without any event.
	/// </summary>
	public void Update() {
		if( StageSaveFlag.soundONOFF == 0 ) BGMicon_onoff.spriteName = "icon_sound";
		if( StageSaveFlag.soundONOFF == 1 ) BGMicon_onoff.spriteName = "icon_sound-";
		Moneytext.text = GacyaFlag.money.ToString();
	}
	
	public void speaknext() {
	// Returns early while more than one finger is down, so a multi-touch does not advance the
	// dialogue.
	if ( Input.touchCount > 1 )return;
		val++;
		// The log shows one more than the step just reached: the third call sets val to 3 and
		// prints 4.
		print (val + 1);
		BGMplay(0);
		// Each if compares the new value independently, so one branch runs per call. Effect
		// objects stay active until a later step turns them off, for example efe_ase, which goes
		// on at 11 and off at 12.
		if( val == 1 ){
		nameflame.SetActive(true);
		taromaru.animation.CrossFade("chara_taromaru@smile",0.3f);
		nametext.text = "[ffff00]タロウマル";
		speaktext.text = "良かった…\nなんだか変なことに巻き込まれ\nちゃってるみたいだけど\nとりあえず皆無事だったんだね";	
		}
		if( val == 2 ){
		taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		runaru.animation.CrossFade("chara_runaru@speak",0.3f);
		nametext.text = "[ffff00]ルナール先輩";
		speaktext.text = "なんだか不思議な感じの異変だね…\n今回もミコちゃんが選ばれて\n頑張ってくれてるの？";	
		}
		if( val == 3 ){
		miko.animation.CrossFade("chara_miko@speak",0.3f);
		runaru.animation.CrossFade("chara_runaru@idel",0.3f);
		nametext.text = "[ffff00]ミコ";
		speaktext.text = "まぁ…そんな感じだけど\n今回はなんかいつもと違うみたい\n緊張感もないし……あ\n高いガチャ回す時は少し緊張するか";	
		}
		if( val == 4 ){
		miko.animation.CrossFade("chara_miko@idel",0.3f);
		bucyo.animation.CrossFade("chara_bucyo@think",0.3f);
		nametext.text = "[ffff00]サギヤマ部長";
		speaktext.text = "ガチャかぁ…ガチャなぁ…\nあれは危ないでー怖いでー\nある意味実は今までで\n一番アカン異変かもしれんで？";	
		}
		if( val == 5 ){
		miko.animation.CrossFade("chara_miko@speak",0.3f);
		bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		nametext.text = "[ffff00]ミコ";
		speaktext.text = "大丈夫よ部長さん\n別にリアルマネー払ってるって\nワケじゃないんだから…";	
		}
		if( val == 6 ){
		miko.animation.CrossFade("chara_miko@idel",0.3f);
		bucyo.animation.CrossFade("chara_bucyo@speak",0.3f);
		nametext.text = "[ffff00]サギヤマ部長";
		speaktext.text = "そ…そうか？\n青天井ってのは怖いからな";	
		}
		if( val == 7 ){
		bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		runaru.animation.CrossFade("chara_runaru@speak",0.3f);
		nametext.text = "[ffff00]ルナール先輩";
		speaktext.text = "でもいつもみたいに頭使うとか\n色々試したりコスプレすることで\n解決するわけじゃなくて\nただ「運」…これだよね？";	
		}
		if( val == 8 ){
		runaru.animation.CrossFade("chara_runaru@idel",0.3f);
		taromaru.animation.CrossFade("chara_taromaru@speak",0.3f);
		nametext.text = "[ffff00]タロウマル";
		speaktext.text = "運かぁ…運…\n僕はあんまり自信ないんだよね…\nミコちゃん…大丈夫そう？";	
		}
		if( val == 9 ){
		miko.animation.CrossFade("chara_taromaru@action01",0.3f);
		taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		nametext.text = "[ffff00]ミコ";
		speaktext.text = "……うぐ！";	
		}
		if( val == 10 ){
		miko.animation.CrossFade("chara_miko@action01",0.3f);
		nametext.text = "[ffff00]ミコ";
		speaktext.text = "ま…まあ気合よ！！\n気合でなんとか当ててみせるわ！";	
		}
		if( val == 11 ){
		efe_ase.SetActive (true);
		miko.animation.CrossFade("chara_miko@idel",0.3f);
		bucyo.animation.CrossFade("chara_miko@down01",0.3f);
		nametext.text = "[ffff00]サギヤマ部長";
		speaktext.text = "とほほ…\n気合で当てれるんやったら\nみんな宝くじ買うんやけどな";	
		}
		if( val == 12 ){
		efe_ase.SetActive (false);
		bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		runaru.animation.CrossFade("chara_runaru@action01",0.3f);
		nametext.text = "[ffff00]ルナール先輩";
		speaktext.text = "まあ今回はなんだか危険も無さそう？\n…みたいだしとりあえず地道に\nガチャ集め…ひいては異変の\n解決を目指してみようか";	
		}
		if( val == 13 ){
		runaru.animation.CrossFade("chara_runaru@idel",0.3f);
		taromaru.animation.CrossFade("chara_miko@action01",0.3f);
		nametext.text = "[ffff00]タロウマル";
		speaktext.text = "なんか協力できなさそうでごめんね…\nお…応援はしてるよっ！！\nミコちゃんがんばれ！がんばれ！";	
		}
		if( val == 14 ){
		miko.animation.CrossFade("chara_miko@think",0.3f);
		taromaru.animation.CrossFade("chara_taromaru@action01",0.3f);
		nametext.text = "[ffff00]ミコ";
		speaktext.text = "役立たず…（ボソ）";	
		efe_bikkuri.SetActive (true);
		// This call comes after the BGMplay(0) at the top of the method, so step 14 ends up
		// playing clip 7 on audioSource.
		BGMplay(7);
		}
		if( val == 15 ){
		efe_bikkuri.SetActive (false);
		efe_waiwai.SetActive (true);
		miko.animation.CrossFade("chara_miko@kime",0.3f);
		nametext.text = "[ffff00]ミコ";
		speaktext.text = "嘘よ嘘！\nまったく…もう…\nまぁ私に任せておいていいわよ";	
		}
		if( val == 16 ){
		efe_love.SetActive (true);
		runaru.animation.CrossFade("chara_taromaru@smile",0.3f);
		nametext.text = "[ffff00]ルナール先輩";
		speaktext.text = "ああもう二人とも可愛いね…\n今回も異変からみんな無事に帰ろうね";	
		}
		if( val == 17 ){
		bucyo.animation.CrossFade("chara_miko@down01",0.3f);
		nametext.text = "[ffff00]サギヤマ部長";
		speaktext.text = "一応異変やってのに皆ゆるいなー\n慣れちゃったんやろか…？\n危険度が低そうとはいえ…\nイヤやわー";
		}
		if( val == 18 ){
		// Clearing the name and hiding its frame leaves the closing narration without a speaker.
		nametext.text = string.Empty;
		nameflame.SetActive(false);		
		speaktext.text = "かくして互いの無事を確認し\n異変の解決の意志を固めた４人\nはたして彼女ら「れげぶ！」の\n運命はいかに…！？";
		}
		if( val == 19 ){
		// If more taps arrive before the load completes, val moves past 19 and no branch matches.
		Application.LoadLevel("Gacya_story");	
		}
	}
	/// <summary>
	/// Any value other than 0 counts as off and is switched to 0. This toggle drives BGMONOFF and
	/// BGMBASE, while Start acts on audioSource2 and BGMBOX.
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
	public void Shutdown() {
		lastmessage.SetActive(true);
		// The money is saved before the player chooses, so it is written even if Select_NO keeps
		// them in the scene.
		PlayerPrefs.SetInt("「金」",GacyaFlag.money);
		BGMplay(0);
	}
	public void Select_OK() {
		Application.LoadLevel("Gacya_story");
	}
	public void Select_NO() {
		BGMplay(1);
		lastmessage.SetActive(false);
	}
	/// <summary>
	/// Assigning the clip and calling Play restarts playback even if the same clip is already
	/// playing. BGMno must be within the BGM array.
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
	/// Only the counter is reset: the next speaknext shows step 1, but the current text, animations
	/// and effects stay until that step replaces them.
	/// </summary>
	public void Main() {	
		val = 0;
	}
}
