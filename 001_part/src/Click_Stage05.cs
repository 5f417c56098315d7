/*
 * Runs the clickable scene of stage 05. Each left click casts a ray from the main camera and, by
 * the hit object's name, shows a dialogue line with portrait and animation; a miss does nothing.
 * Showing dialogue calls CHARASTOP, which turns off the puniCon component on UIcamera2 and hides
 * the item, give-up, action and share icons. SpeakFalse undoes this and sends the last speaker,
 * chosen by chara_val, back to idle. ACTION plays the equipped item's move by briefly enabling one
 * action_col object. OnTriggerEnter ends the stage when chara_miko2 enters this object's trigger.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Click_Stage05 : MonoBehaviour
{
	/// <summary>
	/// Clips for BGMplay on audioSource, indexed by the number passed in; every index used below
	/// must exist in the array assigned on the component.
	/// </summary>
	public AudioClip[] BGM;

	public AudioSource audioSource;

	/// <summary>
	/// Clips for BGM2play on audioSource2, the source Start plays or mutes from the sound setting.
	/// </summary>
	public AudioClip[] BGM2;

	public AudioSource audioSource2;

	public GameObject BGMBOX;

	public UILabel speaktext;

	public GameObject speak;

	public GameObject flame;

	public GameObject flame02;

	public GameObject flame03;

	public GameObject flame_tuto1;

	/// <summary>
	/// UIcamera2 carries the puniCon component that CHARASTOP disables and SpeakFalse enables
	/// again.
	/// </summary>
	public GameObject UIcamera;

	public GameObject UIcamera2;

	public GameObject chara_taromaru;

	public GameObject chara_runaru;

	public GameObject chara_kaicyo;

	public GameObject chara_homare;

	public GameObject chara_bucyo;

	public GameObject chara_cat;

	public GameObject chara_cat1;

	public GameObject chara_cat2;

	public GameObject chara_cat3;

	/// <summary>
	/// Records the last character spoken to, so SpeakFalse knows which one to return to idle: 2 and
	/// 5 are set below, and 6 covers all four cats together.
	/// </summary>
	public int chara_val;

	public int val;

	public UISprite picturesprite_memo;

	public UISprite picturesprite_item;

	public UISprite picturesprite_item_mini;

	public UISprite picturesprite_chara;

	public UISprite picturesprite_chara_face;

	public GameObject memopic;

	public GameObject itempic;

	public GameObject itempic_mini;

	public GameObject charapic;

	public GameObject charapic2;

	public GameObject charapic_face;

	/// <summary>
	/// Shown while dialogue or an action is running and hidden again by SpeakFalse.
	/// </summary>
	public GameObject clickstop;

	public GameObject mainchara;

	public GameObject itemselect;

	public GameObject next01off;

	public GameObject box;

	public GameObject none;

	public GameObject stageclear;

	public GameObject anotheropen;

	public GameObject simbol;

	public GameObject giveup;

	public GameObject giveup_icon;

	public GameObject action_icon;

	/// <summary>
	/// One object per equipitem slot; ACTION enables entry i for 0.1 seconds when slot i is
	/// equipped.
	/// </summary>
	public GameObject[] action_col;

	public GameObject twitter_icon;

	public GameObject fadein;

	public TweenAlpha ef2;

	public GameObject aa;

	/// <summary>
	/// Fetched in Start from aa; item and equipitem on it are read as per-slot flags.
	/// </summary>
	public Game_item_miko js;

	/// <summary>
	/// Last object hit by CLICK; it is null after a miss, and Update returns early in that case.
	/// </summary>
	public GameObject sc;

	/// <summary>
	/// Default array sizes. Unity's serializer replaces these public arrays with the ones set on
	/// the component.
	/// </summary>
	public Click_Stage05()
	{
		BGM = new AudioClip[6];
		BGM2 = new AudioClip[3];
		action_col = new GameObject[6];
	}

	public virtual void Start()
	{
		// Must run before the item flags below are written, since js is null until this line.
		js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));
		// Only the values 0 and 1 are handled; any other value leaves audioSource2 and BGMBOX as
		// they are.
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
		// Locks input so that the goal message below behaves like any other dialogue and is closed
		// by SpeakFalse.
		CHARASTOP();
		BGMplay(0);
		js.item[0] = true;
		js.item[1] = true;
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]ステージ05　クリア条件\n「次に進むべき道を見つけよう」";
	}

	public virtual void Update()
	{
		// Re-enabled at the start of every frame, so hiding it for a Sel_col hit lasts only until
		// the next Update.
		UIcamera2.SetActive(true);
		if (Input.GetMouseButtonDown(0))
		{
			sc = CLICK();
			// Uses Unity's object truth test, which is false for a miss or for an object that has
			// been destroyed.
			if (!sc)
			{
				return;
			}
			if (sc.name == "Sel_col")
			{
				UIcamera2.SetActive(false);
			}
			// Scenery objects share one pattern: lock input, play clip 0 and show a fixed line.
			if (sc.name == "woodbox")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n年季の入った木箱があるわね\n[FFFD77]ちょっとした衝撃で壊れそうだけど？";
			}
			else if (sc.name == "plaza_Board")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n共同掲示板みたいなものかしら\n特に何か書かれてるわけでもないわね";
			}
			else if (sc.name == "plaza_Stop")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\nしっかりした板で封鎖されているわ\nなんだか先へは進めなさそうよ…";
			}
			else if (sc.name == "plaza_Busstop")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n随分古びたバス停の標識柱ね\n「現在運行は休止しています」だって";
			}
			else if (sc.name == "plaza_Poster")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n時代を感じるポスターだわ\nもう何年もそのままなんでしょうね";
			}
			else if (sc.name == "plaza2_Beverages")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\nこれまた古い自動販売機ね\n電源は入ってないみたいね";
			}
			else if (sc.name == "plaza2_Door")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n何のお店かしら…？\n扉はしっかりと閉じてびくともしないわよ";
			}
			else if (sc.name == "chara_runaru")
			{
				BGMplay(0);
				chara_val = 2;
				// These checks are separate ifs, not else-ifs, so if several slots were equipped
				// the last true one would set the text shown.
				if (js.equipitem[0])
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_runaru00";
					speak.SetActive(true);
					speaktext.text = "うーん…太郎丸くんは生徒会長さんに\n連れて行かれちゃったみたいだね\nミコちゃんには私がいるよ…なんてね";
					sc.animation.CrossFade("chara_runaru@speak", 0.3f);
				}
				if (js.equipitem[1])
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_runaru00";
					speak.SetActive(true);
					speaktext.text = "アクションボタンの使い方は慣れた？\nキックは反応が分かりやすくていいよね";
					sc.animation.CrossFade("chara_runaru@speak", 0.3f);
				}
				if (js.equipitem[2])
				{
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName = "chara_runaru00";
					picturesprite_chara_face.spriteName = "chara_runaru01";
					speak.SetActive(true);
					speaktext.text = "この辺にも猫ちゃんが結構いるね\n動物って可愛いよね…！\n[FFFD77]話すことが出来たらどれだけ良いだろう";
					sc.animation.CrossFade("chara_runaru@speak", 0.3f);
				}
			}
			else if (sc.name == "chara_bucyo")
			{
				BGMplay(0);
				chara_val = 5;
				if (js.equipitem[0])
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					speak.SetActive(true);
					speaktext.text = "服の説明やったら俺に任せといてや\n着替えて話しかけてくれれば\nそれがどんな感じの効果か\nなんとなーく説明したるで！";
					sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
				}
				if (js.equipitem[1])
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					speak.SetActive(true);
					speaktext.text = "お！「チャイナ服」やな\nキックで一部のモノは破壊できそうや\n外見的特徴はおだんごと真っ赤な色やろか";
					sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
				}
				if (js.equipitem[2])
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					speak.SetActive(true);
					speaktext.text = "お！「着ぐるみ」やな\n身も心も猫で猫の気持ちが分かるとか？\nしかしそれにしても真っ白やなぁ～";
					sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
				}
			}
			else if (sc.name == "chara_cat")
			{
				// chara_val 6 makes SpeakFalse return all four cats to idle, whichever one was
				// clicked.
				chara_val = 6;
				CHARASTOP();
				speak.SetActive(true);
				BGMplay(8);
				// With slot 2 equipped the cats form a chain: clicking chara_cat reveals
				// chara_cat1, then chara_cat2, then chara_cat3, and the last one only gives a
				// hint. Without slot 2 each cat just meows.
				if (js.equipitem[2])
				{
					speaktext.text = "にゃー…箱は居心地がいいにゃー\n次に進めそうなところ？\nそうだにゃあ…[FFFD77]クロが知ってるかも…\n[FFFFFF]探してみてにゃ";
					sc.animation.CrossFade("chara_cat@speak", 0.3f);
					chara_cat1.SetActive(true);
				}
				else
				{
					speaktext.text = "\n　にゃ～ん…\n　灰色の猫がいる…野良猫だろう";
					sc.animation.CrossFade("chara_cat@speak", 0.3f);
				}
			}
			else if (sc.name == "chara_cat1")
			{
				chara_val = 6;
				CHARASTOP();
				speak.SetActive(true);
				BGMplay(8);
				if (js.equipitem[2])
				{
					speaktext.text = "次に進めそうなところ？\nそうだにゃあ…[FFFD77]トラが知ってるかも…\n[FFFFFF]探してみてにゃ";
					sc.animation.CrossFade("chara_cat@speak", 0.3f);
					chara_cat2.SetActive(true);
				}
				else
				{
					speaktext.text = "\n　にゃ～ん…\n　黒猫がいる…野良猫だろう";
					sc.animation.CrossFade("chara_cat@speak", 0.3f);
				}
			}
			else if (sc.name == "chara_cat2")
			{
				chara_val = 6;
				CHARASTOP();
				speak.SetActive(true);
				BGMplay(8);
				if (js.equipitem[2])
				{
					speaktext.text = "次に進めそうなところ？\nそうだにゃあ…[FFFD77]シロが知ってるかも…\n[FFFFFF]探してみてにゃ";
					sc.animation.CrossFade("chara_cat@speak", 0.3f);
					chara_cat3.SetActive(true);
				}
				else
				{
					speaktext.text = "\n　にゃ～ん…\n　トラ猫がいる…野良猫だろう";
					sc.animation.CrossFade("chara_cat@speak", 0.3f);
				}
			}
			else if (sc.name == "chara_cat3")
			{
				chara_val = 6;
				CHARASTOP();
				speak.SetActive(true);
				BGMplay(8);
				if (js.equipitem[2])
				{
					speaktext.text = "進めそうなとこ？そうだにゃ～ん…\n[FFFD77]扉の前で「にゃあ」と\n３回鳴くと扉が開くんだにゃ\n[FFFFFF]役に立つかにゃ？";
					sc.animation.CrossFade("chara_cat@speak", 0.3f);
				}
				else
				{
					speaktext.text = "\n　にゃ～ん…\n　白猫がいる…野良猫だろう";
					sc.animation.CrossFade("chara_cat@speak", 0.3f);
				}
			}
		}
	}

	public virtual GameObject CLICK()
	{
		Ray ray = default(Ray);
		RaycastHit hit = default(RaycastHit);
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Hits are checked only up to 100 units from the camera, and only objects with colliders
		// can be returned.
		return (!Physics.Raycast(ray, out hit, 100)) ? null : hit.collider.gameObject;
	}

	/// <summary>
	/// Freezes player control for dialogue and actions: it disables puniCon, clears its flg and
	/// destroys its two spawned objects, then blocks clicks and hides the HUD icons. SpeakFalse is
	/// the counterpart that restores them, though it does not set flg back.
	/// </summary>
	public virtual void CHARASTOP()
	{
		((MonoBehaviour)UIcamera2.GetComponent(typeof(puniCon))).enabled = false;
		((puniCon)UIcamera2.GetComponent(typeof(puniCon))).flg = false;
		UnityEngine.Object.Destroy(((puniCon)UIcamera2.GetComponent(typeof(puniCon))).insObj);
		UnityEngine.Object.Destroy(((puniCon)UIcamera2.GetComponent(typeof(puniCon))).insObj2);
		clickstop.SetActive(true);
		itemselect.SetActive(false);
		giveup_icon.SetActive(false);
		action_icon.SetActive(false);
		twitter_icon.SetActive(false);
		mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
	}

	/// <summary>
	/// Unity runs an IEnumerator message as a coroutine, so the waits below delay the scene change
	/// without blocking the frame.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "chara_miko2")
		{
			// The fade starts first and input is locked. Stage clear shows 0.6 seconds later, and
			// the scene loads after another 1.4 seconds, 2.0 seconds in total.
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			// Saves the next stage as available before leaving, so the stage select scene can read
			// it.
			StageSaveFlag.stage06 = 1;
			Application.LoadLevel("stageselect");
		}
	}

	/// <summary>
	/// Closes any dialogue and returns the scene to its controllable state; GiveupNG and every
	/// ACTION branch end here.
	/// </summary>
	public virtual void SpeakFalse()
	{
		speaktext.text = string.Empty;
		clickstop.SetActive(false);
		((MonoBehaviour)UIcamera2.GetComponent(typeof(puniCon))).enabled = true;
		charapic.SetActive(false);
		charapic2.SetActive(false);
		charapic_face.SetActive(false);
		itempic.SetActive(false);
		itempic_mini.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		itemselect.SetActive(true);
		giveup_icon.SetActive(true);
		action_icon.SetActive(true);
		twitter_icon.SetActive(true);
		mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
		// Only the character stored in chara_val goes back to idle; 0, the value Main sets,
		// matches none of these branches.
		if (chara_val == 1)
		{
			chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
		}
		if (chara_val == 2)
		{
			chara_runaru.animation.CrossFade("chara_runaru@idel", 0.3f);
		}
		if (chara_val == 3)
		{
			chara_kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
		}
		if (chara_val == 4)
		{
			chara_homare.animation.CrossFade("chara_homare@idel", 0.3f);
		}
		if (chara_val == 5)
		{
			chara_bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
		}
		if (chara_val == 6)
		{
			chara_cat.animation.CrossFade("chara_cat@idel", 0.3f);
			chara_cat1.animation.CrossFade("chara_cat@idel", 0.3f);
			chara_cat2.animation.CrossFade("chara_cat@idel", 0.3f);
			chara_cat3.animation.CrossFade("chara_cat@idel", 0.3f);
		}
	}

	/// <summary>
	/// Opens the give-up prompt and locks input; GiveupOK leaves the stage and GiveupNG closes it.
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
		// Undoes the CHARASTOP from GiveupSel so that control returns.
		SpeakFalse();
	}

	/// <summary>
	/// Opens a share page whose text parameter is URL-escaped before it is appended to the fixed
	/// prefix.
	/// </summary>
	public virtual void TWT()
	{
		Application.OpenURL(RuntimeServices.op_Addition("http://twitter.com/share?url=http://game.example/app.htm&text=", WWW.EscapeURL("現在５面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」")));
	}

	/// <summary>
	/// One branch per equipitem slot, 0 to 5, and each runs only if its slot is set. For slot 0 the
	/// waits add to 0.1+0.5+0.1+0.3+0.3 = 1.3 seconds before SpeakFalse. If several slots were set,
	/// their sequences would play one after another.
	/// </summary>
	public virtual IEnumerator ACTION()
	{
		if (js.equipitem[0])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@action01", 0.3f);
			yield return new WaitForSeconds(0.5f);
			action_col[0].SetActive(true);
			// Waking the rigidbody makes physics check the newly enabled collider during its
			// 0.1-second window, so it can touch objects it overlaps.
			action_col[0].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[0].SetActive(false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[1])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@china", 0.3f);
			yield return new WaitForSeconds(0.5f);
			BGMplay(9);
			action_col[1].SetActive(true);
			action_col[1].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[1].SetActive(false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[2])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@cat", 0.3f);
			yield return new WaitForSeconds(0.1f);
			BGMplay(8);
			yield return new WaitForSeconds(0.3f);
			action_col[2].SetActive(true);
			action_col[2].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[2].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[3])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@gun", 0.3f);
			yield return new WaitForSeconds(0.3f);
			BGMplay(10);
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(true);
			action_col[3].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[4])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@god", 0.3f);
			yield return new WaitForSeconds(0.2f);
			BGMplay(11);
			yield return new WaitForSeconds(0.2f);
			action_col[4].SetActive(true);
			action_col[4].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[4].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		// This slot plays no sound; its two waits add up to the same 0.4-second windup used by the
		// other branches that take 1.5 seconds.
		if (js.equipitem[5])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@kime", 0.3f);
			yield return new WaitForSeconds(0.1f);
			yield return new WaitForSeconds(0.3f);
			action_col[5].SetActive(true);
			action_col[5].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[5].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
	}

	/// <summary>
	/// Each call replaces the clip on audioSource and restarts it, cutting off any clip still
	/// playing there.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	public virtual void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}

	/// <summary>
	/// Resets both counters to 0, the value that matches no branch in SpeakFalse.
	/// </summary>
	public virtual void Main()
	{
		chara_val = 0;
		val = 0;
	}
}
