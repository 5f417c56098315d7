/*
 * A Unity story scene plays a tap-advanced dialogue that branches on how many characters the team
 * owns. Start sets the second audio source from the global sound flag and shows the opening
 * narration, and Update keeps the sound icon and money label in step with shared static state
 * every frame. Each call to the speaknext coroutine first increments val and then checks every
 * step block in ascending order. A block that reassigns val can therefore fall through into a
 * later block within the same call. Both endings wait and then load the "Gacya_story" scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable()]
public class Gacya_story_10 : MonoBehaviour {

	/// <summary>
	/// BGMplay indexes this array directly and plays it through audioSource. The script asks for
	/// indices 0, 1, 6, 7, 8 and 9, so the array as set in the Inspector must hold every one of
	/// them or the call throws.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;

	/// <summary>
	/// BGM2play indexes this array and plays it through audioSource2. Index 0 plays when the foe
	/// appears, 2 on a win and 1 in the epilogue.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;

	public GameObject BGMBOX;
	public GameObject lastmessage;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;

	public GameObject ENDicon_on;
	public GameObject ENDicon_off;

	public UILabel Moneytext;

	//会話用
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

	public GameObject miwa;
	public GameObject kaicyo;
	public GameObject runaru;
	public GameObject sio;
	public GameObject devil;
	public GameObject smoke;

	/// <summary>
	/// Dialogue step counter. speaknext increments it before matching, so the first call after 0
	/// shows step 1. Values 26 to 30 are skipped because step 20 jumps to either 21 or 31.
	/// </summary>
	public int val = 0;

	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;

	public GameObject itempic;
	public GameObject charapic;

	/// <summary>
	/// gameclear is the win screen shown at step 45, and gameend is the loss screen shown at step
	/// 25.
	/// </summary>
	public GameObject gameclear;
	public GameObject gameend;

	/// <summary>
	/// fadein darkens the screen on the loss ending and at step 42. fadein2 gives a short flash at
	/// step 32.
	/// </summary>
	public GameObject fadein;
	public TweenAlpha ef2;
	public GameObject fadein2;
	public TweenAlpha ef3;

	/******************************
	初期
	******************************/
	
	public void Start () {
		// soundONOFF 0 means sound on and 1 means off. Any other value leaves audioSource2 and
		// BGMBOX as they were set up in the scene.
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
		//BGM再生
		BGMplay(0);
		//会話
		speak.SetActive(true);
		speaktext.text = "学校裏の小高い丘…そこからは\n異質な町の様子が見て取れた…\n黄昏の町に重い空気が漂っている。";
	}



	/******************************
	更新
	******************************/
	public void Update () {
		//BGMアイコンを更新
		if(StageSaveFlag.soundONOFF == 0) BGMicon_onoff.spriteName = "icon_sound";
		// Update reapplies the icon every frame, so the icon follows the flag even when other code
		// changes it.
		if(StageSaveFlag.soundONOFF == 1) BGMicon_onoff.spriteName = "icon_sound-";

		// The money label is refreshed every frame from the shared GacyaFlag.money value.
		Moneytext.text = GacyaFlag.money.ToString();
	}


	/******************************
	会話
	******************************/
	public IEnumerator speaknext () {

		// A touch with two or more fingers exits before val is incremented, so a multi-finger tap
		// does not advance the story.
		if (Input.touchCount > 1) {
			yield break;
		}

		val+=1;
		// This prints one more than the step now being shown.
		print(val + 1);
		// Every advance restarts clip 0 on audioSource. Steps that call BGMplay again further down
		// replace it within the same call.
		BGMplay(0);

	//会話１（ナレ）
	if(val == 1)//HIT
	{
		nameflame.SetActive(true);
		miwa.animation.CrossFade("chara_miwa@speak",0.3f);
		nametext.text = "[ffff00]ミワさん";
		speaktext.text = "綺麗なはずの黄昏の景色ですが\nな…なんでしょう不気味な空気で\n倒れてしまいそうです…";
	}
	//会話２（ナレ）
	if(val == 2)//HIT
	{
		miwa.animation.CrossFade("chara_miwa@idel",0.3f);
		runaru.animation.CrossFade("chara_runaru@speak",0.3f);
		nametext.text = "[ffff00]ルナール先輩";
		speaktext.text = "異世界…な感じがする…\nなんだかドキドキしちゃうよ…\nでもここに現れる何かを\n迎え撃たなきゃダメなんだよね";
	}
	//会話３（ナレ）
	if(val == 3)//HIT
	{
		kaicyo.animation.CrossFade("chara_kaicyo@speak",0.3f);
		runaru.animation.CrossFade("chara_runaru@idel",0.3f);
		nametext.text = "[ffff00]カガミシマ会長";
		speaktext.text = "私がわざわざこの姿で来たのです\n何もないでは済ませませんよ？\nしかし魔を祓うのには適した\nチームですね…良いことです";
	}
	//会話４（ナレ）
	if(val == 4)//HIT
	{
		smoke.SetActive(true);
		kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);
		sio.animation.CrossFade("chara_neo@speak",0.3f);
		nametext.text = "[ffff00]シオ";
		speaktext.text = "アンタちょっと場違いな気もするけど\n…って何だ？何か変な気配が\nお…おい！何か来るぜ…！！";
	}
	//会話５（ナレ）
	if(val == 5)//HIT
	{
		//魔を出現させる
		BGM2play(0);
		// Step 5 sets val to 6, so the step 6 block below runs in this same call. The foe's
		// entrance then starts together with the BGM2 clip, and the next tap goes to step 7.
		val = 6;
	}
	//会話６（ナレ）
	if(val == 6)//HIT
	{
		//現れるチャラ男
		iTween.MoveTo(devil,new Vector3(0.15f,-0.8f,0.73f),2);

		kaicyo.animation.CrossFade("chara_taromaru@action01",0.3f);
		runaru.animation.CrossFade("chara_taromaru@action01",0.3f);
		sio.animation.CrossFade("chara_taro@guard",0.3f);
		miwa.animation.CrossFade("chara_taro@guard",0.3f);

		nametext.text = "[ffff00]ミナミ？";
		speaktext.text = "退屈っすーーーー！\nつまんないっす！楽しいこと…\n面白いこともっともっと欲しいっす！\nもっともっともっと！";
	}
	//会話７（ナレ）
	if(val == 7)//HIT
	{
		miwa.animation.CrossFade("chara_taromaru@action01",0.3f);
		nametext.text = "[ffff00]ミワさん";
		speaktext.text = "ほぎゃ！\nミナミさんじゃないですかッ！\nほひっ…どうしたんです…ず…ずるい\n私もオカルト的体験させてください！";
	}
	//会話８（ナレ）
	if(val == 8)//HIT
	{
		runaru.animation.CrossFade("chara_homare@action01",0.3f);
		nametext.text = "[ffff00]ルナール先輩";
		speaktext.text = "こんなデカいミナミちゃんがいるか！\nおそらくはこれが倒すべき相手…";
	}
	//会話９（ナレ）
	if(val == 9)//HIT
	{
		miwa.animation.CrossFade("chara_miwa@action01",0.3f);
		nametext.text = "[ffff00]ミワさん";
		speaktext.text = "そ…そういわれれば確かに\nいつものミナミさんとはサイズも\nキャラも違いますね\nど…どうしたら…？";
	
	}
	//会話１０（ナレ）
	if(val == 10)//HIT
	{
		sio.animation.CrossFade("chara_miko@fight",0.3f);
		nametext.text = "[ffff00]シオ";
		speaktext.text = "とにかくだ…\nやらなきゃやられちゃうぜ\nとりま気合でも入れてみるか？\nはぁぁぁぁぁぁ…！！";
	}
	//会話１１（ナレ）
	if(val == 11)//HIT
	{
		kaicyo.animation.CrossFade("chara_miko@fight",0.3f);
		nametext.text = "[ffff00]カガミシマ会長";
		speaktext.text = "根性論やオカルトは嫌いですが…\n非現実には非現実な力に頼らざるを\n得ないのかもしれませんね…！";
	}
	//会話１２（ナレ）
	if(val == 12)//HIT
	{
		runaru.animation.CrossFade("chara_miko@fight",0.3f);
		nametext.text = "[ffff00]ルナール先輩";
		speaktext.text = "\u3000………\n（ああ…なんだか私\n\u3000今ゲームの世界にいるみたい…！）";
	}
	//会話１３（ナレ）
	if(val == 13)//HIT
	{
		miwa.animation.CrossFade("chara_miko@fight",0.3f);
		nametext.text = "[ffff00]ミワさん";
		speaktext.text = "ふふふふふ…ミナミさん！\n私の数少ない理解者にして同志…\nくひっ…必ず助けて差し上げます！";
	}
	//会話１４（ナレ）
	if(val == 14)//HIT
	{
		nameflame.SetActive(false);
		nametext.text = "";
		speaktext.text = "チーム参加者の合計所持キャラ数が\n力となる…魔の力を打ち破れ！\n\n\u3000[ffff00]-クリアポイント\u300050Ｐ-";
	}
	//会話１５（ナレ）
	if(val == 15)//HIT
	{
		BGMplay(8);
		
		runaru.animation.CrossFade("chara_miko@god",0.3f);
		num01.SetActive(true);
		efe01.SetActive(true);
		// Each character's score is the sum of five GacyaFlag counters. Steps 16, 17 and 18 use
		// different groups, and the same sum is repeated in the speech text.
		numtext01.text = (GacyaFlag.G_03 + GacyaFlag.G_11 + GacyaFlag.G_23 + GacyaFlag.G_31 + GacyaFlag.G_43).ToString();

		speaktext.text = "\u3000ルナールのトータルポイント\n\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000[ffff00]" + (GacyaFlag.G_03 + GacyaFlag.G_11 + GacyaFlag.G_23 + GacyaFlag.G_31 + GacyaFlag.G_43).ToString();
	}
	//会話１６（ナレ）
	if(val == 16)//HIT
	{
		BGMplay(8);
		
		num02.SetActive(true);
		efe02.SetActive(true);
		numtext02.text = (GacyaFlag.G_07 + GacyaFlag.G_15 + GacyaFlag.G_27 + GacyaFlag.G_35 + GacyaFlag.G_47).ToString();

		kaicyo.animation.CrossFade("chara_taro@jump",0.3f);
		speaktext.text = "\u3000カガミシマのトータルポイント\n\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000[ffff00]" + (GacyaFlag.G_07 + GacyaFlag.G_15 + GacyaFlag.G_27 + GacyaFlag.G_35 + GacyaFlag.G_47).ToString();
	}
	//会話１７（ナレ）
	if(val == 17)//HIT
	{
		BGMplay(8);
		
		miwa.animation.CrossFade("chara_miko@god",0.3f);
		num03.SetActive(true);
		efe03.SetActive(true);
		numtext03.text = (GacyaFlag.G_05 + GacyaFlag.G_13 + GacyaFlag.G_25 + GacyaFlag.G_33 + GacyaFlag.G_45).ToString();
		

		speaktext.text = "\u3000ミワのトータルポイント\n\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000[ffff00]" + (GacyaFlag.G_05 + GacyaFlag.G_13 + GacyaFlag.G_25 + GacyaFlag.G_33 + GacyaFlag.G_45).ToString();
	}
	//会話１８（ナレ）
	if(val == 18)//HIT
	{
		BGMplay(8);
		
		num04.SetActive(true);
		efe04.SetActive(true);
		numtext04.text = (GacyaFlag.G_08 + GacyaFlag.G_28 + GacyaFlag.G_36 + GacyaFlag.G_48 + GacyaFlag.G_57).ToString();

		sio.animation.CrossFade("chara_neo@action01",0.3f);
		speaktext.text = "\u3000シオのトータルポイント\n\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000[ffff00]" + (GacyaFlag.G_08 + GacyaFlag.G_28 + GacyaFlag.G_36 + GacyaFlag.G_48 + GacyaFlag.G_57).ToString();
	}
	//会話１９（ナレ）
	if(val == 19)//HIT
	{
		// This sums the same four groups of five counters shown in steps 15 to 18, twenty counters
		// in all.
		speaktext.text = "\u3000全員のトータルポイント\n\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000[ffff00]" + (GacyaFlag.G_03 + GacyaFlag.G_11 + GacyaFlag.G_23 + GacyaFlag.G_31 + GacyaFlag.G_43 + GacyaFlag.G_07 + GacyaFlag.G_15 + GacyaFlag.G_27 + GacyaFlag.G_35 + GacyaFlag.G_47 +GacyaFlag.G_05 + GacyaFlag.G_13 + GacyaFlag.G_25 + GacyaFlag.G_33 + GacyaFlag.G_45 + GacyaFlag.G_08 + GacyaFlag.G_28 + GacyaFlag.G_36 + GacyaFlag.G_48 + GacyaFlag.G_57).ToString();
	}
	//会話２０（ナレ）
	if(val == 20)//HIT
	{
		//指定ポイントに達したか
		if(GacyaFlag.G_03 + GacyaFlag.G_11 + GacyaFlag.G_23 + GacyaFlag.G_31 + GacyaFlag.G_43 + GacyaFlag.G_07 + GacyaFlag.G_15 + GacyaFlag.G_27 + GacyaFlag.G_35 + GacyaFlag.G_47 + GacyaFlag.G_05 + GacyaFlag.G_13 + GacyaFlag.G_25 + GacyaFlag.G_33 + GacyaFlag.G_45 + GacyaFlag.G_08 + GacyaFlag.G_28 + GacyaFlag.G_36 + GacyaFlag.G_48 + GacyaFlag.G_57 >= 50)
		{
			// The 50 threshold matches the clear points announced at step 14. For example, group
			// sums of 12, 15, 10 and 14 total 51, which sets val to 31 and runs the win text in
			// this call. A total of 49 sets val to 21, and the loss block runs instead.
			val = 31;
		}
		else
		{
			val = 21;
		}
	}
	//会話２１（ナレ）
	if(val == 21)//HIT
	{
		// The loss path hides all four score displays before showing the failure text.
		num01.SetActive(false);
		num02.SetActive(false);
		num03.SetActive(false);
		num04.SetActive(false);

		kaicyo.animation.CrossFade("chara_taromaru@action01",0.3f);
		sio.animation.CrossFade("chara_taromaru@action01",0.3f);
		runaru.animation.CrossFade("chara_taromaru@action01",0.3f);
		miwa.animation.CrossFade("chara_taromaru@action01",0.3f);
		speaktext.text = "\n[ffff00]\u3000\u3000\u3000クリアポイント不足…\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000撃破失敗！！";
	}
	//会話２２（ナレ）
	if(val == 22)//HIT
	{
		nameflame.SetActive(true);
		devil.animation.CrossFade("chara_miko@action01",0.3f);
		nametext.text = "[ffff00]ミナミ？";
		speaktext.text = "つまんないっす…\nこうなることは見えてたっす…\n退屈っす！退屈っす！\nもっと楽しませてほしいっす！";
	}
	//会話２３（ナレ）
	if(val == 23)//HIT
	{
		speak.SetActive (false);
		devil.animation.CrossFade("chara_devil@attack",0.3f);
		// The coroutine pauses here with val still at 23. If speaknext is started again during
		// this wait, that call increments val from 23 and runs its own blocks.
		yield return new WaitForSeconds(0.8f);
		BOMB.SetActive(true);
		BGMplay(7);
		kaicyo.animation.CrossFade("chara_miko@down02",0.3f);
		sio.animation.CrossFade("chara_miko@down02",0.3f);
		runaru.animation.CrossFade("chara_miko@down02",0.3f);
		miwa.animation.CrossFade("chara_miko@down02",0.3f);

		yield return new WaitForSeconds(1.0f);
		// Setting val to 24 makes the step 24 block run right after the attack within this same
		// coroutine, without another tap.
		val = 24;
	}
	//会話２４（ナレ）
	if(val == 24)//HIT
	{
		speak.SetActive(true);
		devil.animation.CrossFade("chara_miko@yareyare",0.3f);
		nametext.text = "[ffff00]ミナミ？";
		speaktext.text = "はぁ～～～～…\nもっと何か楽しいものを\n見せて欲しい限りっすよ…";
	}
	//会話２５（ナレ）
	if(val == 25)//HIT
	{
		//暗転２
		speak.SetActive(false);
		// The TweenAlpha component is looked up again each time and kept in ef2. Play(true) runs
		// the fade forward.
		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);

		yield return new WaitForSeconds(0.8f);
		//ゲームクリア画像
		gameend.SetActive(true);
		BGMplay(9);

		yield return new WaitForSeconds(2.5f);
		// The loss ending returns to the story scene about 3.3 seconds after the tap, 0.8 plus 2.5
		// seconds.
		Application.LoadLevel("Gacya_story");
	}
	//会話３１（ナレ）
	if(val == 31)//HIT
	{
		//撃破成功BGMに入れ替え
		BGM2play(2);

		// The win path hides the four score displays just as the loss path does, then announces
		// success.
		num01.SetActive(false);
		num02.SetActive(false);
		num03.SetActive(false);
		num04.SetActive(false);
		speaktext.text = "\n[ffff00]\u3000\u3000\u3000クリアポイント達成！\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000撃破成功！！";
	}
	//会話３２（ナレ）
	if(val == 32)//HIT
	{
		speak.SetActive(false);

		//暗転２
		fadein2.SetActive(true);
		// The flash plays the tween forward for 0.4 seconds, then plays it in reverse and
		// deactivates the object before the dialogue panel returns.
		ef3 = (TweenAlpha)fadein2.GetComponent(typeof(TweenAlpha));
		ef3.Play(true);

		yield return new WaitForSeconds(0.4f);
		ef3.Play(false);
		fadein2.SetActive(false);

		speak.SetActive(true);
		nameflame.SetActive(true);
		//消えていくミナミ？
		iTween.MoveTo(devil,new Vector3(0.15f,-1,1),2);
		devil.animation.CrossFade("chara_minami@panic",0.3f);
		nametext.text = "[ffff00]ミナミ？";
		speaktext.text = "うひょー！\nまさか異変を倒しちゃうなんて…！\nすごいっす！流石っす！";
	}
	//会話３３（ナレ）
	if(val == 33)//HIT
	{
		nametext.text = "[ffff00]ミナミ？";
		speaktext.text = "ミコちゃんを中心に面白い人が\n多くて退屈しなさそうっすよ\nああ…満たされていくっす\n…これからもよろしくっすぅ～";
	}
	//会話３４（ナレ）
	if(val == 34)//HIT
	{
		speak.SetActive(false);
		devil.animation.CrossFade("chara_miko@down02",0.3f);

		// The devil and the smoke both move off over 2 seconds, started together so they leave as
		// one.
		iTween.MoveTo(devil,new Vector3(0.15f,-1.8f,2.8f),2);
		iTween.MoveTo(smoke,new Vector3(0.15f,-3,2.8f),2);

		yield return new WaitForSeconds(0.5f);
		BGMplay(7);
		kaicyo.animation.CrossFade("chara_taromaru@action01",0.3f);
		sio.animation.CrossFade("chara_taromaru@action01",0.3f);
		runaru.animation.CrossFade("chara_taromaru@action01",0.3f);
		miwa.animation.CrossFade("chara_taromaru@action01",0.3f);
		yield return new WaitForSeconds(2.0f);
		// Setting val to 35 starts the epilogue straight after the defeat animation, without
		// another tap.
		val = 35;
	}
	//会話３５（エピローグ）
	if(val == 35)//HIT
	{
		speak.SetActive(true);
		BGM2play(1);
		smoke.SetActive(false);
		miwa.animation.CrossFade("chara_miwa@idel",0.3f);
		nametext.text = "[ffff00]ミワさん";
		speaktext.text = "ミナミさん…\nおそらく今のはミナミさんの\n心の声そのものなのでしょう…";
	}
	//会話３６（エピローグ）
	if(val == 36)//HIT
	{
		kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);
		sio.animation.CrossFade("chara_neo@idel",0.3f);
		runaru.animation.CrossFade("chara_runaru@speak",0.3f);
		nametext.text = "[ffff00]ルナール先輩";
		speaktext.text = "予知能力を持っている\nミナミちゃんにはミナミちゃんなりの\n悩みがあったのかもね…";
	}
	//会話３７（エピローグ）
	if(val == 37)//HIT
	{
		runaru.animation.CrossFade("chara_runaru@idel",0.3f);
		kaicyo.animation.CrossFade("chara_kaicyo@speak",0.3f);
		nametext.text = "[ffff00]カガミシマ会長";
		speaktext.text = "まったく…\nあなたたちオカルト研究会の\n処分も考えておかなくては…";
	}
	//会話３８（エピローグ）
	if(val == 38)//HIT
	{
		kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);
		sio.animation.CrossFade("chara_neo@speak",0.3f);
		nametext.text = "[ffff00]シオ";
		speaktext.text = "まぁまぁ姐さん\n一件落着なんだからよ\nあんま厳しいことは言いっこなしだぜ";
	}
	//会話３９（エピローグ）
	if(val == 39)//HIT
	{
		miwa.animation.CrossFade("chara_miwa@speak",0.3f);
		sio.animation.CrossFade("chara_neo@idel",0.3f);
		nametext.text = "[ffff00]ミワさん";
		speaktext.text = "しかし…ミコさんですか\n確かに彼女は興味深いです…\nやはり私ではミナミさんのご期待に\n応えられないのでしょうか…ふふふ…";
	}
	//会話４０（エピローグ）
	if(val == 40)//HIT
	{
		miwa.animation.CrossFade("chara_miwa@idel",0.3f);
		runaru.animation.CrossFade("chara_runaru@speak",0.3f);
		nametext.text = "[ffff00]ルナール先輩";
		speaktext.text = "そんなことも無いんじゃないかな\nほら…じゃなければ\n掛け持ちしないでオカ研一筋\nその上ミワさんと一緒に旅しないよ";
	}
	//会話４１（エピローグ）
	if(val == 41)//HIT
	{
		miwa.animation.CrossFade("chara_miwa@action01",0.3f);
		nametext.text = "[ffff00]ミワさん";
		speaktext.text = "…それ地味にディスってません？";
	}
	//会話４２（ナレ）
	if(val == 42)//HIT
	{
		nametext.text = "";
		nameflame.SetActive(false);
		//暗転３
		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		// This fade is not reversed at the following steps, so narration steps 43 and 44 appear
		// over the darkened screen.
		ef2.Play(true);
		fadein.SetActive(true);

		speaktext.text = "ミナミの中にあった強欲の心を\n映しだした存在を倒した…。\n街はいつもの姿を取り戻すのだろう…";
	}
	//会話４３（ナレ）
	if(val == 43)
	{
		speaktext.text = "だが今回の異変の元凶…\n今のミナミの姿をしたものが\nいったい何から生み出されたのかは\n謎のままである…";
	}
	//会話４４（ナレ）
	if(val == 44)
	{
		speaktext.text = "しかし常に新発見を続ける彼女達なら\nいかなる異変がこようとも\nまた解決できることであろう。";
	}
	//会話４５（エピローグ）
	if(val == 45)//HIT
	{
		speak.SetActive(false);
		//ゲームクリア画面
		gameclear.SetActive(true);
		// The win ending plays clip 6, shows the clear screen for 3 seconds, then reloads the
		// story scene.
		BGMplay(6);
		//3秒待機
		yield return new WaitForSeconds (3);
		Application.LoadLevel("Gacya_story");
	}

	}//10回目

	/// <summary>
	/// This toggles the shared sound flag. A value of 0 becomes 1 and mutes and stops BGMONOFF,
	/// while any other value becomes 0 and resumes it. It acts on BGMONOFF and BGMBASE, whereas
	/// Start acts on audioSource2 and BGMBOX.
	/// </summary>
	public void SoundONOFF(){
		if(StageSaveFlag.soundONOFF == 0){
			StageSaveFlag.soundONOFF = 1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "icon_sound-";
			
			print("off");
		}else{
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "icon_sound";
			
			print("on");
		}
	}

	/******************************
	ゲームから戻る
	******************************/
	public void Shutdown () {
		lastmessage.SetActive(true);
		// Money is written to PlayerPrefs as soon as the quit prompt opens, before the player
		// confirms or cancels.
		PlayerPrefs.SetInt("「金」",GacyaFlag.money);

		BGMplay(0);
	}
	/// <summary>
	/// Confirming quit loads the story scene. Money has already been saved by Shutdown.
	/// </summary>
	public void Select_OK () {
		Application.LoadLevel("Gacya_story");
	}
	/// <summary>
	/// Cancelling hides the prompt and plays clip 1 on audioSource.
	/// </summary>
	public void Select_NO () {
		BGMplay(1);
		lastmessage.SetActive(false);
	}

	/// <summary>
	/// Assigning a new clip and calling Play restarts audioSource, so a new call cuts off whatever
	/// clip was still playing.
	/// </summary>
	public void BGMplay(int BGMno){
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	/// <summary>
	/// This works the same way as BGMplay but on the second source, so it replaces the music
	/// without touching the effect clips.
	/// </summary>
	public void BGM2play(int BGMno){
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}

	public void Main() {
		// Resetting val to 0 makes the next speaknext call start again at step 1.
		val = 0;//トライン数を初期化
	}

}
