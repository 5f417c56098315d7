/*
 * Runs a scripted dialogue scene as a step machine. Each call to the speaknext coroutine adds one
 * to the shared counter val and runs the branch whose number matches, setting the name and speech
 * labels, character animations, iTween moves, effect objects and audio. Some steps reassign val,
 * so the next branch in source order also runs in the same call. Step 20 compares a sum of
 * GacyaFlag counters with 40 and sends play down a failure run (21–25) or a success run (31–45);
 * each run ends by loading the Gacya_story scene. Start and Update keep the audio and labels in
 * step with the static StageSaveFlag.soundONOFF and GacyaFlag.money, while BGMplay and BGM2play
 * are the shared helpers that swap and start clips on the two sources.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Gacya_story_09 : MonoBehaviour {
	
	/// <summary>
	/// Clips that BGMplay puts on audioSource. Script steps ask for indexes 0, 1 and 6 to 9, so the
	/// array assigned in the inspector must be at least that long, or BGMplay throws
	/// IndexOutOfRangeException.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Clips that BGM2play puts on audioSource2. Indexes 0, 1 and 2 are used.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public GameObject lastmessage;
	public UISprite BGMicon_onoff;
	/// <summary>
	/// The source that the SoundONOFF toggle mutes or resumes. It is separate from audioSource2,
	/// which only Start mutes or plays.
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
	public GameObject num02; // サギヤマ
	public GameObject num03; // ミコ
	public GameObject num04; // ほまれ
	public UILabel numtext01;
	public UILabel numtext02;
	public UILabel numtext03;
	public UILabel numtext04;
	public GameObject efe01;
	public GameObject efe02;
	public GameObject efe03;
	public GameObject efe04;
	
	public GameObject homare;
	public GameObject miko;
	public GameObject taromaru;
	public GameObject bucyo;
	public GameObject devil;
	public GameObject smoke;
	
	/// <summary>
	/// Current script step. speaknext adds one before matching, so the first call after Start shows
	/// step 1. Main sets it back to 0.
	/// </summary>
	public int val;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject gameclear;
	public GameObject gameend;
	
	public GameObject fadein;
	public TweenAlpha ef2;
	public GameObject fadein2;
	public TweenAlpha ef3;
	
	/// <summary>
	/// Sets up the opening line. Only values 0 and 1 of soundONOFF are handled; any other value
	/// leaves BGMBOX and audioSource2 as they are in the scene.
	/// </summary>
	public void Start () {
	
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
		
		// Plays clip 0 on audioSource, the same clip speaknext plays at the start of every step.
		BGMplay(0);
		
		speak.SetActive(true);
		speaktext.text = "学校裏の小高い丘…そこからは\n異質な町の様子が見て取れた…\n深緑の世界に空気が震えている。";
		
	}
	
	/// <summary>
	/// Polls every frame, so the sound icon and the money label follow changes made by other
	/// scripts without needing a callback.
	/// </summary>
	public void Update () {
		
		if(StageSaveFlag.soundONOFF == 0)
			BGMicon_onoff.spriteName = "icon_sound";
		
		if(StageSaveFlag.soundONOFF == 1)
			BGMicon_onoff.spriteName = "icon_sound-";
		
		Moneytext.text = GacyaFlag.money.ToString();
		
	}
	
	/// <summary>
	/// Coroutine that advances the dialogue by one step per call. It only works when started with
	/// StartCoroutine, because it yields. val is shared across calls, so a second call made while a
	/// step is waiting advances val in the middle of that step. The waiting step then goes on from
	/// where it paused, and in steps 23 and 34 its later assignment overwrites the new value.
	/// </summary>
	public IEnumerator speaknext(){
		
		// タッチポイントが２個以上なら何もしない
		if(Input.touchCount > 1) yield break;
		
		// Advance before matching. The ifs below are checked in source order, so a branch that
		// sets val to a higher number lets that branch run in the same call.
		val += 1;
		
		print(val + 1);
		
		// Restarts clip 0 on every advance. Steps that call BGMplay again later replace it,
		// because audioSource holds only one clip at a time.
		BGMplay(0);
		
		if(val == 1){
			nameflame.SetActive(true);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			// The [ffff00] prefix is NGUI colour markup that shows the speaker name in yellow.
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "ちょ…ちょっと！これなに！？\nどういうことなの？\nさっきまでは何ともなかったのに…";
		}
		
		if(val == 2){
			bucyo.animation.CrossFade("chara_bucyo@think", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]サギヤマ部長";
			speaktext.text = "うーん…なんやろな…？\nそれはそうとミコちゃん\nみんな言われた通りの服着てきたけど\nこれでなんとかなるんやろか？";
		}
		
		if(val == 3){
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "そのはずよ？\nガチャ図鑑にヒントが書かれてたから\n…にしてもなんだかファンタジーね\nこのチーム…";
		}
		
		if(val == 4){
			smoke.SetActive(true);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "国も時代もバラバラだけどね\n……ん？\n何か様子が変だよ？…これは！？";
		}
		
		// Step 5 starts the second music track and then jumps to 6, so the same tap also runs the
		// step 6 branch. Step 5 never shows a screen of its own.
		if(val == 5){
			BGM2play(0);
			val = 6;
		}
		
		if(val == 6){
			// Moves the devil object to its on-screen position over 2 seconds with iTween while
			// the dialogue goes on.
			iTween.MoveTo(devil, new Vector3(0.15f, -0.8f,0.73f), 2f);
			homare.animation.CrossFade("chara_taromaru@action01", 0.3f);
			bucyo.animation.CrossFade("chara_taromaru@action01", 0.3f);
			taromaru.animation.CrossFade("chara_taro@guard", 0.3f);
			miko.animation.CrossFade("chara_taro@guard", 0.3f);
			nametext.text = "[ffff00]シオ？";
			speaktext.text = "オラオラオラー！\n世界は私を中心に回ってるんだぜ！\n誰にも私を止められないぜ！\n私を凄いと言え～！！";
		}
		
		if(val == 7){
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "うえっ！？\nシ…シオ！？\nいや…でも…";
		}
		
		if(val == 8){
			homare.animation.CrossFade("chara_homare@action01", 0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "いやいやいや…でかすぎる…\nい…いや…変な意味じゃないぞ…\nこんな巨大な人間がいるものか！";
		}
		
		if(val == 9){
			taromaru.animation.CrossFade("chara_minami@panic", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "確かにシオさんだけど…\n元気な感じもシオさんっぽいけど\nなんかちょっとネジ外れてない？\nううっ…どうすれば…";
		}
		
		if(val == 10){
			bucyo.animation.CrossFade("chara_miko@fight", 0.3f);
			nametext.text = "[ffff00]サギヤマ部長";
			speaktext.text = "せ…せやな…\nとてもじゃないけどこりゃ\n話して分かる相手ちゃうで…\nミコちゃん…どないする？";
		}
		
		if(val == 11){
			miko.animation.CrossFade("chara_miko@fight", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "この我がままな感じ…\n昔のシオの感じに似てるのよね…\nこんなだけど私の大事な友達なのよ！\n倒して目覚めさせる！";
		}
		
		if(val == 12){
			taromaru.animation.CrossFade("chara_miko@fight", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "目覚めさせる…って\nあれがシオさん本人か分からないけど\n…でもわかったよ！\nミコちゃんに力を貸すよ！！";
		}
		
		if(val == 13){
			homare.animation.CrossFade("chara_miko@fight", 0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "よ…よく分からんが\nとにかく君たちをほってはおけないな\nやるぞ！";
		}
		
		if(val == 14){
			nameflame.SetActive(false);
			nametext.text = string.Empty;
			speaktext.text = "チーム参加者の合計所持キャラ数が\n力となる…魔の力を打ち破れ！\n\n\u3000[ffff00]-クリアポイント\u300040Ｐ-";
			
		}
		
		// Steps 15 to 18 each show one character's total. The same sum is written both to that
		// character's number label and to the speech text, and the matching number and effect
		// objects are turned on.
		if(val == 15){
			BGMplay(8);
			taromaru.animation.CrossFade("chara_homare@action01", 0.3f);
			num01.SetActive(true);
			efe01.SetActive(true);
			// Sums seven GacyaFlag counters. Steps 16 and 18 sum five each and step 17 sums seven,
			// giving 24 counters in all.
			numtext01.text = (GacyaFlag.G_02+GacyaFlag.G_10+GacyaFlag.G_22+GacyaFlag.G_30+GacyaFlag.G_42+GacyaFlag.G_54+GacyaFlag.G_59).ToString();
			speaktext.text = "\u3000タロウマルのトータルポイント\n\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000[ffff00]" + (GacyaFlag.G_02+GacyaFlag.G_10+GacyaFlag.G_22+GacyaFlag.G_30+GacyaFlag.G_42+GacyaFlag.G_54+GacyaFlag.G_59).ToString();
		}
		
		if(val == 16){
			BGMplay(8);
			bucyo.animation.CrossFade("chara_taro@money", 0.3f);
			num02.SetActive(true);
			efe02.SetActive(true);
			numtext02.text = (GacyaFlag.G_04+GacyaFlag.G_12+GacyaFlag.G_24+GacyaFlag.G_32+GacyaFlag.G_44).ToString();
			speaktext.text = "\u3000サギヤマのトータルポイント\n\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000[ffff00]" + (GacyaFlag.G_04+GacyaFlag.G_12+GacyaFlag.G_24+GacyaFlag.G_32+GacyaFlag.G_44).ToString();
		}
		
		if(val == 17){
			BGMplay(8);
			miko.animation.CrossFade("chara_miko@china", 0.3f);
			num03.SetActive(true);
			efe03.SetActive(true);
			numtext03.text = (GacyaFlag.G_01+GacyaFlag.G_09+GacyaFlag.G_21+GacyaFlag.G_29+GacyaFlag.G_41+GacyaFlag.G_53+GacyaFlag.G_56).ToString();
			speaktext.text = "\u3000ミコのトータルポイント\n\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000[ffff00]" + (GacyaFlag.G_01+GacyaFlag.G_09+GacyaFlag.G_21+GacyaFlag.G_29+GacyaFlag.G_41+GacyaFlag.G_53+GacyaFlag.G_56).ToString();
		}
		
		if(val == 18){
			BGMplay(8);
			homare.animation.CrossFade("chara_homare@action01", 0.3f);
			num04.SetActive(true);
			efe04.SetActive(true);
			numtext04.text = (GacyaFlag.G_06+GacyaFlag.G_14+GacyaFlag.G_26+GacyaFlag.G_34+GacyaFlag.G_46).ToString();
			speaktext.text = "\u3000ホマレのトータルポイント\n\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000[ffff00]" + (GacyaFlag.G_06+GacyaFlag.G_14+GacyaFlag.G_26+GacyaFlag.G_34+GacyaFlag.G_46).ToString();
		}
		
		// Shows the total of all 24 counters used in steps 15 to 18, which is the value tested in
		// step 20.
		if(val == 19){
			speaktext.text = "\u3000全員のトータルポイント\n\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000[ffff00]" + (GacyaFlag.G_02+GacyaFlag.G_10+GacyaFlag.G_22+GacyaFlag.G_30+GacyaFlag.G_42+GacyaFlag.G_54+GacyaFlag.G_59+GacyaFlag.G_04+GacyaFlag.G_12+GacyaFlag.G_24+GacyaFlag.G_32+GacyaFlag.G_44+GacyaFlag.G_06+GacyaFlag.G_14+GacyaFlag.G_26+GacyaFlag.G_34+GacyaFlag.G_46+GacyaFlag.G_01+GacyaFlag.G_09+GacyaFlag.G_21+GacyaFlag.G_29+GacyaFlag.G_41+GacyaFlag.G_53+GacyaFlag.G_56).ToString();
		}
		
		// Branches on the team total. For example, per-character totals of 10+8+12+9=39 give 39 <
		// 40, so val becomes 21 (failure). A total of exactly 40 sets val to 31 (success). In
		// either case the chosen branch below runs in this same call.
		if(val == 20){
			if(GacyaFlag.G_02+GacyaFlag.G_10+GacyaFlag.G_22+GacyaFlag.G_30+GacyaFlag.G_42+GacyaFlag.G_54+GacyaFlag.G_59+GacyaFlag.G_04+GacyaFlag.G_12+GacyaFlag.G_24+GacyaFlag.G_32+GacyaFlag.G_44+GacyaFlag.G_06+GacyaFlag.G_14+GacyaFlag.G_26+GacyaFlag.G_34+GacyaFlag.G_46+GacyaFlag.G_01+GacyaFlag.G_09+GacyaFlag.G_21+GacyaFlag.G_29+GacyaFlag.G_41+GacyaFlag.G_53+GacyaFlag.G_56 >= 40){ val = 31; }else{ val = 21; }
		}
		
		// Start of the failure run. The four number panels are hidden, but their effect objects
		// stay active.
		if(val == 21){
			
			num01.SetActive(false);
			num02.SetActive(false);
			num03.SetActive(false);
			num04.SetActive(false);
			
			homare.animation.CrossFade("chara_taromaru@action01", 0.3f);
			bucyo.animation.CrossFade("chara_taromaru@action01", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@action01", 0.3f);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "\n[ffff00]\u3000\u3000\u3000クリアポイント不足…\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000撃破失敗！！";
		}
		
		if(val == 22){
			nameflame.SetActive(true);
			devil.animation.CrossFade("chara_miko@action01", 0.3f);
			nametext.text = "[ffff00]シオ？";
			speaktext.text = "ハァ！？\nなんだそりゃ？\n本当の攻撃を見せてやるぜ！\nオラーーーーーー！！";
		}
		
		// Hides the speech box for the attack. It waits 0.8 s before playing clip 7 and showing
		// BOMB, waits 1 s more, then sets val to 24 so the next branch runs with no extra tap.
		if(val == 23){
			speak.SetActive(false);
			devil.animation.CrossFade("chara_devil@attack", 0.3f);
			yield return new WaitForSeconds(0.8f);
			BGMplay(7);
			BOMB.SetActive(true);
			homare.animation.CrossFade("chara_miko@down02", 0.3f);
			bucyo.animation.CrossFade("chara_miko@down02", 0.3f);
			taromaru.animation.CrossFade("chara_miko@down02", 0.3f);
			miko.animation.CrossFade("chara_miko@down02", 0.3f);
			yield return new WaitForSeconds(1f);
			val = 24;
		}
		
		if(val == 24){
			speak.SetActive(true);
			devil.animation.CrossFade("chara_miko@kime", 0.3f);
			nametext.text = "[ffff00]シオ？";
			speaktext.text = "ははは！！\nお前らは私の言うこと\n聞いてればいいんだよ！";
		}
		
		// Final failure step. GetComponent fetches the tween again instead of using the inspector
		// value, and the alpha tween plays forward. After the fade and the game-over object, the
		// scene Gacya_story loads 3.3 s later. Steps 26 to 30 have no branch, so taps during that
		// wait only replay clip 0.
		if(val == 25){
			speak.SetActive(false);
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.8f);
			gameend.SetActive(true);
			BGMplay(9);
			yield return new WaitForSeconds(2.5f);
			Application.LoadLevel("Gacya_story");
		}
		
		// Start of the success run, reached only from step 20. It plays BGM2 clip 2 and hides the
		// number panels.
		if(val == 31){
			BGM2play(2);
			num01.SetActive(false);
			num02.SetActive(false);
			num03.SetActive(false);
			num04.SetActive(false);
			speaktext.text = "\n[ffff00]\u3000\u3000\u3000クリアポイント達成！\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000撃破成功！！";
		}
		
		// Gives a short flash: fadein2 plays forward for 0.4 s, then reverse play is started and
		// the object is turned off at once. After that the defeated devil is moved back.
		if(val == 32){
			speak.SetActive(false);
			fadein2.SetActive(true);
			ef3 = (TweenAlpha)fadein2.GetComponent(typeof(TweenAlpha));
			ef3.Play(true);
			yield return new WaitForSeconds(0.4f);
			ef3.Play(false);
			fadein2.SetActive(false);
			speak.SetActive(true);
			nameflame.SetActive(true);
			iTween.MoveTo(devil, new Vector3(0.15f, -1,1), 2f);
			devil.animation.CrossFade("chara_miko@down01", 0.3f);
			nametext.text = "[ffff00]シオ？";
			speaktext.text = "くそ…！なんだ力が…\n私が負けるのか…お前らに…？\n思ったより私は弱かったのか…";
		}
		
		if(val == 33){
			nametext.text = "[ffff00]シオ？";
			speaktext.text = "…わかってる…私が弱いってことも\n私の我がままでミコに\n悪いことしちゃったのも…\nはぁ…向き合わなきゃ…な…";
		}
		
		// Sends the devil and the smoke off-screen over 2 seconds. After 0.5 s it plays clip 7 and
		// sets all four characters to the same action, then waits 2 s and jumps to 35 so the next
		// line appears without a tap.
		if(val == 34){
			speak.SetActive(false);
			devil.animation.CrossFade("chara_miko@down02", 0.3f);
			iTween.MoveTo(devil, new Vector3(0.15f, -1.8f,2.8f), 2f);
			iTween.MoveTo(smoke, new Vector3(0.15f, -3,2.8f), 2f);
			yield return new WaitForSeconds(0.5f);
			BGMplay(7);
			homare.animation.CrossFade("chara_taromaru@action01", 0.3f);
			bucyo.animation.CrossFade("chara_taromaru@action01", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@action01", 0.3f);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			yield return new WaitForSeconds(2f);
			val = 35;
		}
		
		// Switches audioSource2 to BGM2 clip 1 and removes the smoke that step 4 turned on.
		if(val == 35){
			speak.SetActive(true);
			BGM2play(1);
			smoke.SetActive(false);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "シオ…\nあいつやっぱ気にして…\nもういいのに…";
		}
		
		if(val == 36){
			homare.animation.CrossFade("chara_homare@idel", 0.3f);
			bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "えと…ミコちゃん…\nシオさんと何かあったの？\n………あ…無理に言わなくてもいいよ";
		}
		
		if(val == 37){
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "…ごめんタロマル\nちょっと言うのは…\n別にアンタが嫌いなわけじゃないわよ\n掘り下げるようなことじゃないのよ";
		}
		
		if(val == 38){
			bucyo.animation.CrossFade("chara_bucyo@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]サギヤマ部長";
			speaktext.text = "…まぁまぁ何はともあれ\n異変？それも倒せたし\nこの町も元に戻るんやないか？";
		}
		
		if(val == 39){
			homare.animation.CrossFade("chara_homare@speak", 0.3f);
			bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "だといいのだがな…\nそれよりもシオ君は大丈夫なのか？\nミコ君戻った方がよくないかね";
		}
		
		if(val == 40){
			homare.animation.CrossFade("chara_homare@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "そ…そうね！\n戻って無事を確認しなきゃ！\nさっ行くわよタロマル！";
		}
		
		if(val == 41){
			taromaru.animation.CrossFade("chara_minami@panic", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "あっ！待ってよ！\nミコちゃん！";
		}

		// Starts the closing narration. It clears the name and plays the same fade tween the
		// failure run uses.
		if(val == 42){
			nametext.text = string.Empty;
			nameflame.SetActive(false);
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			speaktext.text = "シオの中にあった傲慢な心を\n映しだした存在を倒した…。\n街はいつもの姿を取り戻すのだろう…";
		}
		
		if(val == 43)
			speaktext.text = "だが今回の異変の元凶…\n今のシオの姿をしたものが\nいったい何から生み出されたのかは\n謎のままである…";
		
		if(val == 44)
			speaktext.text = "しかし人は変わっていける…\nいかなる異変がこようとも\nまた解決できることであろう。";
		
		// Final success step. It shows the clear object, plays clip 6, and loads Gacya_story after
		// 3 seconds.
		if(val == 45){
			speak.SetActive(false);
			gameclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(3f);
			Application.LoadLevel("Gacya_story");
		}
	}
	
	/// <summary>
	/// Toggles the sound setting. Any value other than 0 counts as off, so a call from such a value
	/// turns sound on and sets the flag to 0. The icon is set here at once, and Update sets it
	/// again each frame.
	/// </summary>
	public void  SoundONOFF(){
		
		if(StageSaveFlag.soundONOFF == 0)
		{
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
	
	/// <summary>
	/// Opens the quit confirmation. Before showing it, the current money value is written to
	/// PlayerPrefs under the shown key.
	/// </summary>
	public void Shutdown(){
		
		lastmessage.SetActive(true);
		PlayerPrefs.SetInt("「金」",GacyaFlag.money);
			BGMplay(0);
	}
	
	/// <summary>
	/// Confirms the quit by loading Gacya_story. The money was already saved in Shutdown.
	/// </summary>
	public void Select_OK(){
		
		Application.LoadLevel("Gacya_story");
		
	}
	
	/// <summary>
	/// Cancels the quit. It plays clip 1 and hides the dialog without changing val.
	/// </summary>
	public void Select_NO(){
		
			BGMplay(1);
			lastmessage.SetActive(false);
	}
	
	/// <summary>
	/// Replaces whatever clip audioSource holds and plays the new one from the start. The index
	/// must exist in BGM.
	/// </summary>
	public void BGMplay(int BGMno){
		
			audioSource.clip = BGM[BGMno];
			audioSource.Play();
	}
	
	/// <summary>
	/// Does the same for audioSource2 and the BGM2 array, so the two tracks can play over each
	/// other.
	/// </summary>
	public void BGM2play(int BGMno){
		
			audioSource2.clip = BGM2[BGMno];
			audioSource2.Play();
	}
	
	/// <summary>
	/// Sets the step counter back to 0, so the next speaknext call shows step 1 again. Objects that
	/// earlier steps turned on are not reset.
	/// </summary>
	public void Main(){
		val = 0;
	}
	
}
