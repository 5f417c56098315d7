/*
 * Runs a scripted dialogue scene driven by the integer val, which speaknext raises by one per tap.
 * Update checks val every frame and sets the matching character animations and speech label text.
 * At steps 6 and 21 it starts the shine or shine2 coroutine, which runs a fade-flash and then sets
 * val to 8 or 23. At step 24 the end coroutine fades out and loads the stage-select level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Click_Stage03SSsio : MonoBehaviour {
	/// <summary>
	/// The clip arrays are sized here, but Unity fills serialized fields after construction, so
	/// arrays assigned in the Inspector replace these.
	/// </summary>
	public Click_Stage03SSsio () {
		BGM = new UnityEngine.AudioClip[6];
		BGM2 = new UnityEngine.AudioClip[3];
	}

	/// <summary>
	/// Sound setting 0 turns on the second audio source and the BGM box, and 1 turns them off. Any
	/// other value leaves them as set in the scene.
	/// </summary>
	public virtual void Start () {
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
		speaktext.text = "\nよくわからない空間を進み\n少し変わった空間へ到着したシオ…";
		// Records that this scene has been reached.
		StageSaveFlag.stage10sio = 1;
	}

	/// <summary>
	/// Each branch is re-applied every frame while val holds the same number, so a CrossFade or
	/// text set here persists until the next tap.
	/// </summary>
	public virtual void Update () {
		if (val==1) {
			iTween.MoveTo(maincamera,new Vector3(0.15f,0.95f,-5.1f),3.0f);
			neo.animation.CrossFade("chara_miko@down01",0.7f);
			speaktext.text = "[ffff00]シオ\n[ffffff]「はぁ…はぁ…\n　ちょっと苦しくなってきたな…\n　…でここは何だ？」";
		}
		if (val==2) {
			neo.animation.CrossFade("chara_miko@think",0.4f);
			speaktext.text = "[ffff00]シオ\n[ffffff]「ちょっと不思議な空間だけど\n　ようやくゴール…なのか？」";
		}
		if (val==3) {
			neo.animation.CrossFade("chara_miko@think",0.4f);
			speaktext.text = "[ffff00]シオ\n[ffffff]「足元にボタン？スイッチ？\n　変な台座があるけど\n　一体どうしたらいいんだ…」";
		}
		if (val==4) {
			speaktext.text = "\n　静寂が支配しているこの空間に\n　再び不気味な重々しい声が響いた";
		}
		if (val==5) {
			neo.animation.CrossFade("chara_taromaru@action01",0.3f);
			speaktext.text = "[ffff00]……\nお疲れ様です\nよくぞここまで辿り着きました";
		}
		// Setting val to 7 in the same frame starts the coroutine only once, because no branch
		// matches 7. The coroutine then moves val on to 8 when it finishes.
		if (val==6) {
			StartCoroutine(shine());
			val=7;
		}
		if (val==8) {
			miko.animation.CrossFade("chara_kaicyo@speak",0.3f);
			speaktext.text = "[ffff00]？？？\n[ffffff]「無事にここの謎を解いて\n　よく来ましたね…」";
		}
		if (val==9) {
			miko.animation.CrossFade("chara_kaicyo@idel",0.3f);
			neo.animation.CrossFade("chara_neo@speak",0.3f);
			speaktext.text = "[ffff00]シオ\n[ffffff]「ミコ！？\n　お前ミコなのかッ…！？\n　…いやでもなんか様子が…」";
		}
		if (val==10) {
			neo.animation.CrossFade("chara_neo@idel",0.3f);
			miko.animation.CrossFade("chara_kaicyo@speak",0.3f);
			speaktext.text = "[ffff00]？？？\n[ffffff]「失礼…この姿はあなたの中に\n　強くあった者の姿をお借りしてます\n　私は肉体を持たない意識体なので」";
		}
		if (val==11) {
			miko.animation.CrossFade("chara_kaicyo@idel",0.3f);
			neo.animation.CrossFade("chara_miko@down01",0.3f);
			speaktext.text = "[ffff00]シオ\n[ffffff]「よ…よくわかんねぇ…\n　まあいいや外に出たいんだけど…\n　どうすれば…？」";
		}
		if (val==12) {
			neo.animation.CrossFade("chara_neo@idel",0.3f);
			miko.animation.CrossFade("chara_kaicyo@speak",0.3f);
			speaktext.text = "[ffff00]？？？\n[ffffff]「それがここを出るための最後の謎が\n　[FFFD77]外側と内側から神に仕える者の衣を\n　身にまとい同時にボタンを押せ[ffffff]…と」";
		}
		if (val==13) {
			miko.animation.CrossFade("chara_kaicyo@idel",0.3f);
			neo.animation.CrossFade("chara_taromaru@action01",0.3f);
			speaktext.text = "[ffff00]シオ\n[ffffff]「私だけじゃどうしようもないってのか？\n　勘弁してくれよ…\n　お前どうにかできないのか！？」";
		}
		if (val==14) {
			neo.animation.CrossFade("chara_neo@idel",0.3f);
			miko.animation.CrossFade("chara_kaicyo@speak",0.3f);
			speaktext.text = "[ffff00]？？？\n[ffffff]「この廃村に謎ルールを作ったのは\n　私ではないので…それに私が直接的に\n　謎を解くことは禁じられていまして」";
		}
		if (val==15) {
			miko.animation.CrossFade("chara_kaicyo@idel",0.3f);
			neo.animation.CrossFade("chara_miko@down01",0.3f);
			speaktext.text = "[ffff00]シオ\n[ffffff]「そんな…\n　ちくしょう…」";
		}
		if (val==16) {
			miko.animation.CrossFade("chara_kaicyo@speak",0.3f);
			speaktext.text = "[ffff00]？？？\n[ffffff]「ですが最初に言った通り私も助力します\n　現在タイミングよく外側に人間が\n　迷い込んでいるようなのです」";
		}
		if (val==17) {
			miko.animation.CrossFade("chara_kaicyo@speak",0.3f);
			speaktext.text = "[ffff00]？？？\n[ffffff]「彼女らに接触して助けを求めてみます\n　貴女の姿と記憶…意識を借りることで\n　外側へワープしてみます」";
		}
		if (val==18) {
			miko.animation.CrossFade("chara_kaicyo@speak",0.3f);
			speaktext.text = "[ffff00]？？？\n[ffffff]「ただ…[FFFD77]ここからあまり離れられない\n　なんらかの強い衝撃を受けると消滅する\n　今ここでの出来事の記憶が曖昧[ffffff]…と」";
		}
		if (val==19) {
			miko.animation.CrossFade("chara_kaicyo@idel",0.3f);
			neo.animation.CrossFade("chara_neo@speak",0.3f);
			speaktext.text = "[ffff00]シオ\n[ffffff]「制限があるわけだな\n　構わねぇ…それでいいから頼む…\n　もう長く持ちそうにない…ぜ…」";
		}
		if (val==20) {
			neo.animation.CrossFade("chara_neo@idel",0.3f);
			miko.animation.CrossFade("chara_kaicyo@speak",0.3f);
			speaktext.text = "[ffff00]？？？\n[ffffff]「ではさっそく…\n　外にいる人間が良い者であることに\n　期待するとしましょう…」";
		}
		if (val==21) {
			StartCoroutine(shine2());
			val=22;
		}
		if (val==23) {
			miko.animation.CrossFade("chara_kaicyo@idel",0.3f);
			neo.animation.CrossFade("chara_miko@down02",0.5f);
			speaktext.text = "[ffff00]シオ\n[ffffff]「……う…ミコ…」";
		}
		if (val==24) {
			StartCoroutine(end());
		}
	}
	
	public virtual void stageselect () {
		Application.LoadLevel("stageselect");
	}
	
	/// <summary>
	/// Fades the overlay in over 0.8 s and shows miko while it is covered. It waits 0.2 s, fades
	/// back out for 0.8 s, restores the dialogue box and resumes the scene at step 8.
	/// </summary>
	public virtual IEnumerator shine () {
		speak.SetActive(false);
		// Reads the overlay's TweenAlpha afresh, so ef3 needs no Inspector value. Play(true) runs
		// the tween forward and Play(false) runs it in reverse.
		ef3 = (TweenAlpha)fadein2.GetComponent(typeof(TweenAlpha));
        ef3.Play(true) ;
        fadein2.SetActive(true);
        BGMplay(7);
        
        yield return new WaitForSeconds(0.8f);

        miko.SetActive(true);

        yield return new WaitForSeconds(0.2f);
		ef3.Play(false) ;
		yield return new WaitForSeconds(0.8f);
		fadein2.SetActive(false);
		speak.SetActive(true);
		BGM2play(1);
		val=8;
	}
	
	/// <summary>
	/// Same sequence as shine, except miko is hidden under the overlay and the scene resumes at
	/// step 23.
	/// </summary>
	public virtual IEnumerator shine2 () {
		speak.SetActive(false);
		ef3 = (TweenAlpha)fadein2.GetComponent(typeof(TweenAlpha));
        ef3.Play(true) ;
        fadein2.SetActive(true);
        BGMplay(7);
        
        yield return new WaitForSeconds(0.8f);

        miko.SetActive(false);

        yield return new WaitForSeconds(0.2f);
		ef3.Play(false) ;
		yield return new WaitForSeconds(0.8f);
		fadein2.SetActive(false);
		speak.SetActive(true);
		BGM2play(1);
		val=23;
	}
	
	/// <summary>
	/// Hides the dialogue, plays the fade overlay forward, then loads the stage-select level after
	/// 0.8 s.
	/// </summary>
	public virtual IEnumerator end () {
		speak.SetActive(false);
        ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
        ef2.Play(true) ;
        fadein.SetActive(true);
        yield return new WaitForSeconds(0.8f);
        Application.LoadLevel("stageselect");
	}
	
	/// <summary>
	/// Advances the dialogue by one step. Taps made with more than one finger are ignored, so a
	/// multi-touch counts as no tap. BGM clip 0 is replayed on each advance.
	/// </summary>
	public virtual void speaknext () {
		
		if(Input.touchCount > 1)
			return;
		
		val++;
		// Logs one more than the new step number, for example 3 after val becomes 2.
		print(val+1);
		BGMplay(0);
	}

	public UnityEngine.AudioClip[] BGM;
	public UnityEngine.AudioSource audioSource;
	public UnityEngine.AudioClip[] BGM2;
	public UnityEngine.AudioSource audioSource2;
	public GameObject BGMBOX;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject miko;
	public GameObject neo;
	public GameObject runaru;
	/// <summary>
	/// Dialogue step read by Update. The value 0 shows the opening narration, and steps 7 and 22
	/// are waits while a coroutine runs.
	/// </summary>
	public int val;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject maincamera;
	public GameObject fadein;
	public TweenAlpha ef2;
	public GameObject fadein2;
	public TweenAlpha ef3;

	/// <summary>
	/// Resets the dialogue to step 0.
	/// </summary>
	public virtual void Main () {
		val = 0;
	}

	public virtual void TWT () {
		// The share text is URL-escaped before it is appended, so the Japanese characters survive
		// in the query string.
		Application.OpenURL("http://twitter.com/share?url=http://regebu.example/regebu_app.htm&text="+WWW.EscapeURL("ショートストーリー１到達！ コスプレ系脱出ゲーム「れげぶ！」"));
	}

	/// <summary>
	/// Swaps the clip on the first audio source and restarts it. BGMno must be a valid index into
	/// BGM.
	/// </summary>
	public virtual void BGMplay (int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	/// <summary>
	/// The second source is the one Start mutes or unmutes, so these clips follow the sound
	/// setting.
	/// </summary>
	public virtual void BGM2play (int BGMno) {
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
}
