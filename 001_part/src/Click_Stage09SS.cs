/*
 * Runs a scripted dialogue scene in which the integer val picks the current line of text,
 * character animations and active camera. Start sets up background audio from the saved sound
 * setting and shows the opening narration. Each later call to speaknext advances val by one, and
 * Update re-applies that step's text, cross-fades and camera changes on every frame. Reaching step
 * 21 loads the stage select scene.
 */
using System;

[Serializable]
public class Click_Stage09SS : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Clips played through audioSource by BGMplay, indexed from zero; the scene itself only ever
	/// requests index 0.
	/// </summary>
	public UnityEngine.AudioClip[] BGM;

	public UnityEngine.AudioSource audioSource;

	/// <summary>
	/// Clips played through audioSource2 by BGM2play; nothing in this class calls that method.
	/// </summary>
	public UnityEngine.AudioClip[] BGM2;

	public UnityEngine.AudioSource audioSource2;

	public UnityEngine.GameObject BGMBOX;

	public UILabel speaktext;

	public UnityEngine.GameObject speak;

	public UnityEngine.GameObject miko;

	public UnityEngine.GameObject taro;

	public UnityEngine.GameObject runaru;

	public UnityEngine.GameObject homare;

	public UnityEngine.GameObject bucyo;

	public UnityEngine.GameObject kaicyo;

	public UnityEngine.GameObject neo;

	public UnityEngine.GameObject miwa;

	public UnityEngine.GameObject camera1;

	public UnityEngine.GameObject camera2;

	public UnityEngine.GameObject camera3;

	/// <summary>
	/// Current dialogue step: 0 is the narration set in Start, 1 to 20 are handled in Update, and
	/// 21 leaves the scene.
	/// </summary>
	public int val;

	public UISprite picturesprite_item;

	public UISprite picturesprite_chara;

	public UnityEngine.GameObject itempic;

	public UnityEngine.GameObject charapic;

	public UnityEngine.GameObject fadein;

	public TweenAlpha ef2;

	public Click_Stage09SS()
	{
		// These sizes only cover the index ranges BGMplay and BGM2play can reach; an index past
		// the end throws when the clip is read.
		BGM = new UnityEngine.AudioClip[6];
		BGM2 = new UnityEngine.AudioClip[3];
	}

	public virtual void Start()
	{
		// A soundONOFF of 0 enables BGMBOX and starts audioSource2 unmuted, and 1 mutes and stops
		// it and disables BGMBOX; any other value leaves both as they were.
		if (StageSaveFlag.soundONOFF == 0)
		{
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
		}
		if (StageSaveFlag.soundONOFF == 1)
		{
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
		}
		// Plays BGM[0] on audioSource whatever the sound setting is, since only audioSource2 is
		// muted above.
		BGMplay(0);
		speak.SetActive(true);
		speaktext.text = "　図らずも手分けして探索をしていた\n　ミコとタロウマル…お互いに成果を\n　得て別れた広場で再び合流する形に\n　なったのだった…";
	}

	public virtual void Update()
	{
		// Each step is checked separately and reapplied every frame while val holds it, so text,
		// cross-fades and camera states stay fixed until val changes.
		if (val == 1)
		{
			taro.animation.CrossFade("chara_taromaru@speak", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ミコちゃん…無事でよかった\n　さっきは…その…ごめんね？」";
		}
		if (val == 2)
		{
			taro.animation.CrossFade("chara_taromaru@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@tere", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「ベ…別に気にしてないわよ\n　それはもういいでしょ…\n　とにかくお互いに進捗報告しましょ」";
		}
		if (val == 3)
		{
			taro.animation.CrossFade("chara_taromaru@smile", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「はは…進捗報告なんてお仕事みたい\n　でもそうだねこっちも色々あったんだ\n　二人で協力して頑張ろう！」";
		}
		if (val == 4)
		{
			taro.animation.CrossFade("chara_taromaru@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「ま…そうね\n　じゃあさっそくだけど私の方からね」";
		}
		if (val == 5)
		{
			// Steps 5, 8, 14 and 17 switch between camera1 and a side camera: 5 and 14 hand off to
			// camera3 and camera2, and 8 and 17 return to camera1.
			camera1.SetActive(false);
			camera3.SetActive(true);
			// Moves camera3 toward the given world position over 2 seconds.
			iTween.MoveTo(camera3, new UnityEngine.Vector3(18.44f, 2.46f, -6.05f), 2f
				);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「私の方では私たちとは別にもう一人\n　ここに閉じ込められた人を見つけたわよ\n　…まあ私の前の学校の友達なんだけど」";
		}
		if (val == 6)
		{
			speaktext.text = "[ffff00]ミコ\n[ffffff]「あとは普通に衣装が増えたわね\n　ちなみに先には駄菓子屋みたいなお店が\n　あったけど脱出路は無かったわ」";
		}
		if (val == 7)
		{
			taro.animation.CrossFade("chara_taromaru@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ふむふむ…学校外の人…かぁ\n　その子にはもう少し色々と\n　話を聞いてみたいね」";
		}
		if (val == 8)
		{
			camera1.SetActive(true);
			camera3.SetActive(false);
			taro.animation.CrossFade("chara_taromaru@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「あ！そういえばここに来る途中に\n　殺気というか何かに見られてるような\n　狙われてるような感じがしたのよね…」";
		}
		if (val == 9)
		{
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			taro.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「…！それひょっとするとこっちで\n　手に入れた情報と関係あるのかも…」";
		}
		if (val == 10)
		{
			taro.animation.CrossFade("chara_taromaru@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「どういうこと？」";
		}
		if (val == 11)
		{
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			taro.animation.CrossFade("chara_taromaru@speak", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「じゃあ僕の方の報告に入るよ\n　僕は生徒会の二人と駅舎を探してたんだ\n　…で僕もなんか変身できるみたい」";
		}
		if (val == 12)
		{
			taro.animation.CrossFade("chara_taromaru@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「へー！今回アンタも変身できるんだ？\n　なんでかしら…最初一緒にいたから？」";
		}
		if (val == 13)
		{
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			taro.animation.CrossFade("chara_taromaru@speak", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「んー…まぁ話を続けるね\n　こっちも一人迷子が増えたんだ\n　僕らの学校のオカ研のミワさん」";
		}
		if (val == 14)
		{
			camera1.SetActive(false);
			camera2.SetActive(true);
			iTween.MoveTo(camera2, new UnityEngine.Vector3(-19.849f, 0.25f, -5.139f), 2f
				);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「ミワさん！？あの不気味な先輩よね\n　こういう異変好きそうだけど\n　また巻き込まれるなんて不遇な人ね」";
		}
		if (val == 15)
		{
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「そ…そうだね\n　それはともかくもう一つ発見が\n　ラジオ…なんだけど…」";
		}
		if (val == 16)
		{
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「そのラジオがこう繰り返すんだ\n　僕たちの中に一人そっくりに化けた\n　偽者がいるから見つけろ…って」";
		}
		if (val == 17)
		{
			camera1.SetActive(true);
			camera2.SetActive(false);
			taro.animation.CrossFade("chara_taromaru@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者…異変の原因なのかしら…？\n　そいつの発見がゴール…脱出路みたいね\n　…でももし見つけられなかったら？」";
		}
		if (val == 18)
		{
			taro.animation.CrossFade("chara_miko@think", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ミコちゃんが感じたのが殺気が\n　そいつだったのなら…たぶん\n　あまり良い目にあわなさそうだね」";
		}
		if (val == 19)
		{
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「こうしてはいられないわ！\n　タロマル！私と協力して謎解きよ\n　解決策を探すわよ！」";
		}
		if (val == 20)
		{
			speaktext.text = "\n　脱出への活路を見出した二人\n　力を合わせて更なる謎の解明に挑む";
		}
		if (val == 21)
		{
			// Val stays 21 after the scene change is requested, so this call repeats on any frame
			// Update runs before the new level takes over.
			UnityEngine.Application.LoadLevel("stageselect");
		}
	}

	public virtual void stageselect()
	{
		UnityEngine.Application.LoadLevel("stageselect");
	}

	public virtual void speaknext()
	{
		// Ignores the advance while more than one finger is touching, so a multi-touch does not
		// step the dialogue.
		if (!(UnityEngine.Input.touchCount > 1))
		{
			val++;
			UnityEngine.MonoBehaviour.print(val + 1);
			// Restarts BGM[0] from its start on every advance.
			BGMplay(0);
		}
	}

	public virtual void TWT()
	{
		// Opens a share page in the browser with the message text URL-escaped before it is
		// appended to the query string.
		UnityEngine.Application.OpenURL("http://twitter.com/share?url=http://game-studio.example/regebu_app.htm&text=" + UnityEngine.WWW.EscapeURL("ショートストーリー１到達！ コスプレ系脱出ゲーム「れげぶ！」"));
	}

	public virtual void BGMplay(int BGMno)
	{
		// Replaces whatever clip audioSource was playing, so the new clip always starts over.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	public virtual void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}

	public virtual void Main()
	{
		// Puts the dialogue back at the opening step when this is called.
		val = 0;
	}
}
