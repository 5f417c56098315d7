/*
 * Runs a tap-driven story scene in which a step counter, val, advances once per speaknext call and
 * picks which dialogue line, character animation, sound and UI change to show. Steps 1–19 play a
 * shared opening and then reveal per-character point totals read from GacyaFlag. At step 20 the
 * combined total is checked against 50 and the counter jumps to a failure branch (21–25) or a
 * success branch (31–45), and each branch ends by loading the "Gacya_story" scene.
 * StageSaveFlag.soundONOFF is shared state: Start and SoundONOFF read or write it, and Update
 * redraws the sound icon from it every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Gacya_story_11 : MonoBehaviour
{

	/// <summary>
	/// Clips played through audioSource by index via BGMplay; the story calls indices 0, 1 and 6–9,
	/// so the array set in the Inspector must have at least ten entries for those calls to find a
	/// clip.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
    public AudioSource audioSource;
	
	/// <summary>
	/// Clips for the second source, selected by BGM2play; the story uses indices 0, 1 and 2.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
    public AudioSource audioSource2;
	
	public GameObject BGMBOX;
	public GameObject lastmessage;
	
	//BGM ON-OF
	public UISprite BGMicon_onoff;
    /// <summary>
    /// Source muted and stopped or resumed by SoundONOFF, separate from audioSource2, which Start
    /// handles from the same flag.
    /// </summary>
    public AudioSource BGMONOFF;
    public GameObject BGMBASE;
	public GameObject ENDicon_on;
	public GameObject ENDicon_off;
	public UILabel Moneytext;
	
	public GameObject nameflame;
	public UILabel nametext;
	public UILabel speaktext;
	public GameObject speak;
	
	public GameObject BOMB;
	
	public GameObject num01; 
	public GameObject num02; 
	public GameObject num03; 
	public GameObject num04; 
	
	public UILabel numtext01; 
	public UILabel numtext02; 
	public UILabel numtext03; 
	public UILabel numtext04; 
	
	public GameObject efe01; 
	public GameObject efe02; 
	public GameObject efe03; 
	public GameObject efe04; 
	
	public GameObject miko; 
	public GameObject sio;
	public GameObject kaicyo; 
	public GameObject runaru; 
	public GameObject devil;
	public GameObject smoke; 
	
	/// <summary>
	/// Story step counter; speaknext raises it by one per call and sometimes jumps it forward (5→6,
	/// 20→21 or 31, 23→24, 34→35), and Main resets it to 0.
	/// </summary>
	public int val;
	
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	
	public GameObject itempic;
	public GameObject charapic;
	
	public GameObject gameclear;
	public GameObject gameend;
    public GameObject fadein;
	public TweenAlpha ef2 ;
	public GameObject fadein2;
	public TweenAlpha ef3 ;
	
    public void Start()
    {
		// A flag of 0 means sound on and 1 means off; any other value matches neither branch and
		// leaves audioSource2 and BGMBOX as they were.
		if(StageSaveFlag.soundONOFF == 0) 
		{
			this.BGMBOX.SetActive(true);
            audioSource2.mute = false;
			audioSource2.Play();
		}
		if(StageSaveFlag.soundONOFF == 1)
		{
            audioSource2.mute = true;
			audioSource2.Stop();
			this.BGMBOX.SetActive(false);
		}
		
		// Step 0 has no branch in speaknext, so the opening narration is set here and the first
		// tap moves straight to step 1.
		BGMplay(0);
        speak.SetActive(true);
		speaktext.text = "学校裏の小高い丘…そこからは\n異質な町の様子が見て取れた…\n青一色の世界に暗い風が吹いている。";
    }
	
    public void Update()
    {
			// Polled every frame so the icon follows the flag even when something else changes it.
			if(StageSaveFlag.soundONOFF == 0)BGMicon_onoff.spriteName = "icon_sound";
			if(StageSaveFlag.soundONOFF == 1)BGMicon_onoff.spriteName = "icon_sound-";
		
		Moneytext.text = GacyaFlag.money.ToString();

    }

    /// <summary>
    /// Each block below tests val after the earlier blocks have run, so a block that reassigns val
    /// lets a later block run in the same call: at step 5 the code sets val to 6, and that step 6
    /// block then runs at once. The blocks that wait with WaitForSeconds only pause when this
    /// method is run as a coroutine.
    /// </summary>
    public IEnumerator speaknext(){
		// Returns before the increment, so a tap with two or more fingers does not advance the
		// story.
		if(Input.touchCount > 1) yield break;
		val ++;
		print(val + 1);
		// Clip 0 plays on every tap that gets past the touch check, before any step-specific
		// sound.
		BGMplay(0);
		if(val == 1)
		{
			nameflame.SetActive(true);
			sio.animation.CrossFade("chara_neo@speak",0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "うおっ…なんだこりゃあ\nおいミコ…本当にこの恰好で\nここにいれば何かが起こるのか？";
		}
		
		if(val == 2)
		{
			sio.animation.CrossFade("chara_neo@idel",0.3f);
			miko.animation.CrossFade("chara_miko@speak",0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "ヒントによるとそうみたいだよ\nでも何にどうしたらいいのか…\nそれがよくわからないんだよね\nう～ん…";
		}

		if(val == 3)
		{
			miko.animation.CrossFade("chara_miko@idel",0.3f);
			runaru.animation.CrossFade("chara_runaru@speak",0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "それにしてもこのチーム…\nコスプレ！といった感じのコスで\nステキだよ！私は満足だ…\n今度一緒にイベント行こうね";
		}
		
		if(val == 4)
		{
			smoke.SetActive(true);
			kaicyo.animation.CrossFade("chara_kaicyo@speak",0.3f);
			runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			nametext.text = "[ffff00]カガミシマ会長";
			speaktext.text = "結構です…ご遠慮しておきます\n私の力が必要だからということで\n今回はご一緒しているだけです…\nん？あれはなんでしょう…？";
		}
		
		if(val == 5)
		{
			// Step 5 only switches the second music track; setting val to 6 lets the Taromaru
			// entrance below run in the same tap, so the next tap gives 7.
			BGM2play(0);
			val = 6;
		}
		
		if(val == 6)
		{
			iTween.MoveTo(devil,new Vector3(0.15f,-0.8f,0.73f),2);//opening_move_position_set
			kaicyo.animation.CrossFade("chara_taromaru@action01",0.3f);
			runaru.animation.CrossFade("chara_taromaru@action01",0.3f);
			sio.animation.CrossFade("chara_taro@guard",0.3f);
			miko.animation.CrossFade("chara_taro@guard",0.3f);
			nametext.text = "[ffff00]タロウマル？";
			speaktext.text = "もー可愛いよ！綺麗だよー！\n僕のまわりには素敵な人が\n多すぎるんだ…ッ！！\n我慢するの大変なんだからね！";
		}
		if(val == 7)
		{
			miko.animation.CrossFade("chara_taromaru@action01",0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "うわっ！\n…タ…タロマル！？\n妙にでかい！青い！\nしかも変なこと言ってるし！！";
		}
		if(val == 8)
		{
			runaru.animation.CrossFade("chara_miko@tere",0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "そんな…面と向かって\n可愛くて綺麗だなんて…\nそんなこと普段言わないじゃないか\nもう…君の方こそ可愛いよ…";
		}
		if(val == 9)
		{
			kaicyo.animation.CrossFade("chara_kaicyo@think",0.3f);
			nametext.text = "[ffff00]カガミシマ会長";
			speaktext.text = "ふ…ふむ…\nまぁ君にそう言われて\n悪い気はしませんね…うん";
		}
		if(val == 10)
		{
			sio.animation.CrossFade("chara_miko@fight",0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "こいつ年上キラーかよ！？\nおい姐さん達！しっかりしろ！\n明らかに普通のアイツじゃないだろ";
		}
		if(val == 11)
		{
			kaicyo.animation.CrossFade("chara_miko@fight",0.3f);
			nametext.text = "[ffff00]カガミシマ会長";
			speaktext.text = "はっ…！私としたことが…\n確かにいつもの彼ではないですね…";
		}
		if(val == 12)
		{
			runaru.animation.CrossFade("chara_miko@fight",0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "攻めな感じのタロウマル君もいいけど\nやっぱりいつもの方がいいかな\n…そうだね\n私たちでなんとかしよう！";
		}
		if(val == 13)
		{
			miko.animation.CrossFade("chara_miko@fight",0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "なんかムカつく…\nくそっ倒してやるわよ！\nんで帰って本物のタロマルにも\n一発お見舞いしてあげるわ！";
		}
		if(val == 14)
		{
			nameflame.SetActive(false);
			nametext.text = string.Empty;
			// The 50 shown here is written into the text by hand and must be changed together with
			// the threshold at step 20.
			speaktext.text = "チーム参加者の合計所持キャラ数が\n力となる…魔の力を打ち破れ！\n\n　[ffff00]-クリアポイント　50Ｐ-";
		}
		if(val == 15)
		{
			BGMplay(8);
			miko.animation.CrossFade("chara_miko@kime",0.3f);
			num01.SetActive(true);
			efe01.SetActive(true);
			// The same set of GacyaFlag fields is summed twice here, again at step 19 and again at
			// step 20; changing which fields count for a character means editing every copy.
			numtext01.text = (GacyaFlag.G_01 + GacyaFlag.G_09 + GacyaFlag.G_21 + GacyaFlag.G_29 + GacyaFlag.G_41 + GacyaFlag.G_53 + GacyaFlag.G_56).ToString();
			speaktext.text = "　ミコのトータルポイント\n\n　　　　　　　　[ffff00]" + (GacyaFlag.G_01 + GacyaFlag.G_09 + GacyaFlag.G_21 + GacyaFlag.G_29 + GacyaFlag.G_41 + GacyaFlag.G_53 + GacyaFlag.G_56).ToString();
		}
		if(val == 16)
		{
				BGMplay(8);
			num02.SetActive(true);
			efe02.SetActive(true);
			numtext02.text =(GacyaFlag.G_08 + GacyaFlag.G_28 + GacyaFlag.G_36 + GacyaFlag.G_48 + GacyaFlag.G_57).ToString();
			sio.animation.CrossFade("chara_miko@china",0.3f);
			speaktext.text = "　シオのトータルポイント\n\n　　　　　　　　[ffff00]" + (GacyaFlag.G_08 + GacyaFlag.G_28 + GacyaFlag.G_36 + GacyaFlag.G_48 + GacyaFlag.G_57).ToString();
		}
		if(val == 17)
		{
				BGMplay(8);
			runaru.animation.CrossFade("chara_runaru@action01",0.3f);
			num03.SetActive(true);
			efe03.SetActive(true);
			numtext03.text =(GacyaFlag.G_03 + GacyaFlag.G_11 + GacyaFlag.G_23 + GacyaFlag.G_31 + GacyaFlag.G_43).ToString();
			speaktext.text = "　ルナールのトータルポイント\n\n　　　　　　　　[ffff00]" + (GacyaFlag.G_03 + GacyaFlag.G_11 + GacyaFlag.G_23 + GacyaFlag.G_31 + GacyaFlag.G_43).ToString();
		}
		if(val == 18)
		{
				BGMplay(8);
			num04.SetActive(true);
			efe04.SetActive(true);
			numtext04.text = (GacyaFlag.G_07 + GacyaFlag.G_15 + GacyaFlag.G_27 + GacyaFlag.G_35 + GacyaFlag.G_47).ToString();
			kaicyo.animation.CrossFade("chara_miko@cat",0.3f);
			speaktext.text = "　カガミシマのトータルポイント\n\n　　　　　　　　[ffff00]" + (GacyaFlag.G_07 + GacyaFlag.G_15 + GacyaFlag.G_27 + GacyaFlag.G_35 + GacyaFlag.G_47).ToString();
			
		}
		if(val == 19)
		{
			// Adds the four per-character groups from steps 15–18 together: for example totals of
			// 20, 15, 10 and 8 make 53.
			speaktext.text = "　全員のトータルポイント\n\n　　　　　　　　[ffff00]" + (GacyaFlag.G_01 + GacyaFlag.G_09 + GacyaFlag.G_21 + GacyaFlag.G_29 + GacyaFlag.G_41 + GacyaFlag.G_53 + GacyaFlag.G_56 + GacyaFlag.G_08 + GacyaFlag.G_28 + GacyaFlag.G_36 + GacyaFlag.G_48 + GacyaFlag.G_57 + GacyaFlag.G_03 + GacyaFlag.G_11 + GacyaFlag.G_23 + GacyaFlag.G_31 + GacyaFlag.G_43 + GacyaFlag.G_07 + GacyaFlag.G_15 + GacyaFlag.G_27 + GacyaFlag.G_35 + GacyaFlag.G_47).ToString();
		}
		if(val == 20)
		{
			// With the example total 53 ≥ 50, val becomes 31 and the success block runs in this
			// same call. A total of 49 gives 21 and the failure text instead. Either way the next
			// tap continues from 22 or 32.
			if(GacyaFlag.G_01 + GacyaFlag.G_09 + GacyaFlag.G_21 + GacyaFlag.G_29 + GacyaFlag.G_41 + GacyaFlag.G_53 + GacyaFlag.G_56
				+ GacyaFlag.G_08 + GacyaFlag.G_28 + GacyaFlag.G_36 + GacyaFlag.G_48 + GacyaFlag.G_57
				+ GacyaFlag.G_03 + GacyaFlag.G_11 + GacyaFlag.G_23 + GacyaFlag.G_31 + GacyaFlag.G_43
				+ GacyaFlag.G_07 + GacyaFlag.G_15 + GacyaFlag.G_27 + GacyaFlag.G_35 + GacyaFlag.G_47
				>= 50)val = 31;
			else val = 21;
		}
		//--------------------------↑50Pクリア
		
		if(val == 21)
		{
			// Hides the four number displays turned on at steps 15–18.
			num01.SetActive(false);
			num02.SetActive(false);
			num03.SetActive(false);
			num04.SetActive(false);
			miko.animation.CrossFade("chara_taromaru@action01",0.3f);
			runaru.animation.CrossFade("chara_taromaru@action01",0.3f);
			sio.animation.CrossFade("chara_taromaru@action01",0.3f);
			kaicyo.animation.CrossFade("chara_taromaru@action01",0.3f);
			speaktext.text = "\n[ffff00]　　　クリアポイント不足…\n　　　　　　　撃破失敗！！";
		}
		
		if(val == 22)
		{
			nameflame.SetActive(true);
			devil.animation.CrossFade("chara_miko@action01",0.3f);
			nametext.text = "[ffff00]タロウマル？";
			speaktext.text = "ふふーん！効かないよー！\nえーい倒れちゃえー！！";
		}
		if(val == 23)
		{
			speak.SetActive(false);
			devil.animation.CrossFade("chara_devil@attack",0.3f);
			// The 0.8 s pause gives the attack animation time to play before the explosion object
			// appears; with the 1.0 s pause below, step 23 takes 1.8 s before step 24 runs in the
			// same call.
			yield return new WaitForSeconds(0.8f);
			BOMB.SetActive(true);
			BGMplay(7);
			miko.animation.CrossFade("chara_miko@down02",0.3f);
			runaru.animation.CrossFade("chara_miko@down02",0.3f);
			kaicyo.animation.CrossFade("chara_miko@down02",0.3f);
			sio.animation.CrossFade("chara_miko@down02",0.3f);
			yield return new WaitForSeconds(1.0f);
			// Jumps straight to step 24 so the defeated line appears without another tap.
			val = 24;
		}
		if(val == 24)
		{
			speak.SetActive(true);
			devil.animation.CrossFade("chara_miko@down01",0.3f);
			nametext.text = "[ffff00]タロウマル？";
			speaktext.text = "くっそ…う\n僕は…僕は…\nでもやっぱり…うう…";
		}
		
		if(val == 25)
		{
			speak.SetActive(false);
			// Fades the screen, shows the game-end object after 0.8 s, then loads the story scene
			// 2.5 s later, 3.3 s in all.
			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.8f);
			gameend.SetActive(true);
			BGMplay(9);
			yield return new WaitForSeconds(2.5f);
			// Ends the failure branch; the success branch starts at 31, so steps 26–30 are never
			// reached from step 25.
			Application.LoadLevel("Gacya_story");
		}

	
		//敵撃破ルート
		if(val == 31)
		{
			// Reached in the same call as step 20 when the total meets the threshold.
			BGM2play(2);
			num01.SetActive(false);
			num02.SetActive(false);
			num03.SetActive(false);
			num04.SetActive(false);
			speaktext.text = "\n[ffff00]　　　クリアポイント達成！\n　　　　　　　撃破成功！！";
		}
		if(val == 32)
		{
			speak.SetActive(false);
			// Plays the tween forward, waits 0.4 s, then plays it in reverse and hides the object,
			// giving a short flash before the dialogue comes back.
			fadein2.SetActive(true);
			ef3 = fadein2.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef3.Play(true);
			yield return new WaitForSeconds(0.4f);
			ef3.Play(false);
			fadein2.SetActive(false);
			speak.SetActive(true);
			nameflame.SetActive(true);
			iTween.MoveTo(devil,new Vector3(0.15f,-1,1),2);
			devil.animation.CrossFade("chara_miko@down01",0.3f);
			nametext.text = "[ffff00]タロウマル？";
			speaktext.text = "うう…やっぱりかなわないなぁ…\nえっちなのはいけないと\n思ってるけど…思ってるけど\nたまに言葉で勘違いしちゃうんだ";
		}
		if(val == 33)
		{
			nametext.text = "[ffff00]タロウマル？";
			speaktext.text = "でも今はもう…\n僕は…君のことが…";
		}
		if(val == 34)
		{
			speak.SetActive(false);
			devil.animation.CrossFade("chara_miko@down02",0.3f);
			// The devil and the smoke are moved together over 2 seconds; the 0.5 s and 2.0 s waits
			// below keep the team's reaction inside that motion.
			iTween.MoveTo(devil,new Vector3(0.15f,-1.8f,2.8f),2);
			iTween.MoveTo(smoke,new Vector3(0.15f,-3,2.8f),2);
			yield return new WaitForSeconds(0.5f);
			BGMplay(7);
			runaru.animation.CrossFade("chara_taromaru@action01",0.3f);
			miko.animation.CrossFade("chara_taromaru@action01",0.3f);
			sio.animation.CrossFade("chara_taromaru@action01",0.3f);
			kaicyo.animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(2.0f);
			// Moves on to step 35 in the same call, which brings the dialogue box back and hides
			// the smoke.
			val = 35;
		}
		if(val == 35)
		{
			speak.SetActive(true);
			BGM2play(1);
			smoke.SetActive(false);
			miko.animation.CrossFade("chara_miko@idel",0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "なんなのよアイツ…\nバカなんだから…";
		}
		if(val == 36)
		{
			runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);
			sio.animation.CrossFade("chara_neo@speak",0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "今のが異変なのは間違いだろうけど\nあながちアイツの内面だったりして\n…いや嘘だよ…アイツが善人なのは\n私にだって分かるし";
		}
		if(val == 37)
		{
			runaru.animation.CrossFade("chara_runaru@speak",0.3f);
			sio.animation.CrossFade("chara_neo@idel",0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "ふふ…まだまだ子供だね\n男の子は誰しもああいう感情を\n持ってたりするものだよ";
		}
		if(val == 38)
		{
			kaicyo.animation.CrossFade("chara_kaicyo@speak",0.3f);
			runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			nametext.text = "[ffff00]カガミシマ会長";
			speaktext.text = "破廉恥な…！\nおやめなさい…あの子は\n純粋無垢な子なのですから";			
		}
		if(val == 39)
		{
			sio.animation.CrossFade("chara_neo@speak",0.3f);
			kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "ま！ともかくよ！\nこれで私たちが倒せるヤツは\n倒したんだしよ…帰ろうぜ？";
		}
		if(val == 40)
		{
			sio.animation.CrossFade("chara_neo@idel",0.3f);
			runaru.animation.CrossFade("chara_kaicyo@think",0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "それにしても最後に\n意味深なことを言ってたよね\n…うーん";
		}
		if(val == 41)
		{
			miko.animation.CrossFade("chara_miko@action01",0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "どうでもいいわよ…帰るわよ\n早く本物のアイツに会わなきゃ\nもちろん一発おみまいするためにね";
		}
		if(val == 42)
		{
			nametext.text = string.Empty;
			nameflame.SetActive(false);
			// Starts the same fade used on the failure path, but the narration keeps going for
			// three more taps before the clear screen.
			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			fadein.SetActive(true);
			speaktext.text = "タロウマルの中にあった色欲の心を\n映しだした存在を倒した…。\n街はいつもの姿を取り戻すのだろう…";
		}
		if(val == 43)
		{
			speaktext.text = "だが今回の異変の元凶…\n今のタロウマルの姿をしたものが\nいったい何から生み出されたのかは\n謎のままである…";
		}
		if(val == 44)
		{
			speaktext.text = "しかし自分の本当の心に気づけるなら\nいかなる異変がこようとも\nまた解決できることであろう。";
		}
		if(val == 45)
		{
			speak.SetActive(false);
			gameclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(3.0f);
			// Loads the story scene 3 seconds after the clear screen and its clip start.
			Application.LoadLevel("Gacya_story");
		}
	}
	
	
	/// <summary>
	/// Toggles the shared sound flag. Only 0 counts as on; any other value takes the else branch
	/// and resets to 0, which means on. It acts on BGMONOFF and BGMBASE, while Start works through
	/// audioSource2 and BGMBOX.
	/// </summary>
	public void SoundONOFF(){
		if(StageSaveFlag.soundONOFF == 0)
		{
			StageSaveFlag.soundONOFF = 1;
            BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "icon_sound-";
		print("off");
		}
		else{
			// The base object is turned back on before the source plays.
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
	        BGMONOFF.mute = false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "icon_sound";
		print("on");
		}
	}
	
	/// <summary>
	/// Shows the confirmation object and stores the current money in PlayerPrefs before Select_OK
	/// or Select_NO is chosen.
	/// </summary>
	public void Shutdown(){
		lastmessage.SetActive(true);
		// Writes the value under this fixed key as an int; a loader must use the same key string
		// to read it back.
		PlayerPrefs.SetInt("「金」", GacyaFlag.money);
		BGMplay(0);
	}
	/// <summary>
	/// Leaves for the story scene without touching val; the saving here happens in Shutdown.
	/// </summary>
	public void Select_OK(){
		Application.LoadLevel("Gacya_story");
	}
	/// <summary>
	/// Plays clip 1 and closes the confirmation, leaving the story step unchanged.
	/// </summary>
	public void Select_NO(){
		BGMplay(1);
		lastmessage.SetActive(false);
	}

	

	/// <summary>
	/// Swaps the clip on audioSource and restarts it, so a clip that is still playing is cut off by
	/// the new one; the index must be within the BGM array.
	/// </summary>
	public void BGMplay(int BGMno){
		audioSource.clip = BGM[BGMno];
      	audioSource.Play();
	}
	/// <summary>
	/// Same pattern for audioSource2, which Start mutes or unmutes from the sound flag.
	/// </summary>
	public void BGM2play(int BGMno){
		audioSource2.clip = BGM2[BGMno];
      	audioSource2.Play();
	}
	
	
	/////変数初期化
	public void Main()
	{
		// Puts the story back at step 0, where the next speaknext call shows step 1.
		val = 0;
	}
}
