/// <summary>
/// Plays a short scripted dialogue scene driven by the integer step counter val. Start applies the
/// sound setting to the second audio source and BGMBOX, starts the first background clip and shows
/// the opening narration. Each speaknext call advances val and restarts that clip. Update reads val
/// every frame to choose the speaker text and character animations, and step 20 loads the
/// stageselect scene.
/// </summary>
[System.Serializable]
public class Click_Stage04SS : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Sized to six in the constructor, so BGMplay accepts indices 0–5; BGM2 is sized to three, so
	/// BGM2play accepts 0–2.
	/// </summary>
	public UnityEngine.AudioClip[] BGM;
	public UnityEngine.AudioSource audioSource;
	public UnityEngine.AudioClip[] BGM2;
	public UnityEngine.AudioSource audioSource2;
	public UnityEngine.GameObject BGMBOX;
	public UILabel speaktext;
	public UnityEngine.GameObject speak;
	public UnityEngine.GameObject miko;
	public UnityEngine.GameObject taromaru;
	public UnityEngine.GameObject kaicyo;
	public UnityEngine.GameObject homare;
	/// <summary>
	/// Step 0 is the opening narration set in Start, steps 1–19 are dialogue and 20 leaves the
	/// scene; a value outside 0–20 matches no branch, so the label keeps its last text.
	/// </summary>
	public int val;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public UnityEngine.GameObject itempic;
	public UnityEngine.GameObject charapic;
	public UnityEngine.GameObject fadein;
	public TweenAlpha ef2;
	public Click_Stage04SS()
	{
		BGM = new UnityEngine.AudioClip[6];
		BGM2 = new UnityEngine.AudioClip[3];
	}
	public virtual void Start()
	{
		// 0 means sound on and 1 means muted; any other value leaves audioSource2 and BGMBOX as
		// they were.
		if (StageSaveFlag.soundONOFF == 0)
		{
			this.BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
		}
		if (StageSaveFlag.soundONOFF == 1)
		{
			audioSource2.mute = true;
			audioSource2.Stop();
			this.BGMBOX.SetActive(false);
		}
		// The first audio source is not touched by the sound setting above, so clip 0 starts in
		// either case.
		BGMplay(0);
		speak.SetActive(true);
		speaktext.text = "\n\u3000駅から出てすぐの広場…そこには\n\u3000部長とは別に生徒会の二人がいた";
	}
	/// <summary>
	/// Nothing records which step was last shown, so the current step's text and cross-fades are
	/// set again on every frame; for example, after two speaknext calls val is 2, and each frame
	/// sets Miko to speaking and Homare to idle.
	/// </summary>
	public virtual void Update()
	{
		if (val == 1)
		{
			// Each CrossFade blends into the named clip over 0.3 seconds.
			homare.animation.CrossFade("chara_homare@speak", 0.3f);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「おお…君たちはレトロゲーム部の\n\u3000ミコ君にタロウマル君ではないか」";
		}
		if (val == 2)
		{
			homare.animation.CrossFade("chara_homare@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「アンタは生徒会のホマレ副会長！？\n\u3000なんでこんなところに…」";
		}
		if (val == 3)
		{
			homare.animation.CrossFade("chara_homare@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「他校との生徒会の会合があってな\n\u3000我々はバスで移動してたはずなのだが\n\u3000気づいたらここに降ろされていた」";
		}
		if (val == 4)
		{
			homare.animation.CrossFade("chara_homare@idel", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「僕たちも電車で同じような感じです\n\u3000…にしても副会長さんだけじゃなくて\n\u3000生徒会長さんまで…」";
		}
		if (val == 5)
		{
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「そっちの人は生徒会長さんなのね…\n\u3000なんか妙なことになっちゃってますけど\n\u3000大丈夫…私がなんとかしますよ」";
		}
		if (val == 6)
		{
			kaicyo.animation.CrossFade("chara_kaicyo@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「それはどうも…\n\u3000でも我々は我々で調査しますので\n\u3000お気遣いは結構ですよ」";
		}
		if (val == 7)
		{
			kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「な…なんなのよ！アンタ！\n\u3000生徒会長だからってエラそうね！\n\u3000これは私の力じゃないと…」";
		}
		if (val == 8)
		{
			homare.animation.CrossFade("chara_homare@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「ま…まぁまぁミコ君\n\u3000落ち着きたまえ…実は生徒会長は\n\u3000あまり君らの部をよく思ってないのだ」";
		}
		if (val == 9)
		{
			kaicyo.animation.CrossFade("chara_kaicyo@speak", 0.3f);
			homare.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「ホマレ副会長…\n\u3000余計なことは言わなくて結構ですよ」";
		}
		if (val == 10)
		{
			homare.animation.CrossFade("chara_homare@idel", 0.3f);
			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「それでは我々生徒会は\n\u3000あなた方とは別に駅舎の方を\n\u3000調べて見ようと思います」";
		}
		if (val == 11)
		{
			kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@yareyare", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「…はいはい\n\u3000どうぞご勝手に！\n\u3000もう私たちが調べた後だけど」";
		}
		if (val == 12)
		{
			kaicyo.animation.CrossFade("chara_kaicyo@speak", 0.3f);
			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「…ということですので\n\u3000生徒会の手伝いをしてもらっている\n\u3000タロウマル君をこちらで引き受けます」";
		}
		if (val == 13)
		{
			kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「はぁ！？\n\u3000なによそれ！？こいつは私と…\n\u3000わ…わた…」";
		}
		if (val == 14)
		{
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「タロマル！\n\u3000アンタも黙ってないで\n\u3000はっきり何か言いなさいよ！」";
		}
		if (val == 15)
		{
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「え…えっと僕は…\n\u3000その…あの…\n\u3000こんな状況だし…みんなで…」";
		}
		if (val == 16)
		{
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「ふん！もういいわよ！\n\u3000私たちは先に進むから\n\u3000アンタ達は駅を調べたらいいわ！」";
		}
		if (val == 17)
		{
			taromaru.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ミ…ミコちゃん…」";
		}
		if (val == 18)
		{
			homare.animation.CrossFade("chara_homare@action01", 0.3f);
			// iTween moves Homare to a fixed position over one second; because Update repeats
			// while val is 18, the MoveTo call is issued again every frame.
			iTween.MoveTo(homare, new UnityEngine.Vector3(0.788f, 0f, -1.081f), 1f);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「こ…こんな調子で大丈夫なのか！？」";
		}
		if (val == 19) 
			speaktext.text = "\u3000ひょんな揉め事がきっかけで\n\u3000二手に分かれることになってしまった\n\u3000６人の遭難者たち…\n\u3000これからどうなってしまうのか？";
		// Step 20 loads the same scene as stageselect().
		if (val == 20) UnityEngine.Application.LoadLevel("stageselect");
	}
	public virtual void stageselect()
	{
		UnityEngine.Application.LoadLevel("stageselect");
	}
	public virtual void speaknext()
	{
		// A tap with two or more fingers is ignored, so only a single touch, or a click with no
		// touches, advances the dialogue.
		if (UnityEngine.Input.touchCount > 1) return;
		val = val + 1;
		// Logs val plus one; for example, it prints 3 after val becomes 2.
		print(val + 1);
		// Play restarts the first clip from its beginning on every advance.
		BGMplay(0);
	}
	public virtual void TWT()
	{
		// Opens a share page in the browser, with the message text URL-escaped so it can go in the
		// query string.
		UnityEngine.Application.OpenURL(
			"http://twitter.com/share?url=http://game-site.example/regebu_app.htm&text=" + 
			UnityEngine.WWW.EscapeURL("ショートストーリー１到達！ コスプレ系脱出ゲーム「れげぶ！」"));
	}
	public virtual void BGMplay(int BGMno)
	{
		// BGMno must be a valid index into BGM, or the array access throws before anything plays.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public virtual void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	/// <summary>
	/// Resetting val to 0 does not restore the opening narration, because Update has no branch for
	/// step 0 and only Start sets that text.
	/// </summary>
	public virtual void Main()
	{
		val = 0;
	}
}
