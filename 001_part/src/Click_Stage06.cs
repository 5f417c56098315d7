/*
 * Runs one stage's click handling. Each left click is raycast into the scene, and the name of the
 * object hit picks the dialogue, texture swap or item grant. Many of these results depend on which
 * costume flag is set in the shared Game_item_miko component (js). Progress lives in js's item,
 * equipitem and gameflag arrays, which other components can also change. CHARASTOP freezes input
 * and hides the side icons before a message appears, and SpeakFalse undoes that when the message
 * closes. The stage ends with a timed fade, a flag written to StageSaveFlag and a load of the
 * stage select scene, reached either through the trigger or through the last step of speaknext.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Boo.Lang.Runtime;

[Serializable]
public class Click_Stage06 : MonoBehaviour
{
	/// <summary>
	/// One-shot sound clips chosen by index through BGMplay. Calls in this class use indices 0 to
	/// 11.
	/// </summary>
	public AudioClip[] BGM;

	/// <summary>
	/// Plays the one-shot clips from BGM. Each BGMplay call replaces whatever clip was playing.
	/// </summary>
	public AudioSource audioSource;

	public AudioClip[] BGM2;

	/// <summary>
	/// Background music source that Start plays or mutes according to StageSaveFlag.soundONOFF.
	/// </summary>
	public AudioSource audioSource2;

	public GameObject BGMBOX;

	public UILabel speaktext;

	public GameObject speak;

	public GameObject flame;

	public GameObject flame02;

	public GameObject flame03;

	public GameObject flame_tuto1;

	public GameObject UIcamera;

	public GameObject UIcamera2;

	public GameObject chara_taromaru;

	public GameObject chara_runaru;

	public GameObject chara_kaicyo;

	public GameObject chara_homare;

	public GameObject chara_bucyo;

	public GameObject chara_neo;

	/// <summary>
	/// Picks which character SpeakFalse returns to idle. 1 to 5 map to taromaru, runaru, kaicyo,
	/// homare and bucyo; any other value idles none. Only 2 and 5 are assigned in this class.
	/// </summary>
	public int chara_val;

	/// <summary>
	/// Step counter for the speaknext dialogue. It is reset to 0 before the first call, so the
	/// first call shows step 1.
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

	/// <summary>
	/// Active while a message or action runs, and inactive again once SpeakFalse closes it.
	/// </summary>
	public GameObject clickstop;

	public GameObject mainchara;

	public GameObject itemselect;

	public Texture monitaTexture0;

	public Texture monitaTexture1;

	public Texture monitaTexture2;

	public Texture TVTexture0;

	public Texture TVTexture1;

	public Texture TVTexture2;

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
	/// One collider object per costume. ACTION switches one on for 0.1 s so it can touch the scene.
	/// </summary>
	public GameObject[] action_col;

	public GameObject twitter_icon;

	public GameObject fadein;

	public TweenAlpha ef2;

	public GameObject aa;

	/// <summary>
	/// Shared game state taken from aa in Start. Every method that reads js needs Start to have run
	/// first.
	/// </summary>
	public Game_item_miko js;

	/// <summary>
	/// The object hit by the latest click. It is null when the ray missed.
	/// </summary>
	public GameObject sc;

	/// <summary>
	/// Unity's serialized Inspector values replace these default arrays when the object loads.
	/// </summary>
	public Click_Stage06()
	{
		BGM = new AudioClip[6];
		BGM2 = new AudioClip[3];
		action_col = new GameObject[6];
	}

	/// <summary>
	/// Start picks up js, applies the sound setting, grants items 0 and 1 and shows the stage goal.
	/// Only soundONOFF values 0 and 1 change the audio; any other value leaves it as it was.
	/// </summary>
	public virtual void Start()
	{
		js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));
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
		CHARASTOP();
		BGMplay(0);
		js.item[0] = true;
		js.item[1] = true;
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]ステージ06　クリア条件\n「物語が進展するきっかけをつかもう」";
	}

	/// <summary>
	/// Reactivated every frame, so hiding it after a Sel_col click lasts only until the next
	/// Update.
	/// </summary>
	public virtual void Update()
	{
		UIcamera2.SetActive(true);
		// Every check below compares sc.name against fixed object names. Renaming a scene object
		// silently breaks its handler.
		if (Input.GetMouseButtonDown(0))
		{
			sc = CLICK();
			if (!sc)
			{
				return;
			}
			if (sc.name == "Sel_col")
			{
				UIcamera2.SetActive(false);
			}
			// Item 2 is granted only once. Later clicks show the empty message and return, and the
			// box animation does not replay.
			if (sc.name == "obj_box")
			{
				if (js.item[2])
				{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "\n　からっぽ！";
					return;
				}
				CHARASTOP();
				flame.SetActive(false);
				itempic.SetActive(true);
				picturesprite_item.spriteName = "Get_icon03";
				speak.SetActive(true);
				BGMplay(2);
				speaktext.text = "　\n[FFFF00]　　ミリタリー服を手に入れた！\n[FFFFFF]　モデルガン付の迷彩柄のサバゲー衣装";
				js.item[2] = true;
				sc.animation.CrossFade("box@open", 0.3f);
				return;
			}
			// The costume checks are independent, so if several equip flags were true, the texture
			// and flag set by the last true check would stand. This cabinet counts as solved only
			// with equipitem[1].
			if (sc.name == "gamehouse_Game01")
			{
				if (js.equipitem[0])
				{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "\nちょっと古い型のアーケードゲームね\n電源は…入ってないみたい…？";
					sc.renderer.material.mainTexture = monitaTexture0;
					js.gameflag[0] = false;
				}
				if (js.equipitem[1])
				{
					BGMplay(1);
					sc.renderer.material.mainTexture = monitaTexture1;
					js.gameflag[0] = true;
				}
				if (js.equipitem[2])
				{
					BGMplay(1);
					sc.renderer.material.mainTexture = monitaTexture2;
					js.gameflag[0] = false;
				}
			}
			// Same logic as Game01, storing its result in gameflag[1].
			if (sc.name == "gamehouse_Game02")
			{
				if (js.equipitem[0])
				{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "\nちょっと古い型のアーケードゲームね\n電源は…入ってないみたい…？";
					sc.renderer.material.mainTexture = monitaTexture0;
					js.gameflag[1] = false;
				}
				if (js.equipitem[1])
				{
					BGMplay(1);
					sc.renderer.material.mainTexture = monitaTexture1;
					js.gameflag[1] = true;
				}
				if (js.equipitem[2])
				{
					BGMplay(1);
					sc.renderer.material.mainTexture = monitaTexture2;
					js.gameflag[1] = false;
				}
			}
			// The TV counts as solved only with equipitem[2]. For example, clicking both cabinets
			// with costume 1 and then the TV with costume 2 leaves gameflag 0, 1 and 2 all true,
			// because only clicking an object rewrites its own flag.
			if (sc.name == "gamehouse_TV")
			{
				if (js.equipitem[0])
				{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "\nこれブラウン管テレビだっけ？\n電源は入っていないっぽい？";
					sc.renderer.material.mainTexture = TVTexture0;
					js.gameflag[2] = false;
				}
				if (js.equipitem[1])
				{
					BGMplay(1);
					sc.renderer.material.mainTexture = TVTexture1;
					js.gameflag[2] = false;
				}
				if (js.equipitem[2])
				{
					BGMplay(1);
					sc.renderer.material.mainTexture = TVTexture2;
					js.gameflag[2] = true;
				}
			}
			// This return and the one for the slot leave Update early. The gameflag[5] check at
			// the bottom then waits until the next frame.
			if (sc.name == "gamehouse_Poster01")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n[FFFD77]２体の赤いインベーダーっぽいのと\n白いＵＦＯが描かれた[FFFFFF]ポスターがあるわ";
				return;
			}
			if (sc.name == "gamehouse_Slot")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\nメダルを入れて動かすタイプの\n古いルーレットのゲームよ";
				return;
			}
			// Only costumes 0 to 3 have lines here. With any other costume nothing is shown, yet
			// chara_val is still set to 2.
			if (sc.name == "chara_runaru")
			{
				BGMplay(0);
				chara_val = 2;
				if (js.equipitem[0])
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_runaru00";
					speak.SetActive(true);
					speaktext.text = "駄菓子屋さん…かな？\nゲームも置いてあるみたいだけど\n[FFFD77]正常に動かないみたいだね\n[FFFFFF]…残念";
					sc.animation.CrossFade("chara_runaru@speak", 0.3f);
				}
				if (js.equipitem[1])
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_runaru00";
					speak.SetActive(true);
					speaktext.text = "ゲームとかでさ…ここ普通にどけて\n通れるよね…って思うこともあるよね\nでも今回のこれは呪いだし\n何か正しい攻略法を見つけなきゃね";
					sc.animation.CrossFade("chara_runaru@speak", 0.3f);
				}
				if (js.equipitem[2])
				{
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName = "chara_runaru00";
					picturesprite_chara_face.spriteName = "chara_runaru03";
					speak.SetActive(true);
					speaktext.text = "生徒会長さん達が迷い込んでた\n…ってことは部活のメンバーだけが\n異変に巻き込まれた\nというわけではなさそうだね";
					sc.animation.CrossFade("chara_runaru@speak", 0.3f);
				}
				if (js.equipitem[3])
				{
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName = "chara_runaru00";
					picturesprite_chara_face.spriteName = "chara_runaru04";
					speak.SetActive(true);
					speaktext.text = "ミコちゃん…物騒なもの手に入れたね\nえ？モデルガン？\nああ…そういえば駄菓子屋さんにも\nそういうの置いてあるもんねぇ";
					sc.animation.CrossFade("chara_runaru@speak", 0.3f);
				}
			}
			if (sc.name == "chara_bucyo")
			{
				BGMplay(0);
				chara_val = 5;
				if (js.equipitem[0])
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					speak.SetActive(true);
					speaktext.text = "古いゲーム筐体を見る…\nってのも合宿の目的やったけど\nこんな形でお目にかかるとは皮肉やな";
					sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
				}
				if (js.equipitem[1])
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					speak.SetActive(true);
					speaktext.text = "「チャイナ服」やな\nキックで一部のモノは破壊できそうや\n外見的特徴はおだんごと真っ赤な色やろか";
					sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
				}
				if (js.equipitem[2])
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					speak.SetActive(true);
					speaktext.text = "「着ぐるみ」やな\n身も心も猫で猫の気持ちが分かるとか？\nしかしそれにしても真っ白やなぁ～";
					sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
				}
				if (js.equipitem[3])
				{
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					picturesprite_chara_face.spriteName = "chara_bucyo01";
					speak.SetActive(true);
					speaktext.text = "お！「ミリタリー服」やな\n迷彩カモフラージュ率があがりそうやな\nモデルガンもついとるんか空砲くらいは\n撃てそうやなぁ…やかましそうやけど";
					sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
				}
			}
			// gameflag[6] is set at the bottom of Update once gameflag[5] becomes true. Until
			// then, only the unconscious description is shown.
			if (sc.name == "chara_neo")
			{
				BGMplay(0);
				if (js.gameflag[6])
				{
					CHARASTOP();
					speak.SetActive(true);
					flame03.SetActive(true);
					flame02.SetActive(false);
					// speaknext increments before it checks, so resetting to 0 here makes the
					// first step 1.
					val = 0;
					StartCoroutine_Auto(speaknext());
				}
				else
				{
					CHARASTOP();
					speak.SetActive(true);
					speaktext.text = "女の人が倒れている…？\n寝ているのか気絶しているのか\n[FFFD77]目を覚ます気配がない\nここから直に接触するのは無理っぽい";
				}
			}
			// After the box has appeared, every click that hits something returns here. On those
			// frames the gameflag[5] check below is skipped.
			if (js.gameflag[3])
			{
				return;
			}
			// All three screens must be in their solved state at once. This is checked after the
			// handler for the clicked object, so the solving click itself can trigger the box.
			if (js.gameflag[0] && js.gameflag[1] && js.gameflag[2])
			{
				BGMplay(5);
				CHARASTOP();
				box.SetActive(true);
				speak.SetActive(true);
				speaktext.text = "\nどこかで物音がしたような気がする";
				js.gameflag[3] = true;
			}
		}
		// This runs once: it plays the neo down animation the first time gameflag[5] is true, then
		// gameflag[6] blocks any repeat.
		if (!js.gameflag[6])
		{
			if (js.gameflag[5])
			{
				chara_neo.animation.CrossFade("chara_neo@down2", 0.3f);
				js.gameflag[6] = true;
			}
		}
	}

	/// <summary>
	/// Casts a ray from the main camera through the cursor, up to 100 units. It returns the hit
	/// collider's object, or null when nothing is hit.
	/// </summary>
	public virtual GameObject CLICK()
	{
		Ray ray;
		ray = default(Ray);
		RaycastHit hit;
		hit = default(RaycastHit);
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (!Physics.Raycast(ray, out hit, 100))
		{
			return null;
		}
		return hit.collider.gameObject;
	}

	/// <summary>
	/// Freezes the player before a message or action. It disables puniCon, destroys its two spawned
	/// objects, shows clickstop, hides the side icons and plays Miko's idle animation. SpeakFalse
	/// is its counterpart.
	/// </summary>
	public virtual void CHARASTOP()
	{
		((puniCon)UIcamera2.GetComponent(typeof(puniCon))).enabled = false;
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
	/// Unity runs this as a coroutine. When chara_miko2 enters, it fades for 0.6 s, shows the clear
	/// banner, waits 1.4 s and then saves stage07. Scene loading therefore begins about 2 s after
	/// contact.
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
			StageSaveFlag.stage07 = 1;
			Application.LoadLevel("stageselect");
		}
	}

	/// <summary>
	/// Reverses CHARASTOP by clearing the text, hiding all picture panels, re-enabling puniCon and
	/// showing the icons again. It then returns the character named by chara_val to idle.
	/// </summary>
	public virtual void SpeakFalse()
	{
		speaktext.text = string.Empty;
		clickstop.SetActive(false);
		((puniCon)UIcamera2.GetComponent(typeof(puniCon))).enabled = true;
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
	}

	/// <summary>
	/// Shows the confirmation panel and freezes input behind it.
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

	/// <summary>
	/// Hides the panel and restores input through SpeakFalse, since GiveupSel froze it.
	/// </summary>
	public virtual void GiveupNG()
	{
		BGMplay(7);
		giveup.SetActive(false);
		SpeakFalse();
	}

	/// <summary>
	/// Opens a share page in the browser, with the message text URL-escaped before being appended
	/// to the query string.
	/// </summary>
	public virtual void TWT()
	{
		Application.OpenURL(RuntimeServices.op_Addition("http://twitter.com/share?url=http://game-studio.example/regebu_app.htm&text=", WWW.EscapeURL("現在６面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」")));
	}

	/// <summary>
	/// Each call moves the neo conversation forward one step, from val 1 to val 4. Step 4 closes
	/// the dialogue and runs the same fade-and-clear sequence as the trigger. That sequence saves
	/// stage07 instead of stage06. Values above 4 only play the click sound.
	/// </summary>
	public virtual IEnumerator speaknext()
	{
		val++;
		print(val + 1);
		BGMplay(0);
		if (val == 1)
		{
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_neo00";
			picturesprite_chara_face.spriteName = "chara_neo07";
			speaktext.text = "うう…\nうるせぇなぁ…";
		}
		if (val == 2)
		{
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			speaktext.text = "ちょっと！\nそこのアンタ大丈夫？\nちょっとこっち来なさいよ";
			mainchara.animation.CrossFade("chara_miko@speak", 0.3f);
		}
		if (val == 3)
		{
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_neo00";
			picturesprite_chara_face.spriteName = "chara_neo03";
			speaktext.text = "どっかで聞いたような声だな…\nわかった…今そっちにいくぜ…";
		}
		if (val == 4)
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
			StageSaveFlag.stage07 = 1;
			Application.LoadLevel("stageselect");
		}
	}

	/// <summary>
	/// Runs the action for each set equip flag in turn, from index 0 to 5. Each action freezes
	/// input, plays the pose, enables the costume's collider for 0.1 s and returns to idle. For
	/// costume 0 the delays are 0.1 + 0.5 + 0.1 + 0.3 + 0.3, so SpeakFalse runs 1.3 s after the
	/// start.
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
			// WakeUp makes a sleeping rigidbody register the contact during its short 0.1 s
			// window.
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
	/// BGMno indexes BGM directly with no range check, so an index outside the array throws instead
	/// of playing.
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
	/// Sets both counters back to zero.
	/// </summary>
	public virtual void Main()
	{
		chara_val = 0;
		val = 0;
	}
}
