/*
 * Runs an extra stage's scene. Each left click is raycast into the world, and the name of the
 * object it hits picks a dialogue. The dialogue is shown after CHARASTOP freezes the player's
 * controls, and SpeakFalse later restores them. chara_val records whose dialogue was opened last,
 * and val is the step counter shared by the coroutine dialogues speaknext and speaknext2. When
 * js.gameflag[1] becomes true, Update turns it into gameflag[2], which switches characters to
 * their alternate lines. The stage ends by loading stageselect, either at the last step of
 * speaknext2 or when an object named chara_taro2 enters this object's trigger.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Click_StageEX : MonoBehaviour
{
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject flame;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame04;
	public GameObject flame_tuto1;
	public GameObject UIcamera;
	public GameObject UIcamera2;
	public GameObject chara_miko;
	public GameObject chara_miko_old;
	public GameObject chara_taromaru;
	public GameObject chara_bucyo;
	public GameObject chara_runaru;
	public GameObject chara_kaicyo;
	public GameObject chara_homare;
	public GameObject chara_neo;
	public GameObject chara_neo_old;
	public GameObject chara_miwa;
	public GameObject chara_minami;
	/// <summary>
	/// Set by Update to 0, 2, 3, 4, 5, 7, 8 or 9 before a character's dialogue opens. SpeakFalse
	/// reads it to choose that character's resting animation.
	/// </summary>
	public int chara_val;
	/// <summary>
	/// Each call to speaknext or speaknext2 increments this before checking it, so resetting it to
	/// 0 makes the next call run step 1.
	/// </summary>
	public int val;
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_item_mini;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara2;
	public UISprite picturesprite_chara_face;
	public GameObject memopic;
	public GameObject itempic;
	public GameObject itempic_mini;
	public GameObject itempic_get;
	public GameObject charapic;
	public GameObject charapic_face;
	public GameObject charapic2;
	public GameObject clickstop;
	public GameObject mainchara;
	public GameObject itemselect;
	public GameObject door;
	public GameObject stageclear;
	public GameObject anotheropen;
	public GameObject giveup;
	public GameObject giveup_icon;
	public GameObject action_icon;
	/// <summary>
	/// Indexed like equipitem: ACTION turns action_col[i] on for 0.1 seconds when slot i is set.
	/// </summary>
	public GameObject[] action_col = new GameObject[6];
	public GameObject twitter_icon;
	public GameObject fadein;
	public TweenAlpha ef2;
	public GameObject fadein2;
	public TweenAlpha ef3;
	public GameObject aa;
	public Game_item_miko js;
	/// <summary>
	/// Object hit by the latest left click, or null when the ray hit nothing.
	/// </summary>
	public GameObject sc;

	public virtual void Start()
	{
		js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));
		// A soundONOFF of 0 shows BGMBOX and starts audioSource2, and 1 mutes, stops and hides
		// them. Any other value leaves both as they are in the scene.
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
		// Sets item entries 0 to 4 true at stage start. Step 1 of speaknext clears all five again.
		js.item[0] = true;
		js.item[1] = true;
		js.item[02] = true;
		js.item[3] = true;
		js.item[4] = true;
		// Controls stay frozen until SpeakFalse runs, so the opening clear-condition message must
		// be dismissed before the player can move.
		CHARASTOP();
		BGMplay(0);
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]ステージEX\u3000クリア条件\n「ミコと話をしよう」";
	}

	public virtual void Update()
	{
		// Reactivated every frame, so a click on Sel_col hides UIcamera2 only until the next
		// Update.
		UIcamera2.SetActive(true);
		if (Input.GetMouseButtonDown(0))
		{
			// A click that hits nothing returns at once, which also skips the gameflag[1] check at
			// the end of Update for that frame.
			sc = CLICK();
			if (!sc)
			{
				return;
			}
			if (sc.name == "Sel_col")
			{
				UIcamera2.SetActive(false);
			}
			// チェックポイントミコ１
			if (sc.name == "chara_miko2-")
			{
				// These two hyphenated names only show a fixed message and leave chara_val
				// unchanged, so SpeakFalse afterwards restores whichever character was set last.
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n\u3000ミコちゃんが眠っている\n\u3000…まるで死んでいるかのように";
			}
			if (sc.name == "chara_neo-")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n\u3000ネオさんが眠っている\n\u3000…まるで死んでいるかのように";
			}
			// val is reset before StartCoroutine so speaknext2 runs step 1. The return skips the
			// remaining name checks and the gameflag[1] check for this frame.
			if (sc.name == "chara_miko2")
			{
				BGMplay(0);
				chara_val = 0;
				CHARASTOP();
				speak.SetActive(true);
				flame04.SetActive(true);
				flame02.SetActive(false);
				val = 0;
				StartCoroutine(speaknext2());
				return;
			}
			// チェックポイントロナル
			if (sc.name == "chara_runaru")
			{
				BGMplay(0);
				chara_val = 2;
				// gameflag[2] is only set by Update after it sees gameflag[1], so each character
				// below has one line before that point and another after it.
				if (js.gameflag[2])
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_runaru00";
					speak.SetActive(true);
					speaktext.text = "なんだか嫌な気配が消えた気がするよ\nこの異変もこれで本当に終わりだね";
					sc.animation.CrossFade("chara_runaru@sit2", 0.3f);
				}
				else
				{
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName = "chara_runaru00";
					picturesprite_chara_face.spriteName = "chara_runaru04";
					speak.SetActive(true);
					speaktext.text = "ミコちゃんとネオさんが\n深く眠って目覚めない？\n…疲れちゃってるのかな？\nそれともまさか…";
					sc.animation.CrossFade("chara_runaru@sit2", 0.3f);
				}
			}
			// チェックポイント会長
			if (sc.name == "chara_kaicyo")
			{
				BGMplay(0);
				chara_val = 3;
				if (js.gameflag[2])
				{
					CHARASTOP();
					charapic2.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara2.spriteName = "chara_kaicyo00";
					picturesprite_chara_face.spriteName = "chara_kaicyo01";
					speak.SetActive(true);
					speaktext.text = "さて学校へ帰ったら\nまた生徒会の仕事が山のように…\nれげぶのことは今回は\n見逃すことにしましょう…今回は";
					sc.animation.CrossFade("chara_runaru@sit2", 0.3f);
				}
				else
				{
					CHARASTOP();
					charapic2.SetActive(true);
					picturesprite_chara2.spriteName = "chara_kaicyo00";
					speak.SetActive(true);
					speaktext.text = "皆揃って帰るのが一番です\nしかしタロウマル君\nあなたはミコさんのことを…\nいやなんでもないです";
					sc.animation.CrossFade("chara_runaru@sit2", 0.3f);
				}
			}
			// チェックポイント誉
			if (sc.name == "chara_homare")
			{
				BGMplay(0);
				chara_val = 4;
				if (js.gameflag[2])
				{
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName = "chara_homare00";
					picturesprite_chara_face.spriteName = "chara_homare01";
					speak.SetActive(true);
					speaktext.text = "どうやら一段落ついたようだな\nしかし真に恐ろしきはあのミナミ君\nなのではないだろうか…？";
					sc.animation.CrossFade("chara_taromaru@sit5", 0.3f);
				}
				else
				{
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName = "chara_homare00";
					picturesprite_chara_face.spriteName = "chara_homare03";
					speak.SetActive(true);
					speaktext.text = "あの廃村からは脱出した…\nだがどうにもまだ妙な気配が…\n現にまだ君は変身できるのだろう？";
					sc.animation.CrossFade("chara_taromaru@sit5", 0.3f);
				}
			}
			// チェックポイント部長
			if (sc.name == "chara_bucyo")
			{
				BGMplay(0);
				chara_val = 5;
				if (js.gameflag[2])
				{
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					picturesprite_chara_face.spriteName = "chara_bucyo01";
					speak.SetActive(true);
					speaktext.text = "今回も俺は役に立てたか怪しいな\nま…皆無事やったんが一番やけど";
					sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
				}
				else
				{
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					picturesprite_chara_face.spriteName = "chara_bucyo03";
					speak.SetActive(true);
					speaktext.text = "なんやろなー\nとりあえず色々見てみる\nやっぱこれが大事かもしれんな";
					sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
				}
			}
			// チェックポイントネオ
			if (sc.name == "chara_neo")
			{
				BGMplay(0);
				// chara_neo has a single line with no gameflag[2] branch.
				chara_val = 7;
				CHARASTOP();
				charapic2.SetActive(true);
				charapic_face.SetActive(true);
				picturesprite_chara2.spriteName = "chara_neo00";
				picturesprite_chara_face.spriteName = "chara_neo06";
				speak.SetActive(true);
				speaktext.text = "ううん…眠っちゃってたのか\nいや…またお前に助けられたような\nそんな気がするぜ…\nお前…意外といい男だな";
				sc.animation.CrossFade("chara_neo@down2", 0.3f);
			}
			// チェックポイントミワ
			if (sc.name == "chara_miwa")
			{
				BGMplay(0);
				chara_val = 8;
				if (js.gameflag[2])
				{
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName = "chara_miwa00";
					picturesprite_chara_face.spriteName = "chara_miwa03";
					speak.SetActive(true);
					speaktext.text = "ああ…不気味な気配が消えていく\n残念な限りですよ…ふひひ…\nでもまたそのうちに\n異変が起きそうな気がしますよ";
					sc.animation.CrossFade("chara_taromaru@sit5", 0.3f);
				}
				else
				{
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName = "chara_miwa00";
					picturesprite_chara_face.spriteName = "chara_miwa01";
					speak.SetActive(true);
					speaktext.text = "まだなにやら妙な感じが…\nこういう時はミナミさんの\n特質な能力を借りればなんとか…\nなっちゃう気もします";
					sc.animation.CrossFade("chara_taromaru@sit5", 0.3f);
				}
			}
			// チェックポイントミナミ
			if (sc.name == "chara_minami")
			{
				BGMplay(0);
				chara_val = 9;
				if (js.gameflag[2])
				{
					CHARASTOP();
					charapic2.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara2.spriteName = "chara_minami00";
					picturesprite_chara_face.spriteName = "chara_minami03";
					speak.SetActive(true);
					speaktext.text = "タロちゃんに奥に押し込まれて何か\nされるんじゃないかと期待したっす\n…嘘っすよ…タロちゃんには\nミコっちがいるっすもんね";
					sc.animation.CrossFade("chara_minami@speak", 0.3f);
				}
				else
				{
					CHARASTOP();
					charapic2.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara2.spriteName = "chara_minami00";
					picturesprite_chara_face.spriteName = "chara_minami01";
					speak.SetActive(true);
					speaktext.text = "おや？タロちゃん\nあたしに何か用っすか？\nうーん…それにしても\nなかなか到着しないっすね";
					sc.animation.CrossFade("chara_minami@speak", 0.3f);
				}
			}
		}
		// Checked every frame, whether or not there was a click. Clearing gameflag[1] here makes
		// this run once each time the flag is raised. gameflag[2] then selects the alternate lines
		// above, and val is reset so speaknext starts at step 1.
		if (js.gameflag[1])
		{
			chara_miko.animation.CrossFade("chara_taromaru@sitdown", 0.3f);
			js.gameflag[2] = true;
			js.gameflag[1] = false;
			val = 0;
			StartCoroutine(speaknext());
		}
	}

	/// <summary>
	/// Casts a ray from the main camera through the mouse position, up to 100 units. Returns the
	/// hit collider's GameObject, or null on a miss, so objects without colliders cannot be
	/// clicked.
	/// </summary>
	public virtual GameObject CLICK()
	{
		Ray ray = new Ray();
		RaycastHit hit = new RaycastHit();
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		return !Physics.Raycast(ray, out hit, 100) ? null : hit.collider.gameObject;
	}

	/// <summary>
	/// Freezes player input for a dialogue, action or prompt. It disables puniCon_taro and clears
	/// its flg, destroys its insObj and insObj2, shows clickstop, and hides the item, give-up,
	/// action and share icons. SpeakFalse re-enables the component and the icons, but not flg or
	/// the destroyed objects.
	/// </summary>
	public virtual void CHARASTOP()
	{
		((puniCon_taro)UIcamera2.GetComponent(typeof(puniCon_taro))).enabled = false;
		((puniCon_taro)UIcamera2.GetComponent(typeof(puniCon_taro))).flg = false;
		UnityEngine.Object.Destroy(((puniCon_taro)UIcamera2.GetComponent(typeof(puniCon_taro))).insObj);
		UnityEngine.Object.Destroy(((puniCon_taro)UIcamera2.GetComponent(typeof(puniCon_taro))).insObj2);
		clickstop.SetActive(true);
		itemselect.SetActive(false);
		giveup_icon.SetActive(false);
		action_icon.SetActive(false);
		twitter_icon.SetActive(false);
		mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
	}

	/// <summary>
	/// Advances the scene that follows gameflag[1] by one step per call, choosing the step by val
	/// after incrementing it. Step 1 fades out, changes equipment and items, swaps the old
	/// character models for the new ones, fades back in and shows a message framed by flame03. Step
	/// 2 restores flame02 and starts clip 1 on the second audio source. Values above 2 do nothing.
	/// </summary>
	public virtual IEnumerator speaknext()
	{
		val++;
		// Logs one more than the new step, so step 1 prints 2.
		print(val+1);
		if (val == 1)
		{
			CHARASTOP();
			BGMplay(11);
			ef3 = (TweenAlpha)fadein2.GetComponent(typeof(TweenAlpha));
			ef3.Play(true);
			fadein2.SetActive(true);
			// The equipment, item and model changes happen between the two 0.5 second waits, while
			// fadein2 is active.
			yield return new WaitForSeconds(0.5f);
			// Leaves only equipment slot 0 set, so ACTION then runs only the first sequence.
			js.equipitem[0] = true;
			js.equipitem[1] = false;
			js.equipitem[2] = false;
			js.equipitem[3] = false;
			js.equipitem[4] = false;
			js.equipitem[5] = false;
			js.item[1] = false;
			js.item[2] = false;
			js.item[3] = false;
			js.item[4] = false;
			js.item[0] = false;
			chara_miko.SetActive(true);
			chara_neo.SetActive(true);
			chara_miko_old.SetActive(false);
			chara_neo_old.SetActive(false);
			ef3.Play(false);
			yield return new WaitForSeconds(0.5f);
			fadein2.SetActive(false);
			speak.SetActive(true);
			flame03.SetActive(true);
			flame02.SetActive(false);
			speaktext.text = "\nミナミの不思議な力が発動した";
		}
		if (val == 2)
		{
			// This replaces the clip Start began on audioSource2. Play does not change mute, so if
			// Start muted that source it stays silent.
			BGM2play(1);
			BGMplay(0);
			chara_taromaru.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "うーん…相変わらず\nミナミさんは存在がずるい…\nでもこれでたぶんミコちゃんも…";
			flame03.SetActive(false);
			flame02.SetActive(true);
		}
	}

	// 会話でChackPoint・最終回
	public virtual IEnumerator speaknext2()
	{
		// Final conversation, one line per call. Steps 1 to 5 alternate the two characters'
		// speaking and idle animations and their portraits. Step 6 hides the dialogue, fades out
		// for 0.6 seconds, shows stageclear with clip 6, and loads stageselect 1.4 seconds later,
		// two seconds after the step began. BGMplay(0) runs before the checks, so every call plays
		// clip 0, including calls past step 6 that do nothing else.
		val++;
		print(val+1);
		BGMplay(0);
		if (val == 1)
		{
			chara_taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);
			speaktext.text = "ミコちゃん";
		}
		if (val == 2)
		{
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_miko+00";
			picturesprite_chara_face.spriteName = "chara_miko+03";
			chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			chara_miko.animation.CrossFade("chara_taromaru@sitdown_speak", 0.3f);
			speaktext.text = "タロマル…私寝てた？\n悪い夢を見てた気がするわ";
		}
		if (val == 3)
		{
			// Step 3 hides both portraits while the player character speaks. Step 4 shows
			// charapic2 again but leaves charapic_face hidden.
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			chara_miko.animation.CrossFade("chara_taromaru@sitdown", 0.3f);
			chara_taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);
			speaktext.text = "良かった…\nミコちゃんが無事で…\n大丈夫…悪い夢からは覚めたんだよ";
		}
		if (val == 4)
		{
			charapic2.SetActive(true);
			picturesprite_chara2.spriteName = "chara_miko+00";
			chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			chara_miko.animation.CrossFade("chara_taromaru@sitdown_speak", 0.3f);
			speaktext.text = "うーん…よくわかんないけど\nまたアンタに助けられたみたいね\nタロマル";
		}
		if (val == 5)
		{
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_miko+00";
			picturesprite_chara_face.spriteName = "chara_miko+07";
			chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			chara_miko.animation.CrossFade("chara_taromaru@sitdown_speak", 0.3f);
			speaktext.text = "ありがとう…タロウマル…";
		}
		if (val == 6)
		{
			speak.SetActive(false);
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			Application.LoadLevel("stageselect");
		}
	}

	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the waits below work. Only an
	/// object named chara_taro2 ends the stage this way.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "chara_taro2")
		{
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			// The flag is written just before the scene loads, so it is saved only if this
			// coroutine survives both waits. A coroutine stops if its object is disabled or
			// destroyed.
			StageSaveFlag.stage06taro = 1;
			Application.LoadLevel("stageselect");
		}
	}

	/// <summary>
	/// Hands control back after a dialogue, popup or action. It clears the text, hides every
	/// picture popup and clickstop, re-enables puniCon_taro and shows the icons CHARASTOP hid.
	/// chara_val then puts the last addressed character into its resting animation. Value 6, or any
	/// value not listed below, leaves the characters as they are.
	/// </summary>
	public virtual void SpeakFalse()
	{
		speaktext.text = (string.Empty);
		clickstop.SetActive(false);
		((puniCon_taro)UIcamera2.GetComponent(typeof(puniCon_taro))).enabled = true;
		charapic.SetActive(false);
		charapic_face.SetActive(false);
		charapic2.SetActive(false);
		itempic.SetActive(false);
		itempic_mini.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		itemselect.SetActive(true);
		giveup_icon.SetActive(true);
		action_icon.SetActive(true);
		twitter_icon.SetActive(true);
		mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
		if (chara_val == 0)
		{
			chara_miko.animation.CrossFade("chara_taromaru@sitdown", 0.3f);
		}
		if (chara_val == 1)
		{
			chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
		}
		if (chara_val == 2)
		{
			chara_runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
		}
		if (chara_val == 3)
		{
			chara_kaicyo.animation.CrossFade("chara_runaru@sit", 0.3f);
		}
		if (chara_val == 4)
		{
			chara_homare.animation.CrossFade("chara_taromaru@sit", 0.3f);
		}
		if (chara_val == 5)
		{
			chara_bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
		}
		if (chara_val == 7)
		{
			chara_neo.animation.CrossFade("chara_neo@down2", 0.3f);
		}
		if (chara_val == 8)
		{
			chara_miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
		}
		if (chara_val == 9)
		{
			chara_minami.animation.CrossFade("chara_minami@idel", 0.3f);
		}
	}

	/// <summary>
	/// Opens the give-up prompt and freezes controls. GiveupOK leaves the stage, and GiveupNG
	/// closes the prompt and restores controls through SpeakFalse.
	/// </summary>
	public virtual void GiveupSel()
	{
		BGMplay(0);
		giveup.SetActive(true);
		CHARASTOP();
	}

	public virtual void GiveupOK()
	{
		BGMplay(0);
		Application.LoadLevel("stageselect");
	}

	public virtual void GiveupNG()
	{
		BGMplay(7);
		giveup.SetActive(false);
		SpeakFalse();
	}

	public virtual void TWT()
	{
		Application.OpenURL(RuntimeServices.op_Addition("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text=", WWW.EscapeURL("現在ＥＸ面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」")));
	}

	/// <summary>
	/// Checks equipment slots 0 to 5 in order and runs the sequence of every slot that is set, one
	/// after another. Each sequence freezes controls, plays an animation, and enables action_col[i]
	/// for 0.1 seconds. Its rigidbody is woken so the physics step includes it at once. The
	/// sequence then idles the player and calls SpeakFalse. Slot 0 takes 0.1 + 0.5 + 0.1 + 0.3 +
	/// 0.3 = 1.3 seconds.
	/// </summary>
	public virtual IEnumerator ACTION()
	{
		if (js.equipitem[0])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@think", 0.3f);
			yield return new WaitForSeconds(0.5f);
			action_col[0].SetActive(true);
			action_col[0].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[0].SetActive(false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[1])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			// Slots 1 to 5 also play a sound partway through, using clips 1, 12, 13, 14 and 15 in
			// slot order.
			mainchara.animation.CrossFade("chara_taro@docter", 0.3f);
			yield return new WaitForSeconds(0.5f);
			BGMplay(1);
			action_col[1].SetActive(true);
			action_col[1].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[1].SetActive(false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[2])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_taro@money", 0.3f);
			yield return new WaitForSeconds(0.4f);
			BGMplay(12);
			action_col[2].SetActive(true);
			action_col[2].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[2].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[3])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_taro@waiter", 0.3f);
			yield return new WaitForSeconds(0.1f);
			BGMplay(13);
			yield return new WaitForSeconds(0.3f);
			action_col[3].SetActive(true);
			action_col[3].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[4])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_taro@guard", 0.3f);
			BGMplay(14);
			yield return new WaitForSeconds(0.4f);
			action_col[4].SetActive(true);
			action_col[4].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[4].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[5])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_taro@jump", 0.3f);
			yield return new WaitForSeconds(0.4f);
			BGMplay(15);
			yield return new WaitForSeconds(0.3f);
			action_col[5].SetActive(true);
			action_col[5].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[5].SetActive(false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
	}

	/// <summary>
	/// Replaces audioSource's clip and restarts it, cutting off anything still playing on that
	/// source. BGMno must be a valid index into BGM.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	/// <summary>
	/// Works like BGMplay but uses audioSource2 and BGM2, so the two sources play independently.
	/// </summary>
	public virtual void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}

	/// <summary>
	/// Resets chara_val to the first character's case and val to 0, so the next dialogue coroutine
	/// starts at step 1.
	/// </summary>
	public virtual void Main()
	{
		chara_val = 0;
		val = 0;
	}
}
