/*
 * Runs a tap-driven dialogue scene: each accepted call to speaknext raises the step counter val
 * and sets that step's speaker name, text, animations, effects and moves. The call after the last
 * line loads the Gacya_story scene. Start sets up music from the shared StageSaveFlag.soundONOFF
 * flag and shows the opening narration, and Update copies that flag and GacyaFlag.money onto the
 * sound icon and money label every frame. SoundONOFF flips the shared flag, and Shutdown,
 * Select_OK and Select_NO drive an exit prompt that saves money to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Gacya_story_04 : MonoBehaviour {

	/// <summary>
	/// Clips for audioSource, picked by index in BGMplay; every index passed in must exist in the
	/// array as serialized on the component.
	/// </summary>
	public AudioClip[] BGM=new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Clips for audioSource2, picked by index in BGM2play; Start plays whatever clip audioSource2
	/// already holds.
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
	
	public GameObject sio;
	public GameObject takuto;
	public GameObject cat1;
	public GameObject cat2;
	public GameObject cat3;
	public GameObject cat4;



	public GameObject efe_hatena;
	public GameObject efe_ira;
	public GameObject efe_ase;
	/// <summary>
	/// Current dialogue step: 0 before the first tap, raised by one on each accepted speaknext
	/// call, reset by Main.
	/// </summary>
	public int val;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject fadein;
	public TweenAlpha ef2  ;
	/// <summary>
	/// True only during the one-second pause of step 2; while it is set, speaknext returns at once.
	/// </summary>
	private bool waitingStep;

	/// <summary>
	/// A flag of 0 means sound on and 1 means off; any other value runs neither branch, so BGMBOX
	/// and audioSource2 keep their scene state.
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
		speaktext.text="寂れたローカル線の無人駅…\n人気の無いそんな場所に\nなにやら人の気配がしていた。";
	}

	/// <summary>
	/// Refreshed every frame so that changes to the flag or to GacyaFlag.money made elsewhere show
	/// without any event.
	/// </summary>
	public virtual void Update () {
		if (StageSaveFlag.soundONOFF == 0)	BGMicon_onoff.spriteName="icon_sound"; 
		if (StageSaveFlag.soundONOFF == 1)	BGMicon_onoff.spriteName="icon_sound-"; 
		Moneytext.text=GacyaFlag.money.ToString();
	}

	/// <summary>
	/// As an iterator, the body runs only when iterated, for example when started as a coroutine.
	/// Touches with more than one finger are dropped. The steps are separate ifs checked in order
	/// after the increment, so a block that changes val lets a later block run in the same call.
	/// </summary>
	public virtual IEnumerator speaknext () {
		if (Input.touchCount > 1 || waitingStep) {
			yield break;
		}
		val=val+1;
		print(val+1);
		// Restarts clip 0 on every accepted tap; steps that call BGMplay(7) then replace it.
		BGMplay(0);
		if(val==1) {
			nameflame.SetActive(true);
			sio.animation.CrossFade("chara_neo@speak",0.3f);
			nametext.text="[ffff00]シオ";
			speaktext.text="それにしてもミコんちの方に\n遊びに来るとなんか様子が\nおかしくなることがあるんだよなァ\nなんだろうなコレ…なぁ？";
		}
		if(val==2) {
			speak.SetActive(false);
			// The move takes two seconds but val is set to 3 after one. That makes the val==3
			// block below run in this same call, so the next line appears without another tap.
			iTween.MoveTo(takuto, new Vector3(-0.36f, 0f, -1.03F),2f);
			// A tap during this wait is ignored, so val is not raised again before step 3.
			waitingStep=true;
			yield return new WaitForSeconds(1f);
			waitingStep=false;
			takuto.animation.CrossFade("chara_takuto@idel",0.3f);
			val=3;
		}
		if(val==3) {
			speak.SetActive(true);
			efe_hatena.SetActive(true);
			sio.animation.CrossFade("chara_neo@idel",0.3f);
			takuto.animation.CrossFade("chara_takuto@speak",0.3f);
			nametext.text="[ffff00]タクトくん";
			speaktext.text="俺のサボり…休み場に来てみれば\n見慣れないヤツがいるな…\nそれに独り言…何だお前？";
		}
		if(val==4) {
			efe_hatena.SetActive(false);
			takuto.animation.CrossFade("chara_takuto@idel",0.3f);
			sio.animation.CrossFade("chara_neo@speak",0.3f);
			nametext.text="[ffff00]シオ";
			speaktext.text="アンタこそ何だ？\nここは駅なんだから\n別に誰がいたっていいだろ？\nそれに一人ってワケじゃないぜ";
		}
		if(val==5) {
			sio.animation.CrossFade("chara_neo@idel",0.3f);
			takuto.animation.CrossFade("chara_takuto@speak",0.3f);
			nametext.text="[ffff00]タクトくん";
			speaktext.text="…？\nもしかしてお前何か見えるタイプか？\nそういうのイヤなんだが…";
		}
		if(val==6) {
			efe_ira.SetActive(true);
			takuto.animation.CrossFade("chara_takuto@idel",0.3f);
			sio.animation.CrossFade("chara_miko@action01",0.3f);
			nametext.text="[ffff00]シオ";
			speaktext.text="ち…違う！\nそういうんじゃねぇぜ\nそこだよ…そこ…";
		}
		if(val==7) {
			efe_ira.SetActive(false);
			BGMplay(7);
			// The cats slide in over two seconds to x positions 0.1, 0.3, 0.5 and 0.7 across steps
			// 7, 9 and 11, so they end up in a row.
			iTween.MoveTo(cat1, new Vector3(0.1f,0.1f, -1.5f),2f);
			cat1.animation.CrossFade("chara_cat@speak",0.3f);
			sio.animation.CrossFade("chara_neo@idel",0.3f);
			nametext.text="[ffff00]灰ネコ";
			speaktext.text="にゃ～ん";
		}
		if(val==8) {
			cat1.animation.CrossFade("chara_cat@idel",0.3f);
			takuto.animation.CrossFade("chara_takuto@speak",0.3f);
			nametext.text="[ffff00]タクトくん";
			speaktext.text="猫か…\n猫なんかいたのか…ここ\n見たことなかったぞ";
		}
		if(val==9) {
			BGMplay(7);
			iTween.MoveTo(cat2, new Vector3(0.3f,0.1f, -1.5f),2f);
			cat2.animation.CrossFade("chara_cat@speak",0.3f); 
			takuto.animation.CrossFade("chara_takuto@idel",0.3f);
			nametext.text="[ffff00]黒ネコ";
			speaktext.text="にゃにゃ～ん";
		}
		if(val==10) {
			cat2.animation.CrossFade("chara_cat@idel",0.3f);
			sio.animation.CrossFade("chara_neo@speak",0.3f);
			nametext.text="[ffff00]シオ";
			speaktext.text="そうなのか？\n私がここ来るといっつもいるけどな";
		}
		if(val==11) {
			BGMplay(7); 
			iTween.MoveTo(cat3, new Vector3(0.5f,0.1f, -1.5f),2f);
			cat3.animation.CrossFade("chara_cat@speak",0.3f); 
			iTween.MoveTo(cat4, new Vector3(0.7f,0.1f, -1.5f),2f);
			cat4.animation.CrossFade("chara_cat@speak",0.3f); 
			sio.animation.CrossFade("chara_neo@idel",0.3f);
			nametext.text="[ffff00]ネコ";
			speaktext.text="にゃにゃにゃ～ん";
		}
		if(val==12) {
			efe_ase.SetActive(true);
			cat3.animation.CrossFade("chara_cat@idel",0.3f); 
			cat4.animation.CrossFade("chara_cat@idel",0.3f); 
			takuto.animation.CrossFade("chara_taromaru@action01",0.3f);
			nametext.text="[ffff00]タクトくん";
			speaktext.text="…って\nいくらなんでもいすぎだろ！！";
		}
		if(val==13) {
			efe_ase.SetActive(false);
			takuto.animation.CrossFade("chara_takuto@idel",0.3f);
				
			sio.animation.CrossFade("chara_neo@smile",0.3f);
			
			nametext.text="[ffff00]シオ";
			speaktext.text="こんなにいるのに\n猫見たことなかったのか？\nもしかして嫌われてるんじゃねーか？";
		}
		if(val==14) {
			sio.animation.CrossFade("chara_neo@idel",0.3f);
				
			takuto.animation.CrossFade("chara_miko@down01",0.3f);
				
			nametext.text="[ffff00]タクトくん";
			speaktext.text="やめろ…\n軽くへこむからやめてくれ";
		}
		if(val==15) {
			takuto.animation.CrossFade("chara_takuto@idel",0.3f);
			sio.animation.CrossFade("chara_miko@think",0.3f); 
			
			nametext.text="[ffff00]シオ";
			speaktext.text="（こいつの制服…\n\u3000ミコの学校の二年生だな…\n\u3000どうも不良っぽいけど\n\u3000悪いやつじゃなさそうだし）";
		}
		if(val==16) {
			takuto.animation.CrossFade("chara_takuto@idel",0.3f);
			sio.animation.CrossFade("chara_neo@speak",0.3f);
			nametext.text="[ffff00]シオ";
			speaktext.text="なあアンタ…\n私は隣町のシオってんだけどさ\nちょっとアンタんとこの学校の\nとある部活について聞きたいんだけど";
		}
		if(val==17) {
			sio.animation.CrossFade("chara_neo@idel",0.3f);
			takuto.animation.CrossFade("chara_takuto@speak",0.3f);
			nametext.text="[ffff00]タクトくん";
			speaktext.text="あー…？まぁいいか\n分かることなら答えてやるよ\nそのかわり猫なでさせろ";
		}
		if(val==18) {
			// Closing narration: the name is cleared and the name frame hidden.
			nametext.text="";
			nameflame.SetActive(false);
			speaktext.text="一見部外者な彼女たちも\n今回の異変に巻き込まれていた…\nはてさて何かの力になるのだろうか？";}
		// One step past the last line. Taps made before the load finishes still raise val but
		// match no block.
		if(val==19) {
			Application.LoadLevel("Gacya_story");
		}
	}


	/// <summary>
	/// Any non-zero flag counts as off, so toggling from a value other than 0 writes 0 and turns
	/// sound on. This switches BGMONOFF and BGMBASE, not the objects Start used.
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
	/// The money is saved when the prompt opens, before any choice, so it is stored even if the
	/// player then picks NO.
	/// </summary>
	public virtual void Shutdown() {
		lastmessage.SetActive(true);
		
		PlayerPrefs.SetInt("「金」",GacyaFlag.money);
		BGMplay(0);
	}
	
	public virtual void Select_OK () {
		Application.LoadLevel("Gacya_story");
	}
	
	public virtual void Select_NO () {
		BGMplay(1);
		lastmessage.SetActive(false);
	}

	/// <summary>
	/// Setting the clip and calling Play restarts from the beginning, even when the same clip is
	/// already playing.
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
	/// Only val returns to 0; speakers, effects and text keep whatever the last step set.
	/// </summary>
	public virtual void Main() {
		val=0;
	}
	
}
