/*
 * Runs the bonus epilogue scene: each call to speaknext moves a step counter forward and shows the
 * next line of a scripted chat between the miko, taro and nyaru characters. Each step sets the
 * speaker label and the speech text, blends character animations and shows or hides effect
 * objects. After the last line the story menu scene is loaded. Start and SoundONOFF read and write
 * the shared static StageSaveFlag.soundONOFF flag, and Update redraws the sound icon and the
 * GacyaFlag.money label every frame. Shutdown, Select_OK and Select_NO drive an exit dialog;
 * Shutdown also saves the money value to PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class Gacya_story_14 : MonoBehaviour
{
	/// <summary>
	/// Clips that BGMplay plays on audioSource. speaknext and Shutdown replay index 0 and Select_NO
	/// plays index 1, so the array needs at least two entries.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	
	/// <summary>
	/// Second clip set and player. Start starts or stops audioSource2 from the sound flag, and
	/// BGM2play swaps its clip.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	
	/// <summary>
	/// Shown by Start only when the sound flag is 0, and hidden when it is 1.
	/// </summary>
	public GameObject BGMBOX;
	/// <summary>
	/// Exit dialog root. Shutdown shows it and Select_NO hides it.
	/// </summary>
	public GameObject lastmessage;
	
	/// <summary>
	/// Update sets this sprite's name from the sound flag every frame, and SoundONOFF also sets it
	/// right after a toggle.
	/// </summary>
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	
	public GameObject ENDicon_on;
	public GameObject ENDicon_off;

	public UILabel Moneytext;
	
	/// <summary>
	/// Speaker name frame. It is hidden until step 1 and hidden again at step 26 for the closing
	/// narration.
	/// </summary>
	public GameObject nameflame;
	public UILabel nametext;
	
	public UILabel speaktext;
	public GameObject speak;

	/// <summary>
	/// Effect objects that one step switches on and a later step switches off. Each stays visible
	/// across steps until a later step deactivates it.
	/// </summary>
	public GameObject efe_ase;
	public GameObject efe_bikkuri;
	public GameObject efe_hatena;
	public GameObject efe_waiwai;
	public GameObject efe_ira;
	public GameObject efe_love;

	public GameObject miko;
	public GameObject taro;
	public GameObject nyaru;
	
	/// <summary>
	/// Dialogue step counter. Step 0 is the narration that Start shows. speaknext increments it
	/// before it checks any step, so the first tap shows step 1 and the 27th tap leaves the scene.
	/// </summary>
	public int val;
	
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;

	public GameObject itempic;
	public GameObject charapic;
	
	public GameObject fadein;
	public TweenAlpha ef2;
	
	public virtual void Start()
	{
		
		// The two checks are separate, so a flag value other than 0 or 1 leaves audioSource2 and
		// BGMBOX as the scene set them.
		if ( StageSaveFlag.soundONOFF == 0)
		{
			this.BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
		}

		if ( StageSaveFlag.soundONOFF == 1)
		{
			audioSource2.mute = true;
			audioSource2.Stop();
			this.BGMBOX.SetActive(false);
		}
		
		// Plays BGM[0] on audioSource whatever the sound flag is; only audioSource2 follows the
		// flag here.
		BGMplay(0);
	
		speak.SetActive(true);
		speaktext.text=
			"謎の空間に妙な組み合わせの\n三人が集まっていた…\nな…なんだこれは…";
	}
	
	public virtual void Update()
	{
		// These are rewritten every frame, so a change to the static flag or to GacyaFlag.money
		// from elsewhere appears within one frame.
		if (StageSaveFlag.soundONOFF == 0)
			BGMicon_onoff.spriteName="icon_sound";
		if (StageSaveFlag.soundONOFF == 1)
			BGMicon_onoff.spriteName="icon_sound-";
		
		
		Moneytext.text = GacyaFlag.money.ToString();
	}
	
	public virtual void speaknext()
	{
		// A touch with two or more fingers returns before val changes, so the step does not
		// advance.
		if (Input.touchCount >1) return;
		
		val++;
		
		print (val+1);
		
		// Restarts clip 0 on audioSource each time the dialogue advances.
		BGMplay(0);
		
		//会話１.
		if (val==1)
		{
		// The name frame appears first at step 1 because Start shows only narration. CrossFade
		// blends from the current animation over 0.3 seconds.
		nameflame.SetActive(true);
		miko.animation.CrossFade("chara_taromaru@action01",0.3f);

			// The leading [ffff00] is an NGUI colour tag that renders the name in yellow.
			nametext.text=
				"[ffff00]ミコ";
			
			speaktext.text=
				"ホントに何よこれ！？\nどういう状況なのよ…？\n肌色の悪いおっさん浮いてるし…";
		}

		if (val==2)
		{
		miko.animation.CrossFade("chara_miko@idel",0.3f);
		taro.animation.CrossFade("chara_miko@tere",0.3f);

			nametext.text=
				"[ffff00]タロウマル";
			
			speaktext.text=
				"ぼ…僕なんか女の子の制服だし…\nうう…なんかスースーするよ…\n恥ずかしいなぁ…";
		}
		
		if (val==3)
		{
		taro.animation.CrossFade("chara_taromaru@idel",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@speak",0.3f);

			nametext.text=
				"[ffff00]ウンガイキョウ";
			
			speaktext.text=
				"あ…どーも…お疲れさまです\nまさか全コンプする人がいるとは…\nということでなんというか\nここはオマケエリアなのだ";
		}

		//会話２.
		if (val==4)
		{
		// efe_ira stays visible only for this step; step 5 hides it again.
		efe_ira.SetActive(true);
		miko.animation.CrossFade("chara_miko@action01",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@idel",0.3f);
			
			nametext.text=
				"[ffff00]ミコ";
			
			speaktext.text=
				"なのだ……じゃないわよ！\nなんかメタメタでわけわかんないわよ";
		}
		
		if (val==5)
		{
		efe_ira.SetActive(false);
		// Shown here and hidden again at step 6.
		efe_waiwai.SetActive(true);
		miko.animation.CrossFade("chara_miko@idel",0.3f);
		taro.animation.CrossFade("chara_taromaru@smile",0.3f);
		
			nametext.text=
				"[ffff00]タロウマル";
			
			speaktext.text=
				"現実的にはありえない状況だよね\nまあ…夢だとでも\n思っておけばいいんじゃない？\n…でココで何をするのかな？";
		}
		
		if (val==6)
		{
		efe_waiwai.SetActive(false);
		taro.animation.CrossFade("chara_taromaru@idel",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@speak",0.3f);
		
			nametext.text=
				"[ffff00]ウンガイキョウ";
			
			speaktext.text=
				"せっかくだから裏話的な\nお話でもしようかと思っている\nまあオマケだしな…オマケ";
		}
		
		//会話３．
		if (val==7)
		{
		// Shown for this step and hidden at step 8.
		efe_ase.SetActive(true);
		miko.animation.CrossFade("chara_miko@yareyare",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@damege",0.3f);
			
			nametext.text=
				"[ffff00]ミコ";
			
			speaktext.text=
				"どうせ誰特な裏話でしょ…？\nま…いいわ…せっかくだから聞くわよ\nホラ！早くしなさいよ";
		}
		
		if (val==8)
		{
		efe_ase.SetActive(false);
		miko.animation.CrossFade("chara_miko@idel",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@speak",0.3f);

			nametext.text=
				"[ffff00]ウンガイキョウ";
			
			speaktext.text=
				"うむ…そうだな…\nじゃあまず何から話すとするかなー\nじゃあこのゲームを作るキッカケから";
		}
		
		if (val==9)
		{
		efe_waiwai.SetActive(true);
		nyaru.animation.CrossFade("chara_nyaru@idel",0.3f);
		taro.animation.CrossFade("chara_taromaru@smile",0.3f);
			
			
			nametext.text=
				"[ffff00]タロウマル";
			
			speaktext.text=
				"うっわ…！メタい！！\n今回の「がちゃぶ！」のことだよね\nでも確かにいつもの「れげぶ！」は\n脱出ゲームだったのに今回は…";
		}
		
		if (val==10)
		{
		efe_waiwai.SetActive(false);
		taro.animation.CrossFade("chara_taromaru@idel",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@speak",0.3f);
			
			nametext.text=
				"[ffff00]ウンガイキョウ";
			
			speaktext.text=
				"そう…今回はいわゆる放置ゲー\nポイントを貯めてただガチャを回して\nコンプリートを目指す単純なゲームだ";
		}
		
		if (val==11)
		{
		efe_hatena.SetActive(true);
		miko.animation.CrossFade("chara_miko@think",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@idel",0.3f);
			
			nametext.text=
				"[ffff00]ミコ";
			
			speaktext.text=
				"いつもと違って頭使わないし\n頑張って攻略するぞ！\n…って感じじゃないわよね\nどうしたのかしら？";
		}
		
		if (val==12)
		{
		efe_hatena.SetActive(false);
		nyaru.animation.CrossFade("chara_nyaru@speak",0.3f);
			
			nametext.text=
				"[ffff00]ウンガイキョウ";
			
			speaktext.text=
				"脱出ゲームは頑張ればほんの数時間で\nクリアして終わってしまうのだ\n今回はとりあえず長く続けてもらえる\nゲームを用意したかった…らしい";
		}
		
		if (val==13)
		{
		miko.animation.CrossFade("chara_miko@idel",0.3f);
			
			nametext.text=
				"[ffff00]ウンガイキョウ";
			
			speaktext.text=
				"あと単純なゲームを土台として\n色々と勉強…実験したかったようだ\n前作に比べると色んな要素が\n増えてる…と思わない…か？";
		}

		if (val==14)
		{
		taro.animation.CrossFade("chara_taromaru@speak",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@idel",0.3f);
			
			nametext.text=
				"[ffff00]タロウマル";
			
			speaktext.text=
				"確かに色んな数字が増えたり減ったり\n色んなエフェクトとか増えたり\n出来ることが増えた感じなのかな？";
		}

		//会話４.
		if (val==15)
		{
		taro.animation.CrossFade("chara_taromaru@idel",0.3f);
		miko.animation.CrossFade("chara_miko@kime",0.3f);
			
			nametext.text=
				"[ffff00]ミコ";
			
			speaktext.text=
				"だったら次回作には\n期待していいのかしら？\nここで学んだ技術をふんだんに\n使って用意するべきね！";
		}

		if (val==16)
		{
		// Shown here and hidden at step 17, where efe_waiwai replaces it.
		efe_ase.SetActive(true);
		miko.animation.CrossFade("chara_miko@idel",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@speak",0.3f);
			
			nametext.text=
				"[ffff00]ウンガイキョウ";
			
			speaktext.text=
				"う…む…そうだな…\n本当は短期間で公開したかったが\n色々試してるうちに倍近くの\n時間がかかったらしいが…";
		}

		if (val==17)
		{
		efe_ase.SetActive(false);
		efe_waiwai.SetActive(true);
		taro.animation.CrossFade("chara_miko@jump",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@idel",0.3f);
			
			nametext.text=
				"[ffff00]タロウマル";
			
			speaktext.text=
				"はいはーい！\n登場人物のこと聞きたいな\nなにか裏話あります？";
		}
		
		if (val==18)
		{
		efe_waiwai.SetActive(false);
		taro.animation.CrossFade("chara_taromaru@idel",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@speak",0.3f);
			
			nametext.text=
				"[ffff00]ウンガイキョウ";
			
			speaktext.text=
				"登場人物は苗字が岐阜の地名\nミコとシオは別の学校出身だから\n岐阜近くの地名からとってるようだ\nあとファミコンとネオジオからも";
		}
		
		if (val==19)
		{
		efe_bikkuri.SetActive(true);
		taro.animation.CrossFade("chara_taromaru@action01",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@speak",0.3f);
			
			nametext.text=
				"[ffff00]ウンガイキョウ";
			
			speaktext.text=
				"当初のキャラ設定としては\nタロウマルは女の子の予定だった…\nミナミは黒髪ひきこもりだった…\nとかそんなところかねぇ";
		}
		
		if (val==20)
		{
		efe_bikkuri.SetActive(false);
		taro.animation.CrossFade("chara_miko@action01",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@idel",0.3f);
			
			nametext.text=
				"[ffff00]タロウマル";
			
			speaktext.text=
				"もー…\n聞かなきゃよかったかも！";
		}

		//落とし.

		if (val==21)
		{
		efe_ase.SetActive(true);
		taro.animation.CrossFade("chara_taromaru@idel",0.3f);
		miko.animation.CrossFade("chara_miko@action01",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@damege",0.3f);

			
			nametext.text=
				"[ffff00]ミコ";
			
			speaktext.text=
				"それにしてもやっぱり\n誰特な裏話だったじゃないのよ！";
		}
		
		if (val==22)
		{
		efe_ase.SetActive(false);
		miko.animation.CrossFade("chara_miko@idel",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@speak",0.3f);
			
			nametext.text=
				"[ffff00]ウンガイキョウ";
			
			speaktext.text=
				"うぐ…それを言われると\n返す言葉もないのだが…\nまあその…何がいいたいというと…";
		}

		
		//コンプ報酬会議.
		if (val==23)
		{
		nyaru.animation.CrossFade("chara_nyaru@attack",0.3f);
			
			nametext.text=
				"[ffff00]ウンガイキョウ";
			
			speaktext.text=
				"コンプリート！\n完全クリアおめでとう！\nここまで遊んでくれて\n本当にありがとう！";
		}
		
		if (val==24)
		{
		taro.animation.CrossFade("chara_taromaru@smile",0.3f);
		miko.animation.CrossFade("chara_neo@smile",0.3f);
		nyaru.animation.CrossFade("chara_nyaru@idel",0.3f);
			
			nametext.text=
				"[ffff00]ミコ";
			
			speaktext.text=
				"あ！それはそうよね！\n嬉しいわよね！ありがとうね！";
		}
		
		if (val==25)
		{
		efe_waiwai.SetActive(true);
			nametext.text=
					"[ffff00]タロウマル";
				
				speaktext.text=
					"うん！ありがとう！！\nこれからもよろしくね！！";
		}
		if (val==26)
		{
		// Clearing the name and hiding its frame makes the final line read as narration with no
		// speaker.
		nametext.text=string.Empty;
		nameflame.SetActive(false);
		
			speaktext.text=
				"やってくださる方がいてくれる\n…おかげでゲーム開発ができました\nこれからもよろしくお願いします！\nコンプおめでとうございます！";
		}

		
		if (val==27)
		{
			// Step 27 has no text and only leaves the scene. A counter past 27 matches no step and
			// changes nothing.
			Application.LoadLevel("Gacya_story");
		}
	}
	
	/// <summary>
	/// Toggles the shared sound flag. Only 0 counts as on, so any other value is treated as off and
	/// switches sound on.
	/// </summary>
	public virtual void SoundONOFF()
	{
		if ( StageSaveFlag.soundONOFF == 0)
		{
			StageSaveFlag.soundONOFF = 1;
			// Muting and stopping are both applied, and BGMBASE is hidden with them.
			BGMONOFF.mute=true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "icon_sound-";
			print("off");
		}
		else
		{
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute=false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "icon_sound";
			print("on");
		}
		
	}
	
	#region 最後のダイアログ.
	/// <summary>
	/// Opens the exit dialog and writes GacyaFlag.money to PlayerPrefs under the key shown. The
	/// write happens before the player chooses, so the value is stored even if they cancel.
	/// </summary>
	public virtual void Shutdown()
	{
		lastmessage.SetActive(true);
		PlayerPrefs.SetInt("「金」",GacyaFlag.money);
		BGMplay(0);
	}
	
	public virtual void Select_OK()
	{
		// Leaves without writing money again and relies on the write made when Shutdown opened the
		// dialog.
		Application.LoadLevel("Gacya_story");
	}
	public virtual void Select_NO()
	{
		// Plays BGM[1] and then closes the dialog. The dialogue step is left unchanged.
		BGMplay(1);
		lastmessage.SetActive(false);
	}
	#endregion
	
	/// <summary>
	/// Replaces the clip and restarts playback from the start. An index outside the BGM array
	/// throws IndexOutOfRangeException, and no clip is assigned.
	/// </summary>
	public virtual void BGMplay (int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	/// <summary>
	/// Same as BGMplay, but on audioSource2 with the BGM2 array (three slots by default).
	/// </summary>
	public virtual void BGM2play (int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	/// <summary>
	/// Sets val back to 0, so the next speaknext shows step 1 again. The text on screen is not
	/// reset.
	/// </summary>
	public virtual void Main()
	{
		val=0;
	}
}
