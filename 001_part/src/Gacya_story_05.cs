/*
 * Runs a tap-driven dialogue scene: each accepted call to speaknext raises val and applies that
 * step's speaker, text, character animations and effect icons. The call after the last line loads
 * the Gacya_story scene. Start picks the music state from the shared StageSaveFlag.soundONOFF
 * flag, and Update mirrors that flag and GacyaFlag.money onto the sound icon and money label every
 * frame. SoundONOFF toggles the flag, while Shutdown, Select_OK and Select_NO handle an exit
 * prompt that saves money to PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class Gacya_story_05 : MonoBehaviour {
	/// <summary>
	/// Clips for audioSource, picked by index in BGMplay; each index passed must exist in the array
	/// as serialized.
	/// </summary>
	public AudioClip[] BGM=new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Clips for audioSource2, swapped in by BGM2play during steps 9 and 10.
	/// </summary>
	public AudioClip[] BGM2=new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public GameObject lastmessage;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	public GameObject ENDicon_on;
	public GameObject ENDicon_off;
	public UILabel Moneytext;
	public GameObject nameflame;   
	public UILabel nametext;      
	public UILabel speaktext;
	public GameObject speak;
	public GameObject miko;
	public GameObject taromaru;
	public GameObject sio;
	public GameObject minami;
	public GameObject efe_ase;
	public GameObject efe_hatena;
	public GameObject efe_bikkuri;
	public GameObject efe_wai;
	public GameObject efe_ira;

	/// <summary>
	/// Dialogue step: 0 before any tap, raised by one per accepted speaknext call, reset by Main.
	/// </summary>
	public int val;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject fadein;
	public TweenAlpha ef2  ;

	/// <summary>
	/// A flag of 0 starts audioSource2 and shows BGMBOX, and 1 mutes and hides them; other values
	/// change neither.
	/// </summary>
	public virtual void Start () {
		if (StageSaveFlag.soundONOFF == 0) {
			BGMBOX.SetActive (true);
			audioSource2.mute = false;
			audioSource2.Play ();
		}
		if (StageSaveFlag.soundONOFF == 1) {
			audioSource2.mute = true;
			audioSource2.Stop ();
			BGMBOX.SetActive (false);
		}
		BGMplay(0);
		
		speak.SetActive(true);
		speaktext.text="学校裏の小高い丘…\nそこにいつもの一年生たちが\n私服で集まっていたのだった。";
	}

	/// <summary>
	/// Rewritten every frame so outside changes to the flag or the money show at once.
	/// </summary>
	public virtual void Update () {
		if (StageSaveFlag.soundONOFF == 0)	BGMicon_onoff.spriteName="icon_sound"; 
		if (StageSaveFlag.soundONOFF == 1)	BGMicon_onoff.spriteName="icon_sound-"; 
		Moneytext.text=GacyaFlag.money.ToString();
	}

	/// <summary>
	/// A plain method, so every step runs at once with no waits. Multi-finger touches are ignored.
	/// The step blocks are independent ifs on the increased val, and exactly one of steps 1 to 19
	/// matches per call.
	/// </summary>
	public virtual void  speaknext () {
		if (Input.touchCount > 1) {
			return;
		}
		val=val+1;
		print(val+1);
		// Restarts clip 0 on each accepted tap; step 9 replaces it with clip 7.
		BGMplay(0);
		if(val==1) {
			// Effect icons are turned on in one step and off in a later one: wai from 1 to 2,
			// hatena from 8 to 9, ira from 11 to 12, and ase from 12 to 13.
			efe_wai.SetActive(true);
			nameflame.SetActive(true);
			miko.animation.CrossFade("chara_taromaru@smile",0.3f);
			nametext.text="[ffff00]ミコ";
			speaktext.text="制服じゃない恰好でアンタ達と\n会うのってなんか珍しい気がするわ\nなんというか個性的ねー";
		}
		if(val==2) {
			efe_wai.SetActive(false);
			miko.animation.CrossFade("chara_miko@idel",0.3f);
			sio.animation.CrossFade("chara_neo@speak",0.3f);
				
			nametext.text="[ffff00]シオ";
			speaktext.text="私は隣町から遊びに来てるから\nそもそもあまり会えないんだけどな\nえっと…ミコは分かるとして\n二人は…えーっと…";
		}
		if(val==3) {
			taromaru.animation.CrossFade("chara_taromaru@speak",0.3f);
				
			sio.animation.CrossFade("chara_neo@idel",0.3f);
			
			nametext.text="[ffff00]タロウマル";
			speaktext.text="僕はタロウマルだよ！\nミコちゃんと同じれげぶ部員\nシオさんとも一度会ってるよ\n名前覚えてくれると嬉しいな";
		}
		if(val==4) {
			taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				
			minami.animation.CrossFade("chara_minami@speak",0.3f);
				
			nametext.text="[ffff00]ミナミちゃん";
			speaktext.text="あたしはミナミっすー\n会うのは初めてっすかね？\nでもミコっちのマブダチなら\nもう友達も同然っすよー";
		}
		if(val==5) {
			miko.animation.CrossFade("chara_miko@speak",0.3f);
				
			minami.animation.CrossFade("chara_minami@idel",0.3f);
			
			nametext.text="[ffff00]ミコ";
			speaktext.text="まあ変なやつばっかだけど\n皆いいヤツなのよ\nその…色々助かってるわ";
		}
		if(val==6) {
			miko.animation.CrossFade("chara_miko@idel",0.3f);
				
			sio.animation.CrossFade("chara_neo@smile",0.3f);
			
			nametext.text="[ffff00]シオ";
			speaktext.text="みたいだな！\nお前が元気そうで良かったぜ！\nちょっと寂しい気もするけどな";
		}
		if(val==7) {
			taromaru.animation.CrossFade("chara_taromaru@smile",0.3f);
				
			sio.animation.CrossFade("chara_neo@idel",0.3f);
			
			nametext.text="[ffff00]タロウマル";
			speaktext.text="ミコちゃんは人気者だからねー\n皆の…って感じがしてなんというか\nうん…わかるよその気持ち";
		}
		if(val==8) {
			efe_hatena.SetActive(true);
			taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				
			sio.animation.CrossFade("chara_miko@think",0.3f);
				
			nametext.text="[ffff00]シオ";
			speaktext.text="ふーん…\nそういえば以前にお前たちと\n会った時から気になってたんだけどさ";
		}
		if(val==9) {
			BGMplay(7);
			efe_hatena.SetActive(false);
			sio.animation.CrossFade("chara_neo@speak",0.3f);
				
			taromaru.animation.CrossFade("chara_taromaru@action01",0.3f);
			miko.animation.CrossFade("chara_taromaru@action01",0.3f);
				
			nametext.text="[ffff00]シオ";
			speaktext.text="お前ら二人って\n付き合ってたりするのか？";  
			// Switches audioSource2 to clip 1 for this line only; step 10 puts back clip 0.
			BGM2play(1);
		}
		if(val==10) {
			taromaru.animation.CrossFade("chara_miko@tere",0.3f);
			sio.animation.CrossFade("chara_neo@idel",0.3f); 
			nametext.text="[ffff00]タロウマル";
			speaktext.text="え…えっと…えへへ…\nそう見えちゃうのかな？";
			BGM2play(0);
		}
		if(val==11) {
			efe_ira.SetActive(true);
			miko.animation.CrossFade("chara_miko@action01",0.3f);
			taromaru.animation.CrossFade("chara_taromaru@action01",0.3f);
			
			nametext.text="[ffff00]ミコ";
			speaktext.text="そそそ…そんなワケないでしょ！\n馬鹿！誰がこんなヤツと！？\n寝言は寝て言ってよね！";  
		}
		if(val==12) {
			efe_ira.SetActive(false);
			efe_ase.SetActive(true);
			sio.animation.CrossFade("chara_neo@speak",0.3f);
				 
			nametext.text="[ffff00]シオ";
			speaktext.text="お…おう…そうなのか\nそんな烈火のごとく\n怒らなくてもいいじゃねぇか\n悪かったって…";
		}
		if(val==13) {
			efe_ase.SetActive(false);
			taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
			miko.animation.CrossFade("chara_miko@idel",0.3f);
			sio.animation.CrossFade("chara_neo@idel",0.3f);   
			minami.animation.CrossFade("chara_minami@smile",0.3f);  
			
			nametext.text="[ffff00]ミナミちゃん";
			speaktext.text="いや～いいっすね～\nんじゃまだあたしにも\nミコっちもタロちゃんも狙える\nチャンスがあるってことっすね？";
		}
		if(val==14) {
			miko.animation.CrossFade("chara_miko@speak",0.3f);
				
			minami.animation.CrossFade("chara_minami@idel",0.3f);
			
			nametext.text="[ffff00]ミコ";
			speaktext.text="相変わらずね…ミナミ\nま…ナイスフォローよ！";
		}
		if(val==15) {
			miko.animation.CrossFade("chara_miko@idel",0.3f);
				
			sio.animation.CrossFade("chara_neo@action01",0.3f);
			
			nametext.text="[ffff00]シオ";
			speaktext.text="へへへ…やっぱ面白いな\nお前達のこともっと知りたいぜ\n今度どっか遊びに行こうぜ";
		}
		if(val==16) {
			taromaru.animation.CrossFade("chara_taromaru@speak",0.3f);
			sio.animation.CrossFade("chara_neo@idel",0.3f);
			
			nametext.text="[ffff00]タロウマル";
			speaktext.text="そうだね\nせっかくだから皆で\n学校の外へ遊びに行きたいよね";
		}
		if(val==17) {
			taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
			miko.animation.CrossFade("chara_miko@speak",0.3f);
				
			nametext.text="[ffff00]ミコ";
			speaktext.text="そーね…そのためにも\nまずはこの異変をなんとかするべきね";
		}
		if(val==18) {
			// Closing narration: the name is cleared and the name frame hidden.
			nametext.text="";
			nameflame.SetActive(false);
			speaktext.text="異変後の再会を誓った１年生たち\n…決して妙なフラグを立てた\nわけではない…はずである。";}
		// One past the last line. Further taps before the load finish raise val without matching
		// any block.
		if(val==19) {
			Application.LoadLevel("Gacya_story");
		}
	}


	/// <summary>
	/// Any non-zero flag is treated as off, so toggling from it writes 0 and turns sound on. It
	/// acts on BGMONOFF and BGMBASE, not on the audioSource2 and BGMBOX used in Start.
	/// </summary>
	public virtual void SoundONOFF() {
		if (StageSaveFlag.soundONOFF == 0) {
			StageSaveFlag.soundONOFF=1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop ();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName="icon_sound-";
			print("off");
		} else {
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF=0;
			BGMONOFF.mute = false;
			BGMONOFF.Play ();		
			BGMicon_onoff.spriteName="icon_sound";
			print("on");
		}
	}






	/// <summary>
	/// The money is stored under a fixed key as soon as the prompt opens, whichever answer follows.
	/// </summary>
	public virtual void Shutdown() {
		lastmessage.SetActive(true);
		
		PlayerPrefs.SetInt("「金」",GacyaFlag.money);
		BGMplay(0);
	}
	
	/// <summary>
	/// Leaves the scene without touching val.
	/// </summary>
	public virtual void Select_OK () {
		Application.LoadLevel("Gacya_story");
	}
	
	/// <summary>
	/// Plays clip 1 and closes the prompt so the dialogue can continue from the current val.
	/// </summary>
	public virtual void Select_NO () {
		BGMplay(1);
		lastmessage.SetActive(false);
	}


	/// <summary>
	/// Assigning the clip and calling Play always restarts playback from the start.
	/// </summary>
	public virtual void BGMplay(int BGMno) {
		audioSource.clip=BGM[BGMno];
		audioSource.Play();
		
	}
	public virtual void BGM2play(int BGMno) {
		audioSource2.clip=BGM2[BGMno];
		audioSource2.Play();
		
	}
	
	
	/// <summary>
	/// Resetting val alone leaves the current speakers, effects and text on screen until the next
	/// step overwrites them.
	/// </summary>
	public virtual  void Main() {
		val=0;
	}
	
}
