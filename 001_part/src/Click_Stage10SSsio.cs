/*
 * Runs a tap-driven cutscene. The integer val is the current dialogue step: speaknext adds one per
 * tap, and Update shows the text and character animations for that step every frame. At steps 7,
 * 14 and 24, Update starts a coroutine that hides the speech box and covers the screen with a
 * fade. Each of the first two changes the scene while the screen is covered, then sets val to 9 or
 * 16. The third loads the stage select scene. Start applies the saved sound setting, shows the
 * opening narration and sets a progress flag in StageSaveFlag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]

public class Click_Stage10SSsio:MonoBehaviour
{

	/// <summary>
	/// Clips played by BGMplay. speaknext plays index 0 on every tap, and valid indexes run from 0
	/// to the array length minus one.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];	
	public AudioSource audioSource;
	
	/// <summary>
	/// Clips played by BGM2play. Both transition coroutines play index 1 when they finish.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];	
	public AudioSource audioSource2;
	
	public GameObject BGMBOX;
	
	
	public UILabel speaktext;
	
	public GameObject speak;
	public GameObject miko;
	public GameObject neo;
	public GameObject taro;
	public GameObject ball;
	
	/// <summary>
	/// Current dialogue step. Steps 8 and 15 match no branch in Update, so nothing changes on
	/// screen while the transition coroutine runs.
	/// </summary>
	public int val;
	
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	
	public GameObject maincamera;
	public GameObject maincamera2;
	
	public GameObject fadein;
	public TweenAlpha ef2;
	
	public GameObject fadein2;
	public TweenAlpha ef3;
	
	
	public void Start () {
		// A soundONOFF of 0 turns the second source and BGMBOX on and 1 turns them off. Any other
		// value leaves both as they are.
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
		
	
		
		// Only audioSource2 and BGMBOX follow the sound setting, so this clip on audioSource plays
		// either way.
		BGMplay (0);
	speak.SetActive(true);
	speaktext.text="\nただよっていた妙な気配を取り払い\n先に進む道を確保したミコとタロウマル";
	StageSaveFlag.stage11sio=1;
	}
	
	/// <summary>
	/// Each branch sets the same text and crossfades every frame while val stays the same, so
	/// repeating a step changes nothing. A value with no branch leaves the screen as it was.
	/// </summary>
	public void Update () {
		if(val==1){
			taro.animation.CrossFade("chara_taromaru@speak", 0.7f);	
			speaktext.text="[ffff00]タロウマル\n[ffffff]「やったねミコちゃん\n　これで森の方へ進めそうだよ！\n　僕も役に立ててうれしいよ」";	
		}
		if(val==2){
			miko.animation.CrossFade("chara_miko@think", 0.4f);
			taro.animation.CrossFade("chara_taromaru@idel", 0.7f);
			speaktext.text="[ffff00]ミコ\n[ffffff]「…そうね」";
		}
		if(val==3){
			miko.animation.CrossFade("chara_miko@idel", 0.4f);
			taro.animation.CrossFade("chara_miko@think", 0.7f);
			speaktext.text="[ffff00]タロウマル\n[ffffff]「…？ミコちゃん…\n　ひょっとしてシオさんのことが\n　気になってる…？」";
		}
		if(val==4){
			miko.animation.CrossFade("chara_miko@think", 0.4f);
			taro.animation.CrossFade("chara_taromaru@idel", 0.7f);
			speaktext.text="[ffff00]ミコ\n[ffffff]「あ…うん……そうなのよね\n　間違いなくシオはシオなのよ…でも\n　なんか様子が変でほっておけないのよ」";
		}
		if(val==5){
			miko.animation.CrossFade("chara_miko@idel", 0.4f);
			taro.animation.CrossFade("chara_taromaru@speak", 0.7f);
			speaktext.text="[ffff00]タロウマル\n[ffffff]「うん…僕ここで待ってるよ\n　もう一回顔見てきたらどうかな」";
		}
				if(val==6){
			miko.animation.CrossFade("chara_miko@speak", 0.4f);
			taro.animation.CrossFade("chara_taromaru@idel", 0.7f);
			speaktext.text="[ffff00]ミコ\n[ffffff]「そうね…そうするわ！\n　ありがとうタロマル\n　悪いけどちょっと行ってくるわ！」";
		}
		if(val==7){
			// Adding one in the same frame moves val to 8, which has no branch, so shine starts
			// only once.
			StartCoroutine(this.shine());
			val++;
		}
		if(val==9){
			neo.animation.CrossFade("chara_miko@down01", 0.3f);
			speaktext.text="[ffff00]シオ\n[ffffff]「ミコ…？\n　わざわざ戻ってきたのか？」";
		}
		
		if(val==10){
			neo.animation.CrossFade("chara_neo@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text="[ffff00]ミコ\n[ffffff]「ま…ほっておけなくてね\n　私は皆と無事に帰りたいのよ\n　…で調子の方は大丈夫？」";
		}
		if(val==11){
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			neo.animation.CrossFade("chara_neo@speak", 0.3f);
			speaktext.text="[ffff00]シオ\n[ffffff]「あ…あぁ…ありがとよ\n　それよりも何か大事なことを\n　お前に伝えなきゃいけない気が…」";
		}
		
		
		if(val==12){
			neo.animation.CrossFade("chara_neo@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text="[ffff00]ミコ\n[ffffff]「私もシオに伝えなきゃ…\n　私が転校したのは別にシオのせいでも\n　なんでもない…ってこと」";
		}
		if(val==13){
			neo.animation.CrossFade("chara_miko@down01", 0.3f);
			miko.animation.CrossFade("chara_taromaru@smile", 0.3f);
			speaktext.text="[ffff00]ミコ\n[ffffff]「私は別に気にしてなかったんだけど\n　もしかしてシオは気にしてたのかしら\n　アンタ意外と可愛いとこあるから…」";
		}
		if(val==14){
			StartCoroutine(this.shine2());
			val++;
		}
		
		if(val==16){
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			neo.animation.CrossFade("chara_kaicyo@speak", 0.3f);
			speaktext.text="[ffff00]シオ？\n[ffffff]「思い出しました…\n　貴女の助けが必要だったのです…\n　ミコさん」";
		}
		if(val==17){
			neo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text="[ffff00]ミコ\n[ffffff]「！？！？！？\n　うぇっ…シ…シオ…？\n　急にどうしたのよ…やっぱ体調が…？」";
		}
		
		if(val==18){
			neo.animation.CrossFade("chara_kaicyo@speak", 0.3f);
			speaktext.text="[ffff00]シオ？\n[ffffff]「いえ…私は彼女とは違います\n　といっても今皆で探している偽者とも\n　違います害を加える気はありません」";
		}
		if(val==19){
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			neo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
			speaktext.text="[ffff00]ミコ\n[ffffff]「悪ふざけじゃなさそうね\n　でもだとしてそれを信じろっての？」";
		}
		if(val==20){
			neo.animation.CrossFade("chara_kaicyo@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text="[ffff00]シオ？\n[ffffff]「信じてもらうしかありません\n　早くしなければ本物の彼女は\n　助けることができませんから」";
		}
		
		if(val==21){
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			neo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
			speaktext.text="[ffff00]ミコ\n[ffffff]「まぁ探してる偽者だとして\n　自白してくるわけがないかもね…」";
		}
		if(val==22){
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			neo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
			speaktext.text="[ffff00]ミコ\n[ffffff]「わかったわ…\n　シオを助けるわ！\n　私に救出法を教えてッ！」";
		}
		if(val==23){
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			neo.animation.CrossFade("chara_kaicyo@speak", 0.3f);
			speaktext.text="[ffff00]シオ\n[ffffff]「感謝しますミコさん\n　あなたが伝えたいことは彼女を\n　助けて直接言ってあげてください」";
		}
		if(val==24){
			StartCoroutine(this.end());
		}
	}
	
	
	
	
	
	//----ここからステージに依存しないメソッド-----ー
	
	public void stageselect () {
		//ステージ選択
		Application.LoadLevel("stageselect");
	}
			
	
	
	

	
	/// <summary>
	/// The screen is covered 0.8 s after the fade starts, well before the 3 s camera tween ends.
	/// Cameras are then swapped and miko is moved. After another 0.2 s the fade plays backward, and
	/// 0.8 s later the box returns at step 9.
	/// </summary>
	public IEnumerator shine () {
		speak.SetActive(false);
		iTween.MoveTo(maincamera,new Vector3(6.38f,0.95f,-5.1f),3f);
		
		// The TweenAlpha is read from fadein on each call. Play(true) runs the tween forward and
		// Play(false) runs it backward.
		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		
		yield return new WaitForSeconds(0.8f);
		maincamera.SetActive(false);
		maincamera2.SetActive(true);
		miko.transform.position = new Vector3(19.644f, 0, -1.085f);
		miko.animation.CrossFade("chara_miko@idel", 0.4f);
		yield return new WaitForSeconds(0.2f);
		ef2.Play(false);
		yield return new WaitForSeconds(0.8f);
		
		fadein.SetActive(false);
		speak.SetActive(true);
		BGM2play(1);
		val=9;
	}
	
	/// <summary>
	/// Uses the same timing as shine but with fadein2. It shows ball while the screen is covered
	/// and resumes the dialogue at step 16.
	/// </summary>
	public IEnumerator shine2 () {
		speak.SetActive(false);
		
		ef3 = (TweenAlpha)fadein2.GetComponent(typeof(TweenAlpha));
		ef3.Play(true);
		fadein2.SetActive(true);
		BGMplay(7);
		
		
		yield return new WaitForSeconds(0.8f);
		ball.SetActive(true);
		
		yield return new WaitForSeconds(0.2f);
		ef3.Play(false);
		yield return new WaitForSeconds(0.8f);
		
		
		fadein2.SetActive(false);
		speak.SetActive(true);
		BGM2play(1);
		val=16;
	}
	
	/// <summary>
	/// Fades forward only. After 0.8 s the next scene loads, so there is no fade back.
	/// </summary>
	public IEnumerator end () {
		speak.SetActive(false);
		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		yield return new WaitForSeconds(0.8f);
		Application.LoadLevel("stageselect");
	}
	

	
	//-----------------------------------------------
	
	
		//ここからは会話
	
//--- /会話処理 ここから:
public void speaknext () {
		//テキスト送り処理
  		if (Input.touchCount > 1){
			// A touch with more than one finger does not advance the dialogue.
			return;
  		}
		// Taps made during a transition still increase val. The coroutine's last line then sets
		// val to a fixed step, so those extra taps are discarded.
		val++;
	print(val+1);
	BGMplay(0);
}
	
	
	//ソーシャル
	
public void TWT () {//Twitterに投稿
// Opens a share page in the browser with the message text URL-escaped into the query string.
Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text="+WWW.EscapeURL("ショートストーリー１到達！ コスプレ系脱出ゲーム「れげぶ！」"));
}
	
	
	//ソーシャル終わり	

	
	
	//--------BGM再生処理---------------
public void BGMplay(int BGMno){
	// BGMno must be a valid index into BGM, because it is used without a range check.
	audioSource.clip = BGM [BGMno];
 	audioSource.Play();
}
	
	public void BGM2play(int BGMno){
	audioSource2.clip = BGM2 [BGMno];
	audioSource2.Play();
}
	
	
public void Main () {
	// Sets val to 0, a step Update has no branch for, so the current screen stays until the next
	// tap.
	val=0;
}
}
