/*
 * Runs a tap-advanced dialogue scene: each speaknext call increments val, and the branch matching
 * the new value sets the speaker label, the text, animation cross-fades on the three character
 * objects and the two effect objects. At val 19 it loads Gacya_story. Start applies the stored
 * sound setting from StageSaveFlag.soundONOFF to audioSource2 and BGMBOX, Update repaints the
 * sound icon and the GacyaFlag.money label each frame, and SoundONOFF toggles the flag. The
 * Shutdown, Select_OK and Select_NO trio saves money and then lets the player leave or stay.
 */
using UnityEngine;

[System.Serializable]

public class Gacya_story_03 : MonoBehaviour {
	/// <summary>
	/// Clips used by BGMplay on audioSource: index 0 is played at every step and on Shutdown, and
	/// index 1 on Select_NO.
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
		
	public GameObject taromaru;
	public GameObject homare;
	public GameObject kaicyo;
	//=====立ち絵

	public GameObject efe_wai;
	public GameObject efe_ase;
	//=====エフェクト
	
	public int val ;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject fadein;
	public TweenAlpha ef2;
	
	/// <summary>
	/// With soundONOFF at 0, BGMBOX is shown and audioSource2 is unmuted and played. With 1, the
	/// opposite happens. Other values skip both branches.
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
		speaktext.text = "ここは生徒会室…\n今そこに数人の生徒会役員が\n集まって色々と話をしていた。";		
	}

	/// <summary>
	/// Polled every frame, so the icon and money label follow the static values even when another
	/// script changes them.
	/// </summary>
	public void Update() {
		if( StageSaveFlag.soundONOFF == 0 ) BGMicon_onoff.spriteName = "icon_sound";
		if( StageSaveFlag.soundONOFF == 1 ) BGMicon_onoff.spriteName = "icon_sound-";
		Moneytext.text = GacyaFlag.money.ToString();
	}
	
	public void speaknext() {
	// More than one simultaneous touch is ignored, so val advances only on single-touch or
	// non-touch input.
	if ( Input.touchCount > 1 )return;
		val++;
		// Prints one above the step shown, for example 19 when step 18's narration appears.
		print (val + 1);
		BGMplay(0);
		// Each step resets the previous speaker to its idle clip and starts the new speaker's
		// clip. The cross-fades blend over 0.3 seconds.
		if( val == 1 ){
		nameflame.SetActive(true);
		homare.animation.CrossFade("chara_homare@speak",0.3f);
		nametext.text = "[ffff00]ホマレ副会長";
		speaktext.text = "ふむ…またしても異変…か\n状況報告苦労だったなタロウマル君";	
		}
		if( val == 2 ){
		taromaru.animation.CrossFade("chara_taromaru@speak",0.3f);
		homare.animation.CrossFade("chara_homare@idel",0.3f);
		nametext.text = "[ffff00]タロウマル";
		speaktext.text = "なんだかんだで生徒会の人たちも\nちょいちょい巻き込まれてるよね\n何か関連性があるのか分からないけど";	
		}
		if( val == 3 ){
		taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		kaicyo.animation.CrossFade("chara_kaicyo@speak",0.3f);
		nametext.text = "[ffff00]カガミシマ会長";
		speaktext.text = "やっぱりあの部は\nトラブルメーカーじゃないですか\n早い所なんとか消えてもらわないと\n…なにかいい策は……";	
		}
		if( val == 4 ){
		taromaru.animation.CrossFade("chara_taromaru@action01",0.3f);
		kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);
		nametext.text = "[ffff00]タロウマル";
		speaktext.text = "そ…そんな物騒なこと言わないで！\nミコちゃん達のおかげで\n僕たちは助かってるんだから\n……ね？";	
		}
		if( val == 5 ){
		taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		homare.animation.CrossFade("chara_homare@speak",0.3f);
		nametext.text = "[ffff00]ホマレ副会長";
		speaktext.text = "まぁ…その…\n確かに少し乱暴かもしれないな\n私としてもあの部は嫌い…ではない";	
		}
		if( val == 6 ){
		homare.animation.CrossFade("chara_homare@idel",0.3f);
		kaicyo.animation.CrossFade("chara_kaicyo@speak",0.3f);
		nametext.text = "[ffff00]カガミシマ会長";
		speaktext.text = "ほほう…ホマレ副会長…\nいつから貴方はレトロゲーム部の\n肩を持つようになったのです？";	
		}
		if( val == 7 ){
		// efe_ase is shown for this single step and hidden again at step 8.
		efe_ase.SetActive (true);
		kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);
		homare.animation.CrossFade("chara_taromaru@action01",0.3f);
		nametext.text = "[ffff00]ホマレ副会長";
		speaktext.text = "あ…！いや…その…\nで…ですが生徒会長…\n彼女らは異変と戦う力がありますし\n校則に反するような悪いことは特に…";	
		}
		if( val == 8 ){
		efe_ase.SetActive (false);
		homare.animation.CrossFade("chara_homare@idel",0.3f);
		kaicyo.animation.CrossFade("chara_kaicyo@speak",0.3f);
		nametext.text = "[ffff00]カガミシマ会長";
		speaktext.text = "ふう…まあいいでしょう\n当面の間は保留しておきます\nむ…ところで\n今日は書記はいないのですか？";	
		}
		if( val == 9 ){
		kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);
		homare.animation.CrossFade("chara_homare@speak",0.3f);
		nametext.text = "[ffff00]ホマレ副会長";
		speaktext.text = "姿を見ませんね…\nどこかに迷っているのか\nもしくはそもそも異変に\n巻き込まれていないのか";	
		}
		if( val == 10 ){
		homare.animation.CrossFade("chara_homare@idel",0.3f);
		kaicyo.animation.CrossFade("chara_kaicyo@speak",0.3f);
		nametext.text = "[ffff00]カガミシマ会長";
		speaktext.text = "困りますねぇ…\nただでさえ生徒会役員は少ないのに…\n学校の秩序を守る大切な組織だと\nいうのに志願者がいなさすぎるんです";	
		}
		if( val == 11 ){	
		// efe_wai is likewise visible for step 11 only.
		efe_wai.SetActive (true);
		taromaru.animation.CrossFade("chara_taromaru@smile",0.3f);
		kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);
		nametext.text = "[ffff00]タロウマル";
		speaktext.text = "あまりに人がいなさすぎて\n何故か成り行きで僕も生徒会の\nお手伝いしちゃってる\nレベルだもんね";	
		}
		if( val == 12 ){
		efe_wai.SetActive (false);
		taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		homare.animation.CrossFade("chara_homare@speak",0.3f);
		nametext.text = "[ffff00]ホマレ副会長";
		speaktext.text = "タロウマル君には世話をかけるな\nやはり志願制だけではなくて\nスカウトを考えるべきか…";	
		}
		if( val == 13 ){
		homare.animation.CrossFade("chara_homare@idel",0.3f);
		kaicyo.animation.CrossFade("chara_kaicyo@speak",0.3f);
		nametext.text = "[ffff00]カガミシマ会長";
		speaktext.text = "……少数精鋭で良いのです\nこちらから頭を下げることは無いです\n…ということで貴方たちには\n今以上に頑張ってもらいますよ";	
		}
		if( val == 14 ){
		kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);
		// Two character objects are animated at once here and the label names both speakers, as at
		// step 17.
		homare.animation.CrossFade("chara_taromaru@action01",0.3f);
		taromaru.animation.CrossFade("chara_taromaru@action01",0.3f);
		nametext.text = "[ffff00]２人";
		speaktext.text = "…うっ！！\n（また何か無理をいう気だ…）";	
		}		
		if( val == 15 ){
		kaicyo.animation.CrossFade("chara_kaicyo@speak",0.3f);
		nametext.text = "[ffff00]カガミシマ会長";
		speaktext.text = "この学校の秩序は本来生徒会が\n守るものなのです！\n我々は異変とも戦えるような…\nそんな力を身に着ける必要があります";	
		}		
		if( val == 16 ){
		kaicyo.animation.CrossFade("chara_bucyo@think",0.3f);
		nametext.text = "[ffff00]カガミシマ会長";
		speaktext.text = "そもそも異変？呪い？\nそんなオカルト的なことも\n馬鹿馬鹿しい限りです\n何かトリックが…";	
		}
		if( val == 17 ){
		homare.animation.CrossFade("chara_miko@down01",0.3f);
		taromaru.animation.CrossFade("chara_miko@down01",0.3f);
		nametext.text = "[ffff00]２人";
		speaktext.text = "（これは長くなりそうだなぁ…）";	
		}
		if( val == 18 ){
		// Blanking the name and hiding its frame marks the closing narration.
		nametext.text = string.Empty;
		nameflame.SetActive(false);		
		speaktext.text = "何かと苦労が堪えない生徒会\nいや…苦労人してるのは\n男性陣だけもかしれないが…\n生徒会は正義を貫けるのだろうか";
		}
		if( val == 19 ){
		// Further taps before the new scene finishes loading push val to 20 and above, where
		// nothing happens.
		Application.LoadLevel("Gacya_story");	
		}
	}
	/// <summary>
	/// Values other than 0 are treated as off, so the else branch turns sound on and stores 0.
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
	/// PlayerPrefs receives the current money before the confirmation object appears. Choosing NO
	/// afterwards does not undo the save.
	/// </summary>
	public void Shutdown() {
		lastmessage.SetActive(true);
		PlayerPrefs.SetInt("「金」",GacyaFlag.money);
		BGMplay(0);
	}
	/// <summary>
	/// Loads the same scene that the final dialogue step loads.
	/// </summary>
	public void Select_OK() {
		Application.LoadLevel("Gacya_story");
	}
	/// <summary>
	/// Hides the confirmation and plays clip 1, leaving val unchanged.
	/// </summary>
	public void Select_NO() {
		BGMplay(1);
		lastmessage.SetActive(false);
	}
	/// <summary>
	/// Swaps the clip on audioSource and restarts it from the beginning. BGMno must index an
	/// existing element of BGM.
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
	/// Resets only the step counter, so the next tap replays step 1 over whatever is currently
	/// displayed.
	/// </summary>
	public void Main() {	
		val = 0;
	}
}
