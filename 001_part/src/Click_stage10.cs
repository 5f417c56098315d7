/*
 * Runs this stage's scene. Start sets music from a saved sound flag, writes a fixed set of owned
 * and equipped item flags into the shared Game_item_twin component, locks control and shows the
 * objective. Update raycasts each left click and reacts to the hit object's name: the box starts
 * the numbered dialogue in speaknext, and the statue shows a hint. CHARASTOP locks the active
 * character's controls and hides the HUD icons, and SpeakFalse undoes this; change_val picks which
 * of the two playable sides either one acts on. Both clear paths fade out, play a clip, set
 * StageSaveFlag.stage11 to 1 and load the stage select scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Click_Stage10 : MonoBehaviour
{
	/// <summary>
	/// Clips that BGMplay plays on audioSource, picked by the index passed in.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];

	public AudioSource audioSource;

	/// <summary>
	/// Clips for BGM2play on audioSource2, which is also the source Start mutes or plays.
	/// </summary>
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

	public GameObject chara_miko;

	public GameObject chara_taromaru;

	public GameObject chara_taromaru2;

	public GameObject chara_runaru;

	public GameObject chara_kaicyo;

	public GameObject chara_homare;

	public GameObject chara_bucyo;

	public GameObject chara_neo;

	public GameObject chara_miwa;

	public GameObject chara_cat;

	public GameObject chara_cat1;

	public GameObject chara_cat2;

	public GameObject chara_cat3;

	/// <summary>
	/// Picks which character SpeakFalse returns to rest; each value from 0 to 8 maps to one
	/// character or group, and any other value leaves them all alone.
	/// </summary>
	public int chara_val;

	/// <summary>
	/// Step counter for speaknext; Update sets it to 0 before the first step, and each call of
	/// speaknext adds one.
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

	public GameObject charapic;

	public GameObject charapic2;

	public GameObject charapic_face;

	public GameObject mainchara;

	public GameObject box;

	public GameObject stageclear;

	public GameObject stageclear2;

	public GameObject anotheropen;

	public GameObject simbol;

	public GameObject giveup;

	public GameObject giveup_icon;

	public GameObject action_icon;

	/// <summary>
	/// Colliders that ACTION switches on for 0.1 s; the index matches the equipitem slot being
	/// acted on.
	/// </summary>
	public GameObject[] action_col = new GameObject[6];

	public GameObject twitter_icon;

	public GameObject UIcamera_miko;

	public GameObject UIcamera_taro;

	public GameObject UIcamera2_miko;

	public GameObject UIcamera2_taro;

	public GameObject clickstop_miko;

	public GameObject clickstop_taro;

	public GameObject itemselect_miko;

	public GameObject itemselect_taro;

	public GameObject miko_set;

	public GameObject taro_set;

	/// <summary>
	/// 0 means the miko-side controller, camera and item selector are in use; any other value means
	/// the taro side. CHANGE toggles it between 0 and 1.
	/// </summary>
	public int change_val;

	public GameObject change_icon;

	public GameObject iconset;

	public GameObject iconitem;

	public GameObject fadein;

	public GameObject fadein2;

	public TweenAlpha ef2;

	public TweenAlpha ef3;

	public GameObject aa;

	/// <summary>
	/// Fetched from aa in Start; its item and equipitem flags gate the box dialogue and the ACTION
	/// branches.
	/// </summary>
	public Game_item_twin js;

	public GameObject sc;

	public virtual void Start()
	{
		// Fetched first because every later flag write goes through js; if aa has no
		// Game_item_twin these writes fail.
		js = (Game_item_twin)aa.GetComponent(typeof(Game_item_twin));
		// 0 unmutes and plays audioSource2, 1 mutes and stops it, and any other value leaves
		// audioSource2 and BGMBOX as the scene set them.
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
		// Control stays locked behind the objective text until SpeakFalse runs.
		CHARASTOP();
		BGMplay(0);
		// Item slot 4 stays false: Update checks it to see whether the box is already open, and
		// step 2 of speaknext sets it. Equipped slots 0 and 6 choose the first ACTION branch for
		// each side.
		js.item[0] = true;
		js.item[1] = true;
		js.item[2] = true;
		js.item[3] = true;
		js.item[5] = true;
		js.item[6] = true;
		js.item[7] = true;
		js.item[8] = true;
		js.equipitem[0] = true;
		js.equipitem[6] = true;
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]ステージ10　クリア条件\n「十字路の謎を解け！」";
	}

	public virtual void Update()
	{
		// Both secondary UI cameras are re-enabled every frame, so the Sel_col click below hides
		// them only until the next Update.
		UIcamera2_miko.SetActive(true);
		UIcamera2_taro.SetActive(true);
		if (Input.GetMouseButtonDown(0))
		{
			// CLICK returns null when nothing within 100 units is hit; Unity's object-to-bool
			// check then ends this frame's handling.
			sc = CLICK();
			if (!sc)
			{
				return;
			}
			// Matching uses exact GameObject names, so renaming a scene object silently disables
			// its reaction.
			if (sc.name == "Sel_col")
			{
				UIcamera2_miko.SetActive(false);
				UIcamera2_taro.SetActive(false);
			}
			if (sc.name == "obj_box")
			{
				// After item 4 is obtained the box no longer responds, so the dialogue cannot
				// restart.
				if (js.item[4])
				{
					return;
				}
				CHARASTOP();
				speak.SetActive(true);
				flame03.SetActive(true);
				flame02.SetActive(false);
				// Reset so the first call shows step 1; each call advances exactly one step, so
				// the dialogue moves on only as speaknext is called again.
				val = 0;
				StartCoroutine(speaknext());
			}
			// The hint is shown with control locked but nothing here closes it; control returns
			// only when SpeakFalse runs.
			if (sc.name == "Crossroad_jizou")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "[FFFD77]四つの道の先にそれぞれ台座がある\n台座の上で正しく行動をおこすことで\nお前に新たなるチカラを授けよう…\n辿る道筋はもう一つの目が教えてくれる";
			}
		}
	}

	public virtual IEnumerator speaknext()
	{
		// Incremented before the checks, so from val 0 the first call shows step 1 and the eighth
		// shows step 8; a ninth call matches no branch and only plays clip 0.
		val++;
		print(val + 1);
		BGMplay(0);
		if (val == 1)
		{
			mainchara.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "これね！";
		}
		if (val == 2)
		{
			itempic.SetActive(true);
			picturesprite_item.spriteName = "Get_icon05";
			BGMplay(2);
			speaktext.text = "　\n[FFFF00]　　探偵衣装を手に入れた！\n[FFFFFF]　さあ！推理の時間の始まりだ！";
			// This flag is what makes later box clicks in Update return early.
			js.item[4] = true;
			box.animation.CrossFade("box@open", 0.3f);
		}
		if (val == 3)
		{
			itempic.SetActive(false);
			mainchara.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "んん？\nまだなんか箱の中に紙切れが入ってる？\nなんなのかしら…";
		}
		if (val == 4)
		{
			itempic.SetActive(true);
			picturesprite_item.spriteName = "Get_memo";
			speaktext.text = "[FFFD77]「これが最後の衣装にして力です\n　さあ貴女達の中に紛れ込んだ\n　偽者を暴き出してください」";
		}
		if (val == 5)
		{
			itempic.SetActive(false);
			mainchara.animation.CrossFade("chara_miko@down01", 0.3f);
			speaktext.text = "うーん…\n話に出た偽者ってやつよね\n怪しいヤツは結構いるけど\nいったい誰がその偽者なのか…";
		}
		if (val == 6)
		{
			mainchara.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "とにかくみんなで集まって\n違和感とかを突き詰めていけば\nこの異変もなんとかなるはずよ！";
		}
		if (val == 7)
		{
			mainchara.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "さ…とにかく戻りましょ\nここの謎はといたわけだし帰れるはずよ\nタロマルも戻ってるだろうし";
		}
		// Final step: it closes the dialogue, fades in the overlay, waits 0.6 s, shows the clear
		// banner with clip 6, waits another 1.4 s, then unlocks the next stage and leaves, about 2
		// s in all.
		if (val == 8)
		{
			speak.SetActive(false);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			// StageSaveFlag is a static store, so this value survives the scene load that follows.
			StageSaveFlag.stage11 = 1;
			Application.LoadLevel("stageselect");
		}
	}

	public virtual GameObject CLICK()
	{
		// Builds a ray from Camera.main through the cursor. The result is the GameObject owning
		// the hit collider, which may be a child of the object the caller expects by name.
		Ray ray = new Ray();
		RaycastHit hit = new RaycastHit();
		bool flag = false;
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		flag = Physics.Raycast(ray, out hit, 100f);
		return !flag ? null : hit.collider.gameObject;
	}

	/// <summary>
	/// Locks the side given by change_val: it hides the four HUD icons, disables that side's
	/// controller on its UIcamera2 object, clears its flg and destroys its insObj and insObj2,
	/// blocks clicks and sets the character to idle. CHANGE works on the UIcamera objects instead.
	/// </summary>
	public virtual void CHARASTOP()
	{
		giveup_icon.SetActive(false);
		action_icon.SetActive(false);
		twitter_icon.SetActive(false);
		change_icon.SetActive(false);
		if (change_val == 0)
		{
			((puniCon)UIcamera2_miko.GetComponent(typeof(puniCon))).enabled = false;
			((puniCon)UIcamera2_miko.GetComponent(typeof(puniCon))).flg = false;
			UnityEngine.Object.Destroy(((puniCon)UIcamera2_miko.GetComponent(typeof(puniCon))).insObj);
			UnityEngine.Object.Destroy(((puniCon)UIcamera2_miko.GetComponent(typeof(puniCon))).insObj2);
			clickstop_miko.SetActive(true);
			itemselect_miko.SetActive(false);
			chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
		}
		else
		{
			((puniCon_taro)UIcamera2_taro.GetComponent(typeof(puniCon_taro))).enabled = false;
			((puniCon_taro)UIcamera2_taro.GetComponent(typeof(puniCon_taro))).flg = false;
			UnityEngine.Object.Destroy(((puniCon_taro)UIcamera2_taro.GetComponent(typeof(puniCon_taro))).insObj);
			UnityEngine.Object.Destroy(((puniCon_taro)UIcamera2_taro.GetComponent(typeof(puniCon_taro))).insObj2);
			clickstop_taro.SetActive(true);
			itemselect_taro.SetActive(false);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
		}
	}

	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the waits work. Either named
	/// collider entering this trigger clears the stage with the same 0.6 s plus 1.4 s sequence as
	/// dialogue step 8, using CHARASTOP in place of closing the dialogue.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "chara_miko2")
		{
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			StageSaveFlag.stage11 = 1;
			Application.LoadLevel("stageselect");
		}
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
			StageSaveFlag.stage11 = 1;
			Application.LoadLevel("stageselect");
		}
	}

	/// <summary>
	/// Undoes CHARASTOP for the change_val side: it clears the text, hides every picture panel and
	/// the speech window, shows the HUD icons, unblocks clicks and re-enables the controller. It
	/// does not restore flg or the destroyed insObj objects. Value 6 idles all four cat objects
	/// together.
	/// </summary>
	public virtual void SpeakFalse()
	{
		speaktext.text = string.Empty;
		charapic.SetActive(false);
		charapic2.SetActive(false);
		charapic_face.SetActive(false);
		itempic.SetActive(false);
		itempic_mini.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		giveup_icon.SetActive(true);
		action_icon.SetActive(true);
		twitter_icon.SetActive(true);
		change_icon.SetActive(true);
		if (change_val == 0)
		{
			clickstop_miko.SetActive(false);
			((puniCon)UIcamera2_miko.GetComponent(typeof(puniCon))).enabled = true;
			itemselect_miko.SetActive(true);
			chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
		}
		else
		{
			clickstop_taro.SetActive(false);
			((puniCon_taro)UIcamera2_taro.GetComponent(typeof(puniCon_taro))).enabled = true;
			itemselect_taro.SetActive(true);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
		}
		if (chara_val == 0)
		{
			chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
		}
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
			chara_kaicyo.animation.CrossFade("chara_runaru@sit", 0.3f);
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
		if (chara_val == 7)
		{
			chara_neo.animation.CrossFade("chara_neo@idel", 0.3f);
		}
		if (chara_val == 8)
		{
			chara_miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
		}
	}

	/// <summary>
	/// Opens the give-up panel and locks control. GiveupOK then leaves without setting any stage
	/// flag, and GiveupNG closes the panel and restores control through SpeakFalse.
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
		Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text=" + WWW.EscapeURL("現在１０面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"));
	}

	/// <summary>
	/// Change_val 1 switches to the miko side and any other value switches to the taro side. The
	/// character being left becomes kinematic so physics stops moving it, and the one taken over
	/// becomes non-kinematic. The old side's controller has flg cleared and its insObj objects
	/// destroyed, then the miko_set and taro_set groups swap.
	/// </summary>
	public virtual void CHANGE()
	{
		if (change_val == 1)
		{
			itemselect_taro.SetActive(false);
			itemselect_miko.SetActive(true);
			chara_taromaru.rigidbody.isKinematic = true;
			chara_miko.rigidbody.isKinematic = false;
			((puniCon_taro)UIcamera_taro.GetComponent(typeof(puniCon_taro))).flg = false;
			UnityEngine.Object.Destroy(((puniCon_taro)UIcamera_taro.GetComponent(typeof(puniCon_taro))).insObj);
			UnityEngine.Object.Destroy(((puniCon_taro)UIcamera_taro.GetComponent(typeof(puniCon_taro))).insObj2);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			taro_set.SetActive(false);
			miko_set.SetActive(true);
			change_val = 0;
		}
		else
		{
			itemselect_taro.SetActive(true);
			itemselect_miko.SetActive(false);
			chara_taromaru.rigidbody.isKinematic = false;
			chara_miko.rigidbody.isKinematic = true;
			((puniCon)UIcamera_miko.GetComponent(typeof(puniCon))).flg = false;
			UnityEngine.Object.Destroy(((puniCon)UIcamera_miko.GetComponent(typeof(puniCon))).insObj);
			UnityEngine.Object.Destroy(((puniCon)UIcamera_miko.GetComponent(typeof(puniCon))).insObj2);
			chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
			miko_set.SetActive(false);
			taro_set.SetActive(true);
			change_val = 1;
		}
	}

	/// <summary>
	/// Shows anotheropen for 3 s with clip 5. It only waits when started with StartCoroutine.
	/// </summary>
	public virtual IEnumerator ANOTHER()
	{
		BGMplay(5);
		anotheropen.SetActive(true);
		yield return new WaitForSeconds(3f);
		anotheropen.SetActive(false);
	}

	/// <summary>
	/// Every equipped slot that is true runs its sequence in turn, each ending in SpeakFalse. With
	/// only the flags Start sets, just slot 0 (miko) or slot 6 (taro) runs. Slot 0 takes 0.1 + 0.5
	/// + 0.1 + 0.3 + 0.3 = 1.3 s.
	/// </summary>
	public virtual IEnumerator ACTION()
	{
		if (change_val == 0)
		{
			if (js.equipitem[0])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@action01", 0.3f);
				yield return new WaitForSeconds(0.5f);
				action_col[0].SetActive(true);
				// WakeUp pulls the rigidbody out of sleep so physics processes the collider during
				// its 0.1 s active window.
				action_col[0].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[0].SetActive(false);
				yield return new WaitForSeconds(0.3f);
				chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[1])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@china", 0.3f);
				yield return new WaitForSeconds(0.5f);
				BGMplay(9);
				action_col[1].SetActive(true);
				action_col[1].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[1].SetActive(false);
				yield return new WaitForSeconds(0.3f);
				chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[2])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@cat", 0.3f);
				yield return new WaitForSeconds(0.1f);
				BGMplay(8);
				yield return new WaitForSeconds(0.3f);
				action_col[2].SetActive(true);
				action_col[2].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[2].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[3])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@gun", 0.3f);
				yield return new WaitForSeconds(0.3f);
				BGMplay(10);
				yield return new WaitForSeconds(0.1f);
				action_col[3].SetActive(true);
				action_col[3].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[3].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[4])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@god", 0.3f);
				yield return new WaitForSeconds(0.2f);
				BGMplay(11);
				yield return new WaitForSeconds(0.2f);
				action_col[4].SetActive(true);
				action_col[4].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[4].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[5])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@kime", 0.3f);
				yield return new WaitForSeconds(0.1f);
				yield return new WaitForSeconds(0.3f);
				action_col[5].SetActive(true);
				action_col[5].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[5].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
		}
		else
		{
			// Reached when change_val is not 0; slots 6 to 11 belong to the taro side and animate
			// chara_taromaru.
			if (js.equipitem[6])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_miko@think", 0.3f);
				yield return new WaitForSeconds(0.5f);
				action_col[6].SetActive(true);
				action_col[6].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[6].SetActive(false);
				yield return new WaitForSeconds(0.3f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[7])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_taro@docter", 0.3f);
				yield return new WaitForSeconds(0.5f);
				BGMplay(1);
				action_col[7].SetActive(true);
				action_col[7].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[7].SetActive(false);
				yield return new WaitForSeconds(0.3f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[8])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_taro@money", 0.3f);
				yield return new WaitForSeconds(0.4f);
				BGMplay(12);
				action_col[8].SetActive(true);
				action_col[8].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[8].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[9])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_taro@waiter", 0.3f);
				yield return new WaitForSeconds(0.1f);
				BGMplay(13);
				yield return new WaitForSeconds(0.3f);
				action_col[9].SetActive(true);
				action_col[9].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[9].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[10])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_taro@guard", 0.3f);
				BGMplay(14);
				yield return new WaitForSeconds(0.4f);
				action_col[10].SetActive(true);
				action_col[10].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[10].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[11])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_taro@jump", 0.3f);
				yield return new WaitForSeconds(0.4f);
				BGMplay(15);
				action_col[11].SetActive(true);
				action_col[11].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[11].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
		}
	}

	/// <summary>
	/// The single audioSource has its clip swapped and restarted, so each call cuts off whatever
	/// was playing. BGMno must be a valid index into BGM.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	/// <summary>
	/// Same as BGMplay but on audioSource2 with the BGM2 clips; it replaces the music Start began.
	/// </summary>
	public virtual void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}

	/// <summary>
	/// Returns all three counters to 0, which means the miko side, the dialogue before step 1, and
	/// chara_val idling miko in SpeakFalse.
	/// </summary>
	public virtual void Main()
	{
		chara_val = 0;
		val = 0;
		change_val = 0;
	}
}
