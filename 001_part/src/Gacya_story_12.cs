/*
 * Runs one scripted conversation scene as a step counter. Each call to the speaknext coroutine
 * raises val by one, and a chain of if blocks sets the speaker name, dialogue text, character
 * animations, cameras and audio for that step. Some steps rewrite val so that later blocks in the
 * same call also run; this is how music cues are inserted and how the scene branches at step 27.
 * Based on summed GacyaFlag counts against 100, the scene goes either to a failure path (31–35) or
 * a success path (41–70), and both end by loading the Gacya_story scene. Start and Update keep the
 * sound state in line with StageSaveFlag.soundONOFF, where 0 means on and 1 off, and Update also
 * mirrors GacyaFlag.money. BGMplay and BGM2play swap clips on two separate AudioSources.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Gacya_story_12 : MonoBehaviour
{

	/// <summary>
	/// Clips selected by BGMplay; this class uses indices 0, 1, 6, 7, 8 and 9, and the contents
	/// come from the Inspector.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	/// <summary>
	/// Source driven by BGMplay; each call replaces its clip and restarts it, so only one of these
	/// clips plays at a time.
	/// </summary>
	public AudioSource audioSource;

	/// <summary>
	/// Clips selected by BGM2play on audioSource2; the steps use indices 0 to 3.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	/// <summary>
	/// Start mutes and stops this source when soundONOFF is 1. BGM2play still sets and plays clips
	/// on it, so whether they are heard depends on that mute flag.
	/// </summary>
	public AudioSource audioSource2;

	public GameObject BGMBOX;

	public GameObject lastmessage;

	public UISprite BGMicon_onoff;
	/// <summary>
	/// Source toggled by SoundONOFF, separate from the references Start uses (audioSource2 and
	/// BGMBOX).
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

	/// <summary>
	/// Four score panels, one per character, shown in steps 22 to 25 and all hidden again in step
	/// 31 or 41. The efe01–04 objects are switched on alongside them and are not switched off in
	/// this class.
	/// </summary>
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


	/// <summary>
	/// camera01 is the main view and camera02 the alternate view for steps 2 to 9; camera03 takes
	/// over after the scene change at step 58.
	/// </summary>
	public GameObject camera01;
	public GameObject camera02;
	public GameObject camera03;
	public GameObject BG01;
	public GameObject BG02;

	public GameObject ENDpic;

	public GameObject BOMB;

	public GameObject efe_ase;
	public GameObject efe_bikkuri;
	public GameObject efe_wai1;
	public GameObject efe_wai2;
	public GameObject efe_wai3;

	public GameObject miko;
	public GameObject sio;
	public GameObject minami;
	public GameObject taromaru;
	public GameObject devil;
	public GameObject smoke;
	public GameObject kagami;

	/// <summary>
	/// Second set of the four characters, activated at step 58 in place of the first set and
	/// animated from step 60 on.
	/// </summary>
	public GameObject miko2;
	public GameObject sio2;
	public GameObject minami2;
	public GameObject taromaru2;

	/// <summary>
	/// Current dialogue step. speaknext increments it before acting, so the first advance shows
	/// step 1 and the text set in Start stands for step 0.
	/// </summary>
	public int val;

	public GameObject gameclear;
	public GameObject gameend;
	public GameObject fadein;
	/// <summary>
	/// Each TweenAlpha field is fetched again with GetComponent from its fadein object right before
	/// use, so any Inspector value is overwritten.
	/// </summary>
	public TweenAlpha ef2;
	public GameObject fadein2;
	public TweenAlpha ef3;
	public GameObject fadein3;
	public TweenAlpha ef4;
	public GameObject fadein4;
	public TweenAlpha ef5;


	//初期設定
	public void Start()
	{

		// Only the values 0 and 1 are handled; any other value leaves audioSource2 and BGMBOX as
		// the scene set them.
		if(StageSaveFlag.soundONOFF == 0)
		{
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
		}
		if(StageSaveFlag.soundONOFF == 1)
		{
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
		}
		// Plays BGM clip 0, the same clip that speaknext replays at every step.
		BGMplay(0);
		speak.SetActive(true);
		speaktext.text = "学校裏の小高い丘…そこからは\n異質な町の様子が見て取れた…\n色を失った世界が重々しい空気に\n包まれている…。";


	}
	public void Update()
	{

		// Refreshed every frame so the icon follows soundONOFF even when another script changes
		// it; values other than 0 or 1 leave the sprite unchanged.
		if(StageSaveFlag.soundONOFF == 0) BGMicon_onoff.spriteName = "icon_sound";
		if(StageSaveFlag.soundONOFF == 1) BGMicon_onoff.spriteName = "icon_sound-";

		// Rewritten every frame from the shared static, so money changes made elsewhere show up
		// without a callback.
		Moneytext.text = GacyaFlag.money.ToString();


	}

	/// <summary>
	/// Coroutine that advances one dialogue step. As an iterator, its body runs only when started
	/// with StartCoroutine, and steps that wait keep the routine open across frames.
	/// </summary>
	public IEnumerator speaknext()
	{
		// With two or more fingers down, the call returns before touching val, so a multi-touch
		// tap does not skip lines.
		if(Input.touchCount > 1){
			yield break;
		}
	
		val = val + 1;
		print((val+1));
		// Restarts clip 0 on audioSource at every advance; steps 22 to 25 replace it with clip 8
		// later in the same call.
		BGMplay(0);


		//会話
		if (val == 1){
			nameflame.SetActive(true);
			taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "町が…世界の様子がおかしいよ！\n今回の異変…僕たちで倒せるのかな？\nいや…やるしかないんだけど…";
		}
		if (val == 2){
			camera01.SetActive(false);
			camera02.SetActive(true);
			sio.animation.CrossFade("chara_neo@speak", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "…にしても何なんだよ？\n私らのこの恰好は…季節感がねぇな\nいったいなんのお祭りだぁ？";
		}
		if (val == 3){
			sio.animation.CrossFade("chara_neo@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "仕方ないでしょ\nそれに最高のレアの相手には\n最高のレアで立ち向かわなきゃ\nところでシオ…あんた寒くない？";
		}
		if (val == 4){
			sio.animation.CrossFade("chara_miko@yareyare", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "それが全然…\nむしろ今まで暑いとか寒いとか\nそういうの忘れてたぜ\nタロウマル…お前どうだ？暑くね？";
		}
		if (val == 5){
			sio.animation.CrossFade("chara_neo@idel", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "ううん…僕の方もなんとも…\nやっぱり変だよね\n普通じゃないよ…";
		}
		if (val == 6){
			minami.animation.CrossFade("chara_minami@speak", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "四季が無くなってるみたいっすね\n確かに世界は異常っすけど\nそもそもこの世界は本物なんすかね？";
		}
		if (val == 7){
			minami.animation.CrossFade("chara_minami@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "それどういうこと？ミナミ\n勘のいいアンタの意見を聞きたいわ";
		}
		if (val == 8){
			minami.animation.CrossFade("chara_miwa@action01", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "アタシ達はいつもの日常の世界に\n異変が起こったと思ってたっすけど\n実はよく似た別の世界にアタシらが\n閉じ込められているだけとか…";
		}
		// Step 9 only switches music: it starts BGM2 clip 0 and sets val to 10, so the step 10
		// block below runs in this same call and no blank step is shown.
		if (val == 9){
			BGM2play(0);
			val = 10;
		}
		if (val == 10){
			camera01.SetActive(true);
			camera02.SetActive(false);
			smoke.SetActive(true);
			// iTween moves the devil object to this position over 2 seconds while the dialogue
			// continues.
			iTween.MoveTo(devil,new Vector3(0.15f, -0.1f, 0.73f),2);

			taromaru.animation.CrossFade("chara_taromaru@action01", 0.3f);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			sio.animation.CrossFade("chara_taro@guard", 0.3f);
			minami.animation.CrossFade("chara_taro@guard", 0.3f);
			nametext.text = "[ffff00]？？？";
			speaktext.text = "ほう…勘のいい娘がいるようだな\nお察しの通りお前たちには\n私の中の世界で遊んでもらっていた…";
		}
		if (val == 11){
			miko.animation.CrossFade("chara_homare@action01", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "あんたのその声…最初に聞いた声ね！\nあんたが今回の異変の張本人ね！？\nい…いったい何者なの！？";
		}
		if (val == 12){
			sio.animation.CrossFade("chara_neo@idel", 0.3f);
			minami.animation.CrossFade("chara_minami@idel", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]？？？";
			speaktext.text = "私はお前たちの世界をそっくりに\n映しだすモノに宿った存在だ…";
		}
		if (val == 13){
			sio.animation.CrossFade("chara_miko@think", 0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "なんのことだ？\nまぁ化け物なのは確かだろうけど…";
		}
		if (val == 14){
			sio.animation.CrossFade("chara_neo@idel", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "たぶんだけど…鏡のことだと思う…\nその割にはこの世界は\n反転してなかったけど";
		}
		if (val == 15){
			taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			minami.animation.CrossFade("chara_miwa@action01", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "特定の角度で鏡を合わせてやると\n反転しない世界は作れるんす…\nとはいえオカルト的に合わせ鏡は\n縁起のいいものじゃないっすけど";
		}
		if (val == 16){
			sio.animation.CrossFade("chara_miko@fight", 0.3f);
			minami.animation.CrossFade("chara_minami@idel", 0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "難しい話はともかくとしてよ\nコイツがいわゆるラスボスだろ？\nならちゃっちゃとやっつけて\n元の世界に帰ろうぜ！";
		}
		if (val == 17){
			minami.animation.CrossFade("chara_miko@fight", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "そうっすねー\n異変に巡り合えたのは嬉しいすけど\nもう十分っすよー\n次の異変がアタシを待ってるっす！";
		}
		if (val == 18){
			taromaru.animation.CrossFade("chara_miko@fight", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "ミコちゃん！やろう！\nあの異変を倒して元の世界へ帰ろう\n僕たちは僕たちの世界で\nやらなきゃいけないことがあるんだ！";
		}
		if (val == 19){
			miko.animation.CrossFade("chara_miko@fight", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "そうね…\n鏡だか何だか知んないけど\nアンタみたいな愉快犯は許せないわ\n叩き割ってあげるわよ！";
		}
		if (val == 20){
			nametext.text = "[ffff00]？？？";
			speaktext.text = "面白い…\nここまで来たお前たちの力\nとっくりと見せてもらおうか";
		}

		
		if (val == 21){
			nameflame.SetActive(false);

			nametext.text = string.Empty;

			// The name frame is hidden and the name cleared so this narration line shows without a
			// speaker.
			speaktext.text = "チーム参加者の合計所持キャラ数が\n力となる…魔の力を打ち破れ！\n\n"+"\u3000[ffff00]"+"-クリアポイント\u3000100Ｐ-";
		}
		if (val == 22){
			BGMplay(8);
			miko.animation.CrossFade("chara_homare@action01", 0.3f);
			num01.SetActive(true);
			efe01.SetActive(true);
			// This character's total is the sum of seven GacyaFlag counters. The same sum is
			// recomputed for the dialogue text and again in steps 26 and 27, so changing which
			// counters belong to a character means editing all of those places.
			numtext01.text = (GacyaFlag.G_01+GacyaFlag.G_09+
			                  GacyaFlag.G_21+GacyaFlag.G_29+
			                  GacyaFlag.G_41+GacyaFlag.G_53+
			                  GacyaFlag.G_56
			                  ).ToString();
			speaktext.text = "　ミコのトータルポイント\n\n"+
				"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000"+
					"[ffff00]"+(
						GacyaFlag.G_01+GacyaFlag.G_09+
						GacyaFlag.G_21+GacyaFlag.G_29+
						GacyaFlag.G_41+GacyaFlag.G_53+
						GacyaFlag.G_56)
					.ToString();
		}
		if (val == 23){
			BGMplay(8);
			num02.SetActive(true);
			efe02.SetActive(true);
			// Five counters make up this total; they appear again in the step 26 and 27 sums.
			numtext02.text = (GacyaFlag.G_08+GacyaFlag.G_28+
			                  GacyaFlag.G_36+GacyaFlag.G_48+
			                  GacyaFlag.G_57
			                  ).ToString();
			sio.animation.CrossFade("chara_neo@action01", 0.3f);
			speaktext.text = "　シオのトータルポイント\n\n"+
				"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000"+
					"[ffff00]"+(
						GacyaFlag.G_08+GacyaFlag.G_28+
						GacyaFlag.G_36+GacyaFlag.G_48+
						GacyaFlag.G_57)
					.ToString();
		}
		if (val == 24){
			BGMplay(8);
			num03.SetActive(true);
			efe03.SetActive(true);
			// Four counters make up this total, and they are also repeated in steps 26 and 27.
			numtext03.text = (GacyaFlag.G_37+GacyaFlag.G_39+
			                  GacyaFlag.G_49+GacyaFlag.G_58
			                  ).ToString();
			minami.animation.CrossFade("chara_miwa@action01", 0.3f);
			speaktext.text = "　ミナミのトータルポイント\n\n"+
				"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000"+
					"[ffff00]"+(
						GacyaFlag.G_37+GacyaFlag.G_39+
						GacyaFlag.G_49+GacyaFlag.G_58)
					.ToString();
		}
		if (val == 25){
			BGMplay(8);
			taromaru.animation.CrossFade("chara_taro@waiter", 0.3f);
			num04.SetActive(true);
			efe04.SetActive(true);
			// Seven counters make up this total, repeated in steps 26 and 27 like the others.
			numtext04.text = (GacyaFlag.G_02+GacyaFlag.G_10+
			                  GacyaFlag.G_22+GacyaFlag.G_30+
			                  GacyaFlag.G_42+GacyaFlag.G_54+
			                  GacyaFlag.G_59
			                  ).ToString();
			speaktext.text = "　タロウマルのトータルポイント\n\n"+
				"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000"+
					"[ffff00]"+(
						GacyaFlag.G_02+GacyaFlag.G_10+
						GacyaFlag.G_22+GacyaFlag.G_30+
						GacyaFlag.G_42+GacyaFlag.G_54+
						GacyaFlag.G_59)
					.ToString();
		}
		if (val == 26){
			// Grand total of all 23 counters from the four character sums; it has to match the sum
			// tested in step 27.
			speaktext.text = "　全員のトータルポイント\n\n"+"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000"+
				"[ffff00]"+(
					GacyaFlag.G_01+GacyaFlag.G_09+
					GacyaFlag.G_21+GacyaFlag.G_29+
					GacyaFlag.G_41+GacyaFlag.G_53+
					GacyaFlag.G_56+
					GacyaFlag.G_08+GacyaFlag.G_28+
					GacyaFlag.G_36+GacyaFlag.G_48+
					GacyaFlag.G_57+
					GacyaFlag.G_37+GacyaFlag.G_39+
					GacyaFlag.G_49+GacyaFlag.G_58+
					GacyaFlag.G_02+GacyaFlag.G_10+
					GacyaFlag.G_22+GacyaFlag.G_30+
					GacyaFlag.G_42+GacyaFlag.G_54+
					GacyaFlag.G_59)
				.ToString();
		}
		if (val == 27){
			// Branch point: a total of 100 or more jumps to the success block at 41, and anything
			// less jumps to the failure block at 31; either block runs in this same call. For
			// example, totals of 30, 25, 20 and 24 give 99 and fail, while one more counter point
			// gives 100 and succeeds. Values 28 to 30 and 36 to 40 are skipped by these jumps.
			if(
				GacyaFlag.G_01+GacyaFlag.G_09+
				GacyaFlag.G_21+GacyaFlag.G_29+
				GacyaFlag.G_41+GacyaFlag.G_53+
				GacyaFlag.G_56+
				GacyaFlag.G_08+GacyaFlag.G_28+
				GacyaFlag.G_36+GacyaFlag.G_48+
				GacyaFlag.G_57+
				GacyaFlag.G_37+GacyaFlag.G_39+
				GacyaFlag.G_49+GacyaFlag.G_58+
				GacyaFlag.G_02+GacyaFlag.G_10+
				GacyaFlag.G_22+GacyaFlag.G_30+
				GacyaFlag.G_42+GacyaFlag.G_54+
				GacyaFlag.G_59>=100){
				val = 41;
			}
			else{
				val = 31;
			}
		}

		//撃破失敗
		if (val == 31){
			// Hides the four score panels before the failure line is shown.
			num01.SetActive(false);
			num02.SetActive(false);
			num03.SetActive(false);
			num04.SetActive(false);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@action01", 0.3f);
			sio.animation.CrossFade("chara_taromaru@action01", 0.3f);
			minami.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "\n[ffff00]\u3000\u3000\u3000"+"クリアポイント不足…\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000"+"撃破失敗！！";
		}
		if (val == 32){
			nameflame.SetActive(true);
			nametext.text = "[ffff00]？？？";
			speaktext.text = "その程度か…\nまだまだ私を倒すに至らないようだな";
		}
		if (val == 33){
			// Step 33 plays a timed attack sequence inside one call: a 0.8 s attack, a 0.4 s flash
			// played forward and back, then the BOMB effect with clip 7 and down poses, and 0.8 s
			// more, about 2 s in total.
			speak.SetActive(false);

			devil.animation.CrossFade("chara_nyaru@attack", 0.3f);

			yield return new WaitForSeconds(0.8f);
			
			fadein2.SetActive(true);
			ef3 = (TweenAlpha)fadein2.GetComponent(typeof(TweenAlpha));
			ef3.Play(true);

			yield return new WaitForSeconds(0.4f);
			
			ef3.Play(false);
			fadein2.SetActive(false);

			BOMB.SetActive(true);
			BGMplay(7);

			miko.animation.CrossFade("chara_miko@down02", 0.3f);
			minami.animation.CrossFade("chara_miko@down02", 0.3f);
			taromaru.animation.CrossFade("chara_miko@down02", 0.3f);
			sio.animation.CrossFade("chara_miko@down02", 0.3f);
			
			yield return new WaitForSeconds(0.8f);
			
			// Sets val to 34 so the next block also runs now and the dialogue box returns without
			// an extra tap.
			val = 34;
		}
		if (val == 34){
			speak.SetActive(true);
			devil.animation.CrossFade("chara_nyaru@idel", 0.3f);

			nametext.text = "[ffff00]？？？";
			speaktext.text = "くくくくく…\nお前たちにはまだまだ\n私の世界で遊んでもらおう…";
		}
		if (val == 35){
			speak.SetActive(false);
			
			// The fade starts before fadein is activated. After 0.8 s the game-end object appears
			// with clip 9, and 2.5 s later the scene is reloaded, which ends the failure path.
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			
			yield return new WaitForSeconds(0.8f);
			
			gameend.SetActive(true);
			BGMplay(9);

			yield return new WaitForSeconds(2.5f);
			
			Application.LoadLevel("Gacya_story");
		}

		//撃破成功
		if (val == 41){
			// Success: switches audioSource2 to clip 2, hides the panels and records the clear.
			BGM2play(2);
			num01.SetActive(false);
			num02.SetActive(false);
			num03.SetActive(false);
			num04.SetActive(false);
			speaktext.text = "\n[ffff00]\u3000\u3000\u3000"+"クリアポイント達成！\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000"+"撃破成功！！";
			// The clear is stored in the static for this session and also written to PlayerPrefs
			// under its key so it persists.
			GacyaFlag.G_CLEAR = 1;
			PlayerPrefs.SetInt("「クリア」",GacyaFlag.G_CLEAR);
		}
		if (val == 42){
			speak.SetActive(false);

			// Same 0.4 s flash as the failure path; afterwards the dialogue box and name frame
			// come back for the devil's reaction.
			fadein2.SetActive(true);
			ef3 = (TweenAlpha)fadein2.GetComponent(typeof(TweenAlpha));
			ef3.Play(true);

			yield return new WaitForSeconds(0.4f);
			
			ef3.Play(false);
			fadein2.SetActive(false);

			speak.SetActive(true);
			nameflame.SetActive(true);
			devil.animation.CrossFade("chara_nyaru@damege", 0.3f);
			nametext.text = "[ffff00]？？？";
			speaktext.text = "ば…馬鹿な…\nいや…流石だと言うべきか…\n私を倒す程に力を集めるとは…";
		}
		if (val == 43){
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			minami.animation.CrossFade("chara_minami@idel", 0.3f);
			taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			sio.animation.CrossFade("chara_neo@idel", 0.3f);

			nametext.text = "[ffff00]ミコ";
			speaktext.text = "今回に至ってはただポイント貯めて\nガチャを回しただけよ…\nそれでもそれがアンタの出した\n課題だったわけだし…いいわよね";
		}
		if (val == 44){
			devil.animation.CrossFade("chara_nyaru@down", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);

			nametext.text = "[ffff00]？？？";
			speaktext.text = "うむ…問題ない\nよくぞクリアした…\nこれでお前たちを解放しよう";
		}
		if (val == 45){
			sio.animation.CrossFade("chara_neo@speak", 0.3f);

			nametext.text = "[ffff00]シオ";
			speaktext.text = "せっかくだからさ\nいくつか質問に答えて行けよ\nお前はいったい何者なんだ？";
		}
		if (val == 46){
			devil.animation.CrossFade("chara_nyaru@idel", 0.3f);
			sio.animation.CrossFade("chara_neo@idel", 0.3f);

			nametext.text = "[ffff00]？？？";
			speaktext.text = "よかろう…クリアの褒美に\n一人につき一つ質問を許そう\n異変たる私の知りうることを\n何でも答えてやろう…";
		}
		if (val == 47){
			// Step 47 only starts BGM2 clip 3 and moves on to 48 in the same call.
			BGM2play(3);
			val = 48;
		}
		if (val == 48){
			nametext.text = "[ffff00]？？？";
			speaktext.text = "まず今の問いに対してからだ…\n私は鏡の妖怪…お前たちには\nウンガイキョウと呼ばれる場合もある";
		}
		if (val == 49){
			minami.animation.CrossFade("chara_minami@speak", 0.3f);

			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "はいはいはーい！\n私も特殊な存在になれるっすかね？";
		}
		if (val == 50){
			minami.animation.CrossFade("chara_minami@idel", 0.3f);
			nametext.text = "[ffff00]ウンガイキョウ";
			speaktext.text = "妙な質問をする娘だ\n確かにお前は我々に近い妙な力を\n持っているが人間以外の何でもない\n人であることに胸を張れ";
		}
		if (val == 51){
			taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);

			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "僕たちは最近よく異変に\n巻き込まれるんだけど…\nあなたは何か関係あるんですか？\n何か知っているんですか？";
		}
		if (val == 52){
			taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);

			nametext.text = "[ffff00]ウンガイキョウ";
			speaktext.text = "私は起こっていた異変に便乗はした\n異変にも鏡が絡んでいたものが\nあっただろう…あれは私だ\nだがそもそもの張本人ではない";
		}
		if (val == 53){
			miko.animation.CrossFade("chara_miko@speak", 0.3f);

			nametext.text = "[ffff00]ミコ";
			speaktext.text = "アンタの目的は何？\nなんで私たちなの？";
		}
		if (val == 54){
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]ウンガイキョウ";
			speaktext.text = "ただの愉快犯だよ……だがそうだな\n最近異変をおこしている存在が\n執着しているお前に興味があった\n…といったところか？";
		}
		if (val == 55){
			miko.animation.CrossFade("chara_miko@speak", 0.3f);

			nametext.text = "[ffff00]ミコ";
			speaktext.text = "あ！\n最近起きてる異変の黒幕って…？";
		}
		if (val == 56){
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]ウンガイキョウ";
			speaktext.text = "残念ながらもうタイムオーバーだ\nではお前たちを元の世界に戻そう\nふふふ…機会があればまた会おう…";
			// iTween sends the devil and the smoke off screen over 3 and 2 seconds while this line
			// shows.
			iTween.MoveTo(devil,new Vector3(0.15f, 2.5f, 2.8f),3);
			iTween.MoveTo(smoke,new Vector3(0.15f, -3, 2.8f),2);
		}
		if (val == 57){
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "ちょっと！！！\n待ちなさいよーーーー！！";
		}
		if (val == 58){
			// The scene change is hidden behind a fade. 1.5 s after the fade starts, the
			// backgrounds, cameras and character sets are swapped and the tween is reversed; after
			// 1 s more the fade object is hidden and val jumps to 59.
			speak.SetActive(false);
			ef4 = (TweenAlpha)fadein3.GetComponent(typeof(TweenAlpha));
			ef4.Play(true);
			fadein3.SetActive(true);
			
			yield return new WaitForSeconds(1.5f);
			BG01.SetActive(false);
			BG02.SetActive(true);
			camera01.SetActive(false);
			camera03.SetActive(true);
			miko.SetActive(false);
			minami.SetActive(false);
			sio.SetActive(false);
			taromaru.SetActive(false);
			miko2.SetActive(true);
			minami2.SetActive(true);
			sio2.SetActive(true);
			taromaru2.SetActive(true);
			ef4.Play(false);
			
			yield return new WaitForSeconds(1);
			
			
			fadein3.SetActive(false);
			val = 59;
		}
		if (val == 59){
			// Starts BGM2 clip 1 and passes to 60 so the first line after the return shows in this
			// same call.
			BGM2play(1);
			val = 60;
		}
		if (val == 60){
			efe_bikkuri.SetActive(true);
			speak.SetActive(true);
			miko2.animation.CrossFade("chara_taromaru@action01", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "くそっ…\n逃げられたわ…";
		}
		if (val == 61){
			efe_bikkuri.SetActive(false);
			miko2.animation.CrossFade("chara_miko@idel", 0.3f);
			sio2.animation.CrossFade("chara_neo@speak", 0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "まあいいじゃねぇかミコ\n無事に戻ってこれたみたいだしよ\n…こっちは夕方だったんだな";
		}
		if (val == 62){
			taromaru2.animation.CrossFade("chara_taromaru@speak", 0.3f);
			sio2.animation.CrossFade("chara_neo@idel", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "ははは…なんかどっと疲れたよ\n異変な存在をみたのは初めて\n…じゃないけど…やっぱ今になって\n震えが来てるよ";
		}
		if (val == 63){
			taromaru2.animation.CrossFade("chara_taromaru@idel", 0.3f);
			minami2.animation.CrossFade("chara_minami@panic", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "緊張しちゃったせいで\nつまんない質問しちゃったっす！\nこの世の真理とかそういうの\n聞いてみれば良かったっす！";
		}
		if (val == 64){
			miko2.animation.CrossFade("chara_miko@speak", 0.3f);
			minami2.animation.CrossFade("chara_minami@idel", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "ふ…まあいいわよ\nこれからまたどんな出来事があっても\n私たちなら解決できるはずよ！";
		}
		if (val == 65){
			efe_ase.SetActive(true);
			efe_wai1.SetActive(true);
			efe_wai2.SetActive(true);
			efe_wai3.SetActive(true);
			miko2.animation.CrossFade("chara_miko@tere", 0.3f);
			taromaru2.animation.CrossFade("chara_taromaru@smile", 0.3f);
			minami2.animation.CrossFade("chara_minami@smile", 0.3f);
			sio2.animation.CrossFade("chara_neo@smile", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "…私今かなり照れくさいこと\n言っちゃったわよね…\nか…帰るわよ！アンタ達";
		}
		if (val == 66){
			nametext.text = string.Empty;

			nameflame.SetActive(false);
			// fadein is started and left active; the closing narration of steps 66 to 69 is shown
			// over it.
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);

			speaktext.text = "今回の異変の元凶であった\nウンガイキョウを倒したミコ達\n無事に全員が元の世界へと帰り\n今回の異変は幕を閉じた";
		}
		if (val == 67) speaktext.text = "ミコも気づいていた…\n自分の力で異変を解決はしたけど\n仲間がいなかったら自分は\n戦えなかったであろうことを…";
		if (val == 68) speaktext.text = "またいつか来るであろう異変…\nだけどこの仲間たちとならば\nなんの心配もない…そんな心地よい\n安心感に包まれた帰り道になった";
		if (val == 69){
			speaktext.text = "\n"+"[FFFF00]"+"\u3000ゲームクリア！\n"+"\u3000"+" ＥＤ「異変解決！そして日常へ」";
			// ENDpic stays active until the scene is reloaded at step 70.
			ENDpic.SetActive(true);
		}


		if (val == 70)
		{
			// Final step: switches both sources, hides the dialogue, fades over fadein4 and
			// reloads Gacya_story after 6 s.
			BGM2play(2);
			BGMplay(6);

			speak.SetActive(false);
			ef5 = (TweenAlpha)fadein4.GetComponent(typeof(TweenAlpha));
			ef5.Play(true);
			fadein4.SetActive(true);
			yield return new WaitForSeconds(6);
			Application.LoadLevel("Gacya_story");
		}


	}

	/// <summary>
	/// Toggles the sound flag: 0 becomes 1 and stops BGMONOFF, and any other value becomes 0 and
	/// restarts it. The sprite is set here at once, and Update keeps it in line afterwards.
	/// </summary>
	public void SoundONOFF()
	{
		if(StageSaveFlag.soundONOFF == 0)
		{
			StageSaveFlag.soundONOFF = 1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);

			BGMicon_onoff.spriteName = "icon_sound-";

			print("off");
		}
		else 
		{
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();

			BGMicon_onoff.spriteName = "icon_sound";

			print("on");
		}
	}


	/// <summary>
	/// Opens the confirmation object, writes GacyaFlag.money to PlayerPrefs before a possible scene
	/// exit, and plays clip 0.
	/// </summary>
	public void Shutdown(){
		lastmessage.SetActive(true);
		PlayerPrefs.SetInt("「金」",GacyaFlag.money);
		BGMplay(0);
	}
	/// <summary>
	/// Confirming loads the Gacya_story scene.
	/// </summary>
	public void Select_OK(){ Application.LoadLevel("Gacya_story"); }
	/// <summary>
	/// Declining plays clip 1 and hides the confirmation again.
	/// </summary>
	public void Select_NO(){
		BGMplay(1);
		lastmessage.SetActive(false);

	}

	/// <summary>
	/// BGMno indexes BGM directly, so an index outside the array throws IndexOutOfRangeException.
	/// </summary>
	public void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	/// <summary>
	/// Works like BGMplay, but uses BGM2 and audioSource2.
	/// </summary>
	public void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}


	/// <summary>
	/// Resets the step counter so the next speaknext call shows step 1 again.
	/// </summary>
	public void Main() { val = 0; }

}
