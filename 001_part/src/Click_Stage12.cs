/*
 * Runs stage 12's scene logic: each frame it turns a mouse click on a character into a line in a
 * shared speech panel. The line depends on which character the player controls (change_val) and on
 * item and story flags held in a Game_item_twin component (js). CHARASTOP locks the controlled
 * character and hides the HUD icons before dialogue or actions, and SpeakFalse undoes that and
 * returns the last clicked character (chara_val) to idle. Two coroutines, speaknext and
 * speaknext2, play cutscenes one step per call over a shared counter (val) and raise gameflag[1]
 * and gameflag[3] at their last steps. OnTriggerEnter ends the stage when a controlled character
 * whose flag is set enters the trigger, saves one of two ending flags according to gameflag[3],
 * and loads stageselect.
 */
using Boo.Lang.Runtime;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Click_Stage12 : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Clips that BGMplay picks by index for audioSource. Assigning a new clip replaces the current
	/// one, so this source plays only one of them at a time.
	/// </summary>
	public UnityEngine.AudioClip[] BGM;
	public UnityEngine.AudioSource audioSource;
	/// <summary>
	/// Clips that BGM2play picks for the second source. Start only plays or stops audioSource2 with
	/// the clip it already has, according to the sound setting.
	/// </summary>
	public UnityEngine.AudioClip[] BGM2;
	public UnityEngine.AudioSource audioSource2;
	/// <summary>
	/// Shown together with the second audio source when sound is on, and hidden when it is off.
	/// </summary>
	public UnityEngine.GameObject BGMBOX;
	/// <summary>
	/// Text of the shared speech panel. Every dialogue branch and cutscene step writes here, and
	/// SpeakFalse clears it.
	/// </summary>
	public UILabel speaktext;
	public UnityEngine.GameObject speak;
	/// <summary>
	/// Alternate frames switched by the cutscenes. speaknext moves between flame, flame02 and
	/// flame03, and speaknext2 moves between flame02 and flame04. Each sequence ends with flame02
	/// shown again.
	/// </summary>
	public UnityEngine.GameObject flame;
	public UnityEngine.GameObject flame02;
	public UnityEngine.GameObject flame03;
	public UnityEngine.GameObject flame04;
	public UnityEngine.GameObject flame_tuto1;
	public UnityEngine.GameObject chara_miko;
	public UnityEngine.GameObject chara_taromaru;
	public UnityEngine.GameObject chara_runaru;
	public UnityEngine.GameObject chara_kaicyo;
	public UnityEngine.GameObject chara_homare;
	public UnityEngine.GameObject chara_bucyo;
	public UnityEngine.GameObject chara_neo;
	public UnityEngine.GameObject chara_miwa;
	public UnityEngine.GameObject chara_cat;
	public UnityEngine.GameObject chara_cat1;
	public UnityEngine.GameObject chara_cat2;
	public UnityEngine.GameObject chara_cat3;
	public UnityEngine.GameObject chara_cat_homare;
	/// <summary>
	/// Last clicked character. SpeakFalse reads it to choose which model returns to idle: 0
	/// chara_miko, 1 chara_taromaru, 2 runaru, 3 kaicyo, 4 homare, 5 bucyo, 6 any cat, 7 neo, 8
	/// miwa.
	/// </summary>
	public int chara_val;
	/// <summary>
	/// Step counter shared by speaknext and speaknext2. It is set to 0 before either sequence
	/// starts, and each call adds one before choosing its step.
	/// </summary>
	public int val;
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_item_mini;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara2;
	public UISprite picturesprite_chara_face;
	public UnityEngine.GameObject memopic;
	public UnityEngine.GameObject itempic;
	public UnityEngine.GameObject itempic_mini;
	public UnityEngine.GameObject charapic;
	public UnityEngine.GameObject charapic2;
	public UnityEngine.GameObject charapic_face;
	public UnityEngine.GameObject mainchara;
	public UnityEngine.GameObject shine;
	public UnityEngine.GameObject ghostobj1;
	public UnityEngine.GameObject ghostobj2;
	public UnityEngine.GameObject ghostobj3;
	public UnityEngine.GameObject stageclear;
	public UnityEngine.GameObject stageclear2;
	public UnityEngine.GameObject anotheropen;
	public UnityEngine.GameObject simbol;
	public UnityEngine.GameObject giveup;
	public UnityEngine.GameObject giveup_icon;
	public UnityEngine.GameObject action_icon;
	public UnityEngine.GameObject[] action_col;
	public UnityEngine.GameObject twitter_icon;
	public UnityEngine.GameObject cicon;
	public UnityEngine.GameObject UIcamera_miko;
	public UnityEngine.GameObject UIcamera_taro;
	public UnityEngine.GameObject UIcamera2_miko;
	public UnityEngine.GameObject UIcamera2_taro;
	public UnityEngine.GameObject clickstop_miko;
	public UnityEngine.GameObject clickstop_taro;
	public UnityEngine.GameObject itemselect_miko;
	public UnityEngine.GameObject itemselect_taro;
	public UnityEngine.GameObject miko_set;
	public UnityEngine.GameObject taro_set;
	/// <summary>
	/// Controlled character: 0 means chara_miko, and any other value means chara_taromaru. CHANGE
	/// flips it between 0 and 1, and CHARASTOP, SpeakFalse, ACTION and the click branches all test
	/// it.
	/// </summary>
	public int change_val;
	public UnityEngine.GameObject change_icon;
	public UnityEngine.GameObject iconset;
	public UnityEngine.GameObject iconitem;
	public UnityEngine.GameObject fadein;
	public UnityEngine.GameObject fadein2;
	/// <summary>
	/// Alpha tweens fetched from fadein and fadein2 right before each use. Play(true) runs the
	/// tween forward to cover the screen, and Play(false) runs it backward to uncover it.
	/// </summary>
	public TweenAlpha ef2;
	public TweenAlpha ef3;
	public UnityEngine.GameObject aa;
	/// <summary>
	/// Holds the item, equipitem and gameflag arrays for the stage, fetched from aa in Start. Every
	/// later method that reads js relies on Start having run first.
	/// </summary>
	public Game_item_twin js;
	/// <summary>
	/// Object hit by the latest click, or null when the ray missed.
	/// </summary>
	public UnityEngine.GameObject sc;
	/// <summary>
	/// These array sizes are only defaults. Unity's serializer replaces serialized public fields
	/// with the values saved in the scene after construction.
	/// </summary>
	public Click_Stage12()
	{
		this.BGM = new UnityEngine.AudioClip[6];
		this.BGM2 = new UnityEngine.AudioClip[3];
		this.action_col = new UnityEngine.GameObject[6];
	}
	/// <summary>
	/// Connects js, applies the sound setting, locks input, sets up the starting inventory and
	/// shows the stage goal. CHARASTOP runs before the goal text appears, so the character cannot
	/// be moved while the text is on screen.
	/// </summary>
	public virtual void Start()
	{

		// aa must carry a Game_item_twin. Otherwise js stays null and every later js access
		// throws.
		this.js = ((Game_item_twin)((Game_item_twin)this.aa.GetComponent(typeof(Game_item_twin))));
		// soundONOFF 0 switches the second source on and 1 switches it off. Any other value leaves
		// audioSource2 and BGMBOX as they were in the scene.
		if (StageSaveFlag.soundONOFF == 0)
		{

			this.BGMBOX.SetActive(true);
			this.audioSource2.mute = false;
			this.audioSource2.Play();
		}
		if (StageSaveFlag.soundONOFF == 1)
		{

			this.audioSource2.mute = true;
			this.audioSource2.Stop();
			this.BGMBOX.SetActive(false);
		}

		this.CHARASTOP();

		this.BGMplay(0);

		// Marks items 0 to 9 as held and equips slots 0 and 6. ACTION reads slots 0 to 5 for
		// chara_miko and 6 to 11 for chara_taromaru, so both characters start with one equipped
		// action.
		this.js.item[0] = true;
		this.js.item[1] = true;
		this.js.item[2] = true;
		this.js.item[3] = true;
		this.js.item[4] = true;
		this.js.item[5] = true;
		this.js.item[6] = true;
		this.js.item[7] = true;
		this.js.item[8] = true;
		this.js.item[9] = true;
		this.js.equipitem[0] = true;
		this.js.equipitem[6] = true;

		this.speak.SetActive(true);

		// The bracketed hex prefix is an NGUI color tag for the text after it. The goal stays on
		// screen until SpeakFalse closes the panel.
		this.speaktext.text = "\n[FFFF00]ステージ12　クリア条件\n「ここから帰ろう」";

	}
	/// <summary>
	/// Polls for a left click each frame and matches the hit object's name to a dialogue branch.
	/// After that, it checks the flag that starts the second cutscene.
	/// </summary>
	public virtual void Update()
	{


		// Both camera objects are switched on at the start of every Update. The Sel_col branch
		// below therefore hides them only until the next frame.
		this.UIcamera2_miko.SetActive(true);
		this.UIcamera2_taro.SetActive(true);

		if (Input.GetMouseButtonDown(0))
		{
			// CLICK returns null on a miss. A Unity object converts to false when null or
			// destroyed, so noHit is true exactly in those cases.
			this.sc = this.CLICK();
			bool noHit = !this.sc;

			if (noHit)
			{
				// Returning here also skips the gameflag[2] check at the end of Update. The flag
				// stays set and is handled on a later frame.
				return;
			}

			// Names are tested one by one in separate ifs. The names differ, so at most one branch
			// matches a click.
			if (this.sc.name == "Sel_col")
			{

				this.UIcamera2_miko.SetActive(false);
				this.UIcamera2_taro.SetActive(false);
			}

			if (this.sc.name == "chara_miko2")
			{

				// Clicking chara_miko2 does nothing while chara_miko is controlled (change_val 0).
				// When chara_taromaru is controlled, the reply depends on gameflag[1], which step
				// 16 of speaknext sets.
				this.chara_val = 0;

				if (this.change_val == 0)
				{
					return;
				}

				if (this.js.gameflag[1])
				{

					this.BGMplay(0);
					this.CHARASTOP();
					// chara_miko's portrait goes in charapic2, while most others, such as
					// chara_taromaru's, go in charapic. SpeakFalse hides both.
					this.charapic2.SetActive(true);
					this.charapic_face.SetActive(true);
					this.picturesprite_chara2.spriteName = "chara_miko+00";
					this.picturesprite_chara_face.spriteName = "chara_miko+06";
					this.speak.SetActive(true);

					this.speaktext.text = "……わかってるわよ\n" + "皆を待たせるわけにもいかないし\n" + "………帰るわよっ！";
					this.sc.animation.CrossFade("chara_miko@speak", 0.3f);
				}
				else
				{

					this.BGMplay(0);
					this.CHARASTOP();
					this.charapic2.SetActive(true);
					this.charapic_face.SetActive(true);
					this.picturesprite_chara2.spriteName = "chara_miko+00";
					this.picturesprite_chara_face.spriteName = "chara_miko+06";
					this.speak.SetActive(true);



					this.speaktext.text = "……\n";

					this.sc.animation.CrossFade("chara_miko@speak", 0.3f);
				}

			}

			if (this.sc.name == "chara_taro2")
			{

				// Mirror of the chara_miko2 branch: chara_taro2 answers only while chara_miko is
				// controlled, and returns early otherwise.
				this.chara_val = 1;

				if (this.change_val == 0)
				{
					if (this.js.gameflag[1])
					{

						this.BGMplay(0);
						this.CHARASTOP();
						this.charapic.SetActive(true);
						this.charapic_face.SetActive(true);
						this.picturesprite_chara.spriteName = "chara_taromaru00";
						this.picturesprite_chara_face.spriteName = "chara_taromaru03";
						this.speak.SetActive(true);

						this.speaktext.text = "その…辛いと思うけど\n" + "ここから早く出た方がいいと思う…\n" + "助けてくれたシオさんの為にも…";
						this.sc.animation.CrossFade("chara_taromaru@speak", 0.3f);
					}
					else
					{

						this.BGMplay(0);
						this.CHARASTOP();
						this.charapic.SetActive(true);
						this.charapic_face.SetActive(true);
						this.picturesprite_chara.spriteName = "chara_taromaru00";
						this.picturesprite_chara_face.spriteName = "chara_taromaru03";
						this.speak.SetActive(true);

						this.speaktext.text = "ミコちゃん\n" + "その…大丈夫？";
						this.sc.animation.CrossFade("chara_taromaru@speak", 0.3f);
					}
				}
				else
				{
					return;
				}

			}

			if (this.sc.name == "chara_runaru")
			{

				// BGMplay runs before the change_val test, so the clip plays in both cases. Only
				// the shown line depends on which character is controlled.
				this.BGMplay(0);

				this.chara_val = 2;

				if (this.change_val == 0)
				{

					this.CHARASTOP();
					this.charapic.SetActive(true);
					this.charapic_face.SetActive(true);
					this.picturesprite_chara.spriteName = "chara_runaru00";
					this.picturesprite_chara_face.spriteName = "chara_runaru03";
					this.speak.SetActive(true);

					this.speaktext.text = "ミコちゃん…";
					this.sc.animation.CrossFade("chara_runaru@speak", 0.3f);
				}
				else
				{

					this.CHARASTOP();
					this.charapic.SetActive(true);
					this.picturesprite_chara.spriteName = "chara_runaru00";
					this.speak.SetActive(true);

					this.speaktext.text = "タロウマルくん…";
					this.sc.animation.CrossFade("chara_runaru@speak", 0.3f);
				}
			}

			if (this.sc.name == "chara_kaicyo")
			{

				this.BGMplay(0);

				this.chara_val = 3;

				if (this.change_val == 0)
				{

					this.CHARASTOP();
					this.charapic2.SetActive(true);
					this.picturesprite_chara2.spriteName = "chara_kaicyo00";
					this.speak.SetActive(true);

					this.speaktext.text = "ミコさん…お見事でした";
					this.sc.animation.CrossFade("chara_kaicyo@speak", 0.3f);
				}
				else
				{
					this.CHARASTOP();
					this.charapic2.SetActive(true);
					this.picturesprite_chara2.spriteName = "chara_kaicyo00";
					this.speak.SetActive(true);

					this.speaktext.text = "まさか副会長が偽者だったとは…\n" + "では本物はいったいどこに？";
					this.sc.animation.CrossFade("chara_kaicyo@speak", 0.3f);
				}

			}

			if (this.sc.name == "chara_homare")
			{

				this.BGMplay(0);

				this.chara_val = 4;

				if (this.change_val == 0)
				{

					this.CHARASTOP();
					this.charapic.SetActive(true);
					this.picturesprite_chara.spriteName = "chara_homare00";
					this.speak.SetActive(true);

					this.speaktext.text = "危うくおいてかれるところだった…\n" + "ありがとうミコ君\n" + "私も後からついていくから\n" + "先に行ってくれたまえ";
					this.sc.animation.CrossFade("chara_homare@speak", 0.3f);
				}
				else
				{

					this.CHARASTOP();
					this.charapic.SetActive(true);
					this.picturesprite_chara.spriteName = "chara_homare00";
					this.speak.SetActive(true);

					this.speaktext.text = "君と駅舎を調べてる時に\n" + "ミワ君が入ってきたと思ったら\n" + "急に入り口からひっぱられてな…\n" + "以降の記憶が曖昧なのだよ";
					this.sc.animation.CrossFade("chara_homare@speak", 0.3f);
				}

			}

			if (this.sc.name == "chara_bucyo")
			{

				this.BGMplay(0);

				this.chara_val = 5;

				if (this.change_val == 0)
				{

					this.CHARASTOP();
					this.charapic.SetActive(true);
					this.picturesprite_chara.spriteName = "chara_bucyo00";
					this.speak.SetActive(true);

					this.speaktext.text = "ミコ君大丈夫か？\n" + "…だけど彼女は…";
					this.sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
				}
				else
				{
					this.CHARASTOP();
					this.charapic.SetActive(true);
					this.picturesprite_chara.spriteName = "chara_bucyo00";
					this.speak.SetActive(true);

					this.speaktext.text = "タロウマル君…\n" + "ミコちゃんについていてあげてや";
					this.sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
				}

			}

			if (this.sc.name == "chara_neo")
			{

				this.BGMplay(0);

				// While chara_miko is controlled, clicking chara_neo starts a cutscene instead of
				// showing one line. val goes to 0 so that the first speaknext call shows step 1.
				// flame03 replaces flame02 until step 16 swaps them back, and the return skips the
				// gameflag[2] check for this frame.
				this.chara_val = 7;

				if (this.change_val == 0)
				{

					this.CHARASTOP();
					this.speak.SetActive(true);
					this.flame03.SetActive(true);
					this.flame02.SetActive(false);
					this.val = 0;
					this.StartCoroutine_Auto(this.speaknext());
					return;
				}
				else
				{

					this.CHARASTOP();
					this.charapic2.SetActive(true);
					this.charapic_face.SetActive(true);
					this.picturesprite_chara2.spriteName = "chara_neo00";
					this.picturesprite_chara_face.spriteName = "chara_neo06";
					this.speak.SetActive(true);

					this.speaktext.text = "よぉ…ちっこいの\n" + "悪いけどミコに変わってくれねぇか？";
					this.sc.animation.CrossFade("chara_neo@down", 0.3f);
				}

			}

			if (this.sc.name == "chara_miwa")
			{

				this.BGMplay(0);

				this.chara_val = 8;

				if (this.change_val == 0)
				{

					this.CHARASTOP();
					this.charapic.SetActive(true);
					this.charapic_face.SetActive(true);
					this.picturesprite_chara.spriteName = "chara_miwa00";
					this.picturesprite_chara_face.spriteName = "chara_miwa01";
					this.speak.SetActive(true);

					this.speaktext.text = "摩訶不思議な状況に立ち会えるとは…\n" + "いえ…でも素直に喜びにくいですね…";
					this.sc.animation.CrossFade("chara_miwa@speak", 0.3f);
				}
				else
				{

					this.CHARASTOP();
					this.charapic.SetActive(true);
					this.charapic_face.SetActive(true);
					this.picturesprite_chara.spriteName = "chara_miwa00";
					this.picturesprite_chara_face.spriteName = "chara_miwa01";
					this.speak.SetActive(true);

					this.speaktext.text = "タロウマルさん…\n" + "あの偽者はなんなのでしょうね…？\n" + "もう動く力さえ失われてる様子ですが";
					this.sc.animation.CrossFade("chara_miwa@speak", 0.3f);
				}

			}

			if (this.sc.name == "chara_jinrou")
			{

				this.BGMplay(0);
				this.chara_val = 8;

				if (this.change_val == 0)
				{

					this.CHARASTOP();
					this.charapic2.SetActive(true);
					this.picturesprite_chara2.spriteName = "chara_jinrou";
					this.speak.SetActive(true);

					this.speaktext.text = "俺としたことが人に負けるとは\n" + "謎のルールに巻き込まれてるとはいえ\n" + "無念極まりないな…";
				}
				else
				{

					this.CHARASTOP();
					this.charapic2.SetActive(true);
					this.picturesprite_chara2.spriteName = "chara_jinrou";
					this.speak.SetActive(true);

					this.speaktext.text = "ぐぐぐ…体が動かん…\n" + "こんなに多くの獲物がいて結局一人も\n" + "食べることができなかったとは…";
				}

			}

			if (this.sc.name == "chara_cat")
			{

				// All five cat objects store 6, and SpeakFalse resets every cat to idle for that
				// value. Their reply depends on equipitem[2], one of chara_miko's ACTION slots,
				// and not on change_val.
				this.chara_val = 6;
				this.CHARASTOP();
				this.speak.SetActive(true);
				this.BGMplay(8);

				if (this.js.equipitem[2])
				{

					this.speaktext.text = "二人で協力して色々調べれば\n" + "救えた命もあったかもしれないにゃ\n" + "まぁ…今更って感じもするにゃ\n" + "過ぎた時はもどらないのにゃ";
					this.sc.animation.CrossFade("chara_cat@speak", 0.3f);
				}
				else
				{

					this.speaktext.text = "\n　にゃ～ん…\n" + "　灰色の猫がいる…野良猫だろう";
					this.sc.animation.CrossFade("chara_cat@speak", 0.3f);
				}

			}

			if (this.sc.name == "chara_cat1")
			{

				this.chara_val = 6;
				this.CHARASTOP();
				this.speak.SetActive(true);
				this.BGMplay(8);

				if (this.js.equipitem[2])
				{

					this.speaktext.text = "この廃村には何か得体のしれないモノが\n" + "住み着いてるような気配はしたけど\n" + "そうにゃか…そんな化け物が…";
					this.sc.animation.CrossFade("chara_cat@speak", 0.3f);
				}
				else
				{

					this.speaktext.text = "\n　にゃ～ん…\n" + "　黒猫がいる…野良猫だろう";
					this.sc.animation.CrossFade("chara_cat@speak", 0.3f);
				}

			}

			if (this.sc.name == "chara_cat2")
			{

				this.chara_val = 6;
				this.CHARASTOP();
				this.speak.SetActive(true);
				this.BGMplay(8);

				if (this.js.equipitem[2])
				{

					this.speaktext.text = "ボク達４匹猫さんチームは\n" + "ずっとここが故郷だにゃ\n" + "こんなとこだけど\n" + "これからもここで生きていくにゃ";
					this.sc.animation.CrossFade("chara_cat@speak", 0.3f);
				}
				else
				{

					this.speaktext.text = "\n　にゃ～ん…\n" + "　トラ猫がいる…野良猫だろう";
					this.sc.animation.CrossFade("chara_cat@speak", 0.3f);
				}

			}

			if (this.sc.name == "chara_cat3")
			{

				this.chara_val = 6;
				this.CHARASTOP();
				this.speak.SetActive(true);
				this.BGMplay(8);

				if (this.js.equipitem[2])
				{

					this.speaktext.text = "お帰りですかにゃ？\n" + "忘れ物はないかにゃ？\n" + "見落としがないか見ながら\n" + "帰るのもいいかもにゃ";
					this.sc.animation.CrossFade("chara_cat@speak", 0.3f);
				}
				else
				{

					this.speaktext.text = "\n　にゃ～ん…\n" + "　白猫がいる…野良猫だろう";
					this.sc.animation.CrossFade("chara_cat@speak", 0.3f);
				}

			}

			if (this.sc.name == "chara_cat_homare")
			{

				this.chara_val = 6;
				this.CHARASTOP();
				this.speak.SetActive(true);
				this.BGMplay(8);

				if (this.js.equipitem[2])
				{

					this.speaktext.text = "え…っと…\n" + "私は…私は…うむぅ…思い出せん";
					this.sc.animation.CrossFade("chara_cat@speak", 0.3f);
				}
				else
				{

					this.speaktext.text = "\n　にゃ～ん…\n" + "　灰色の猫がいる…野良猫だろうか";
					this.sc.animation.CrossFade("chara_cat@speak", 0.3f);
				}

			}
		}

		// Checked every frame, whether or not there was a click. Clearing the flag before starting
		// speaknext2 means one raise starts the sequence only once. Resetting val makes that first
		// call show step 1.
		if (this.js.gameflag[2])
		{
			this.js.gameflag[2] = false;

			this.val = 0;

			this.StartCoroutine_Auto(this.speaknext2());

		}
	}
	/// <summary>
	/// Cutscene after chara_neo is clicked. Each call adds one to val and runs only the block whose
	/// number matches, so repeated calls walk through steps 1 to 16, and a call past 16 shows
	/// nothing new. Most steps finish in one frame, but steps 11, 12 and 14 wait on fades. val is
	/// shared with speaknext2, so a speaknext2 start in between resets the count.
	/// </summary>
	public virtual IEnumerator speaknext()
	{

		val++;
		print(this.val + 1);

		if (val == 1)
		{
			this.BGMplay(0);
			this.chara_miko.animation.CrossFade("chara_miko@action01", 0.3f);
			this.speaktext.text = "シオ！！";

		}

		// Steps 3, 5 and 7 hide chara_neo's portrait and animate chara_miko, while steps 2, 4 and
		// 6 show the portrait again, so the speaker alternates.
		if (val == 2)
		{
			this.BGMplay(0);
			this.charapic2.SetActive(true);
			this.charapic_face.SetActive(true);
			this.picturesprite_chara2.spriteName = "chara_neo00";
			this.picturesprite_chara_face.spriteName = "chara_neo06";
			this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
			this.speaktext.text = "ミコ…無事でよかったぜ\n" + "へ…へへ…";
		}

		if (val == 3)
		{
			this.BGMplay(0);
			this.charapic2.SetActive(false);
			this.charapic_face.SetActive(false);
			this.chara_miko.animation.CrossFade("chara_miko@action01", 0.3f);
			this.speaktext.text = "なんで私なんかの身代わりに！？\n" + "もうすぐここから出られるっていうのに！";
		}

		if (val == 4)
		{
			this.BGMplay(0);
			this.charapic2.SetActive(true);
			this.charapic_face.SetActive(true);
			this.picturesprite_chara2.spriteName = "chara_neo00";
			this.picturesprite_chara_face.spriteName = "chara_neo06";
			this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
			this.speaktext.text = "罪滅ぼしってわけでもないけど…\n" + "いや…そうだな…\n" + "私はお前が好きだったんだろな\n" + "へへ…変な意味じゃねぇぜ？";

		}
		if (val == 5)
		{
			this.BGMplay(0);
			this.charapic2.SetActive(false);
			this.charapic_face.SetActive(false);
			this.chara_miko.animation.CrossFade("chara_miko@down01", 0.3f);
			this.speaktext.text = "こんな時に何いってんのよ…\n" + "それに罪滅ぼしって…？";

		}
		if (val == 6)
		{
			this.BGMplay(0);
			this.charapic2.SetActive(true);
			this.charapic_face.SetActive(true);
			this.picturesprite_chara2.spriteName = "chara_neo00";
			this.picturesprite_chara_face.spriteName = "chara_neo06";
			this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
			this.speaktext.text = "それよりもだ…気づいたんだ…\n" + "お前たちよりも前にここに迷い込んだ\n" + "私は…たぶんもう…";

		}
		if (val == 7)
		{
			this.BGMplay(0);
			this.charapic2.SetActive(false);
			this.charapic_face.SetActive(false);
			this.chara_miko.animation.CrossFade("chara_miko@action01", 0.3f);
			this.speaktext.text = "たぶんもう…って何よ？\n" + "シオ…\n" + "アンタはここにいるじゃない！";

		}
		if (val == 8)
		{
			this.BGMplay(0);
			this.shine.SetActive(true);
			this.charapic2.SetActive(true);
			this.charapic_face.SetActive(true);
			this.picturesprite_chara2.spriteName = "chara_neo00";
			this.picturesprite_chara_face.spriteName = "chara_neo06";
			this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
			this.speaktext.text = "なんつーか肉体的な痛みじゃないんだよ…\n" + "消えそうというか…ま…どのみち\n" + "お前達とは一緒に帰れなかったんだよ";

		}
		if (val == 9)
		{
			this.BGMplay(0);
			this.charapic2.SetActive(true);
			this.charapic_face.SetActive(true);
			this.picturesprite_chara2.spriteName = "chara_neo00";
			this.picturesprite_chara_face.spriteName = "chara_neo06";
			this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
			this.speaktext.text = "[FFFD77]ミコ…お前がここに来た場所へ行け\n" + "なんとなくそこから帰れそうな気がする…\n" + "そこに力をもらったお前とアイツ\n" + "２人がアレの前に揃えば…たぶん…";

		}
		if (val == 10)
		{
			this.BGMplay(0);
			this.charapic2.SetActive(true);
			this.charapic_face.SetActive(true);
			this.picturesprite_chara2.spriteName = "chara_neo00";
			this.picturesprite_chara_face.spriteName = "chara_neo07";
			this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
			this.speaktext.text = "へへ…勝手かもしれないけど\n" + "最後にお前にあえて良かったぜ…\n" + "ひょっとしたら私がお前をここに…\n" + "だとしたら…ごめんな…";

		}
		// Fades in on fadein2 over 0.7 s and hides chara_neo and shine while the screen is
		// covered. The tween then plays back for 0.5 s before fadein2 is switched off. cicon and
		// flame03 stay hidden for the whole 1.2 s.
		if (val == 11)
		{

			this.BGMplay(16);

			this.charapic2.SetActive(false);
			this.charapic_face.SetActive(false);
			this.flame.SetActive(true);
			this.flame03.SetActive(false);
			this.cicon.SetActive(false);
			this.speaktext.text = "\n　シオーーーーーーーッ！！！";

			this.ef3 = ((TweenAlpha)((TweenAlpha)this.fadein2.GetComponent(typeof(TweenAlpha))));

			((UITweener)this.ef3).Play(true);

			this.fadein2.SetActive(true);

			yield return new UnityEngine.WaitForSeconds(0.7f);



			this.chara_neo.SetActive(false);

			this.shine.SetActive(false);

			((UITweener)this.ef3).Play(false);

			yield return new UnityEngine.WaitForSeconds(0.5f);

			this.cicon.SetActive(true);

			this.fadein2.SetActive(false);

			this.flame03.SetActive(true);

			this.flame.SetActive(false);

		}

		// Fades in on fadein and leaves it active, with the screen still covered after the 0.8 s
		// wait. Step 13 moves both characters behind the cover and step 14 plays the same tween
		// back. Steps 12 to 14 must therefore run in order for the screen to clear.
		if (val == 12)
		{


			this.BGMplay(0);

			this.flame.SetActive(true);

			this.flame03.SetActive(false);

			this.chara_miko.animation.CrossFade("chara_miko@down01", 0.3f);

			this.speaktext.text = "…みんな…駅舎に向かって…\n" + "私もすぐいくから…";

			this.cicon.SetActive(false);

			this.ef2 = ((TweenAlpha)((TweenAlpha)this.fadein.GetComponent(typeof(TweenAlpha))));

			((UITweener)this.ef2).Play(true);

			this.fadein.SetActive(true);


			yield return new UnityEngine.WaitForSeconds(0.8f);

			this.flame03.SetActive(true);

			this.flame.SetActive(false);

			this.cicon.SetActive(true);

		}

		if (val == 13)
		{


			this.BGMplay(0);

			// Places chara_miko and chara_taromaru at fixed points 0.9 units apart on x (56.5 and
			// 57.4), with fixed yaw angles, while the screen is still covered.
			this.chara_miko.transform.position = new UnityEngine.Vector3(56.5f,0f,0.9f);
			this.chara_miko.transform.rotation = UnityEngine.Quaternion.Euler(0f, 140f, 0f);
			this.chara_taromaru.transform.position = new UnityEngine.Vector3(57.4f,0f,1f);
			this.chara_taromaru.transform.rotation = UnityEngine.Quaternion.Euler(0f, 230f, 0f);

			this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
			this.speaktext.text = "・・・\n" + "・・・・\n" + "・・・・・";

		}

		if (val == 14)
		{


			this.BGMplay(0);

			this.cicon.SetActive(false);

			this.flame.SetActive(true);

			this.flame03.SetActive(false);

			this.chara_miko.animation.CrossFade("chara_miko@think", 0.3f);
			this.speaktext.text = "うん…私も皆のところへいかなくちゃ…\n" + "…タロマル？待っててくれたの？";

			// Reuses fadein's tween from step 12 and plays it backward. fadein is switched off
			// only after the 0.8 s wait, so the uncovering stays visible.
			this.ef2 = ((TweenAlpha)((TweenAlpha)this.fadein.GetComponent(typeof(TweenAlpha))));

			((UITweener)this.ef2).Play(false);


			yield return new UnityEngine.WaitForSeconds(0.8f);

			this.fadein.SetActive(false);

			this.flame03.SetActive(true);

			this.flame.SetActive(false);

			this.cicon.SetActive(true);

		}

		if (val == 15)
		{


			this.BGMplay(0);

			this.charapic.SetActive(true);

			this.charapic_face.SetActive(true);

			this.picturesprite_chara.spriteName = "chara_taromaru00";
			this.picturesprite_chara_face.spriteName = "chara_taromaru03";

			this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
			this.chara_taromaru.animation.CrossFade("chara_taromaru@speak", 0.3f);
			this.speaktext.text = "うん…\n" + "一緒に帰ろう";

		}

		if (val == 16)
		{

			this.BGMplay(0);

			// Raising gameflag[1] switches the chara_miko2 and chara_taro2 replies in Update to
			// their later lines.
			this.js.gameflag[1] = true;

			this.charapic.SetActive(false);

			this.charapic_face.SetActive(false);

			this.chara_miko.animation.CrossFade("chara_miko@speak", 0.3f);
			this.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			this.speaktext.text = "そうね…\n" + "ありがとう…";

			this.flame02.SetActive(true);

			this.flame03.SetActive(false);

		}

		yield break;
	}
	/// <summary>
	/// Second cutscene, started from Update when gameflag[2] is raised, with the same
	/// one-step-per-call pattern over val for steps 1 to 6. Step 1 swaps the ghost objects and the
	/// cat form for chara_homare under a fade. Step 6 restores the icons and raises gameflag[3],
	/// which changes the ending OnTriggerEnter saves.
	/// </summary>
	public virtual IEnumerator speaknext2()
	{

		val++;
		print(this.val + 1);

		if (val == 1)
		{


			// Item icons stay hidden from here until step 6 shows them again.
			this.iconset.SetActive(false);

			this.iconitem.SetActive(false);

			this.ef3 = ((TweenAlpha)((TweenAlpha)this.fadein2.GetComponent(typeof(TweenAlpha))));

			((UITweener)this.ef3).Play(true);

			this.fadein2.SetActive(true);

			// Covers the screen for 0.5 s, swaps the objects while covered, and then uncovers it
			// for 0.5 s. CHARASTOP and the speech panel come only after the second wait.
			yield return new UnityEngine.WaitForSeconds(0.5f);



			this.ghostobj1.SetActive(false);
			this.ghostobj2.SetActive(false);
			this.chara_cat_homare.SetActive(false);

			this.chara_homare.SetActive(true);

			((UITweener)this.ef3).Play(false);

			yield return new UnityEngine.WaitForSeconds(0.5f);

			this.fadein2.SetActive(false);

			this.CHARASTOP();
			this.speak.SetActive(true);
			this.flame04.SetActive(true);
			this.flame02.SetActive(false);
			this.speaktext.text = "\n不気味な気配が祈りによって浄化された";

		}

		if (val == 2)
		{

			this.BGMplay(0);
			this.charapic.SetActive(true);
			this.charapic_face.SetActive(true);
			this.picturesprite_chara.spriteName = "chara_homare00";
			this.picturesprite_chara_face.spriteName = "chara_homare04";
			this.speaktext.text = "お…おお…助かった…のか\n" + "ありがとうミコ君\n" + "よりによって猫に変えられるとは";
			this.chara_homare.animation.CrossFade("chara_homare@speak", 0.3f);
		}
		if (val == 3)
		{
			this.BGMplay(0);
			this.charapic.SetActive(false);
			this.charapic_face.SetActive(false);
			this.chara_miko.animation.CrossFade("chara_miko@action01", 0.3f);
			this.chara_homare.animation.CrossFade("chara_homare@idel", 0.3f);
			this.speaktext.text = "！？\n" + "ホマレ副会長！？\n" + "本物…よね？\n" + "一応聞くけど好きな衣装は？";
		}
		if (val == 4)
		{
			this.BGMplay(0);
			this.charapic.SetActive(true);
			this.charapic_face.SetActive(true);
			this.picturesprite_chara.spriteName = "chara_homare00";
			this.picturesprite_chara_face.spriteName = "chara_homare04";
			this.speaktext.text = "なにをやぶから棒に…\n" + "だが大事なことなのだろうな…\n" + "わ…私は……巫女服が…好きだ…";
			this.chara_homare.animation.CrossFade("chara_taromaru@action01", 0.3f);
			this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
		}
		if (val == 5)
		{
			this.BGMplay(0);
			this.charapic.SetActive(false);
			this.charapic_face.SetActive(false);
			this.chara_miko.animation.CrossFade("chara_miko@speak", 0.3f);
			this.chara_homare.animation.CrossFade("chara_homare@idel", 0.3f);
			this.speaktext.text = "よし！本物ね！\n" + "さ…副会長さん帰るわよ！";
		}
		if (val == 6)
		{
			this.BGMplay(5);
			this.charapic.SetActive(true);
			this.charapic_face.SetActive(true);
			this.picturesprite_chara.spriteName = "chara_homare00";
			this.picturesprite_chara_face.spriteName = "chara_homare01";
			this.speaktext.text = "むぅ…よくわからんが\n" + "なにやら決着がついたようだな\n" + "分かった…私もついていくぞ";
			this.chara_homare.animation.CrossFade("chara_homare@speak", 0.3f);
			this.flame04.SetActive(false);
			this.flame02.SetActive(true);
			this.iconset.SetActive(true);
			this.iconitem.SetActive(true);
			// From here on, OnTriggerEnter saves stageED02 instead of stageED01.
			this.js.gameflag[3] = true;

		}

		yield break;
	}
	/// <summary>
	/// Casts a ray from the main camera through the mouse position, up to 100 units long. It
	/// returns the GameObject of the first collider hit, or null on a miss. A camera tagged as main
	/// must exist, or Camera.main is null and the call throws.
	/// </summary>
	public virtual UnityEngine.GameObject CLICK()
	{
		UnityEngine.Ray ray = default(UnityEngine.Ray);

		UnityEngine.RaycastHit hit = default(UnityEngine.RaycastHit);
		ray = UnityEngine.Camera.main.ScreenPointToRay(Input.mousePosition);
		bool missed = !UnityEngine.Physics.Raycast(ray, out hit, 100f);

		if (missed)
		{
			return null;
		}
		else
		{
			// This is the object holding the hit collider, and Update compares its name.
			return hit.collider.gameObject;
		}
	}
	/// <summary>
	/// Locks the controlled character before dialogue or actions. It hides four HUD icons and
	/// disables that character's controller on its UIcamera2 object, then clears the controller's
	/// flg and destroys its insObj and insObj2. It also shows the click blocker and hides the item
	/// selector. SpeakFalse reverses everything except flg and the destroyed objects.
	/// </summary>
	public virtual void CHARASTOP()
	{

		this.giveup_icon.SetActive(false);
		this.action_icon.SetActive(false);
		this.twitter_icon.SetActive(false);
		this.change_icon.SetActive(false);


		// change_val 0 handles chara_miko's controller, and any other value handles
		// chara_taromaru's.
		if (this.change_val == 0)
		{

			((puniCon)this.UIcamera2_miko.GetComponent(typeof(puniCon))).enabled = false;

			((puniCon)((puniCon)this.UIcamera2_miko.GetComponent(typeof(puniCon)))).flg = false;

			UnityEngine.Object.Destroy(((puniCon)this.UIcamera2_miko.GetComponent(typeof(puniCon))).insObj);

			UnityEngine.Object.Destroy(((puniCon)this.UIcamera2_miko.GetComponent(typeof(puniCon))).insObj2);

			this.clickstop_miko.SetActive(true);

			this.itemselect_miko.SetActive(false);

			this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
		}
		else
		{

			((puniCon_taro)this.UIcamera2_taro.GetComponent(typeof(puniCon_taro))).enabled = false;

			((puniCon_taro)((puniCon_taro)this.UIcamera2_taro.GetComponent(typeof(puniCon_taro)))).flg = false;

			UnityEngine.Object.Destroy(((puniCon_taro)this.UIcamera2_taro.GetComponent(typeof(puniCon_taro))).insObj);

			UnityEngine.Object.Destroy(((puniCon_taro)this.UIcamera2_taro.GetComponent(typeof(puniCon_taro))).insObj2);

			this.clickstop_taro.SetActive(true);

			this.itemselect_taro.SetActive(false);

			this.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
		}
	}
	/// <summary>
	/// Unity runs this as a coroutine because it returns IEnumerator. It acts when chara_miko2
	/// enters with gameflag[5] set, or chara_taro2 with gameflag[4] set. It then fades in and locks
	/// input, waits 0.6 s, shows stageclear and plays clip 6, waits 1.4 s, saves an ending flag and
	/// loads stageselect, 2 s in all.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(UnityEngine.Collider other)
	{



		// gameflag[3], raised at the end of speaknext2, selects stageED02. Otherwise the else
		// branch saves stageED01.
		if (this.js.gameflag[3])
		{

			// A collider has only one name, so at most one of the two blocks in each branch runs.
			if (this.js.gameflag[5] && other.gameObject.name == "chara_miko2")
			{

				this.ef2 = ((TweenAlpha)((TweenAlpha)this.fadein.GetComponent(typeof(TweenAlpha))));

				((UITweener)this.ef2).Play(true);

				this.fadein.SetActive(true);

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.6f);


				this.stageclear.SetActive(true);

				this.BGMplay(6);

				yield return new UnityEngine.WaitForSeconds(1.4f);


				// The flag is written before LoadLevel, so it is already set when the stage select
				// scene starts.
				StageSaveFlag.stageED02 = 1;

				Application.LoadLevel("stageselect");


			}


			if (this.js.gameflag[4] && other.gameObject.name == "chara_taro2")
			{

				this.ef2 = ((TweenAlpha)((TweenAlpha)this.fadein.GetComponent(typeof(TweenAlpha))));

				((UITweener)this.ef2).Play(true);

				this.fadein.SetActive(true);

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.6f);


				this.stageclear.SetActive(true);

				this.BGMplay(6);

				yield return new UnityEngine.WaitForSeconds(1.4f);


				StageSaveFlag.stageED02 = 1;

				Application.LoadLevel("stageselect");


			}


		}
		else
		{

			if (this.js.gameflag[5] && other.gameObject.name == "chara_miko2")
			{

				this.ef2 = ((TweenAlpha)((TweenAlpha)this.fadein.GetComponent(typeof(TweenAlpha))));

				((UITweener)this.ef2).Play(true);

				this.fadein.SetActive(true);

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.6f);


				this.stageclear.SetActive(true);

				this.BGMplay(6);

				yield return new UnityEngine.WaitForSeconds(1.4f);


				StageSaveFlag.stageED01 = 1;

				Application.LoadLevel("stageselect");


			}


			if (this.js.gameflag[4] && other.gameObject.name == "chara_taro2")
			{

				this.ef2 = ((TweenAlpha)((TweenAlpha)this.fadein.GetComponent(typeof(TweenAlpha))));

				((UITweener)this.ef2).Play(true);

				this.fadein.SetActive(true);

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.6f);


				this.stageclear.SetActive(true);

				this.BGMplay(6);

				yield return new UnityEngine.WaitForSeconds(1.4f);


				StageSaveFlag.stageED01 = 1;

				Application.LoadLevel("stageselect");


			}


		}
	}
	/// <summary>
	/// Closes the speech panel and hands control back. It clears the text and hides the portraits,
	/// item and memo pictures, then shows the HUD and item icons. Next it re-enables the controlled
	/// character's controller and selector and returns the character named by chara_val to idle.
	/// </summary>
	public virtual void SpeakFalse()
	{

		this.speaktext.text = string.Empty;
		this.charapic.SetActive(false);
		this.charapic2.SetActive(false);
		this.charapic_face.SetActive(false);
		this.itempic.SetActive(false);
		this.itempic_mini.SetActive(false);
		this.memopic.SetActive(false);
		this.speak.SetActive(false);
		this.giveup_icon.SetActive(true);
		this.action_icon.SetActive(true);
		this.twitter_icon.SetActive(true);
		this.change_icon.SetActive(true);
		this.iconitem.SetActive(true);

		if (this.change_val == 0)
		{

			this.clickstop_miko.SetActive(false);

			((puniCon)this.UIcamera2_miko.GetComponent(typeof(puniCon))).enabled = true;

			this.itemselect_miko.SetActive(true);

			this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);

		}
		else
		{

			this.clickstop_taro.SetActive(false);

			((puniCon_taro)this.UIcamera2_taro.GetComponent(typeof(puniCon_taro))).enabled = true;

			this.itemselect_taro.SetActive(true);

			this.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
		}

		// chara_val keeps its value after this. A later call without a new click resets the same
		// character again.
		if (this.chara_val == 0)
		{
			this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
		}

		if (this.chara_val == 1)
		{
			this.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
		}

		if (this.chara_val == 2)
		{
			this.chara_runaru.animation.CrossFade("chara_runaru@idel", 0.3f);
		}

		if (this.chara_val == 3)
		{
			this.chara_kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
		}

		if (this.chara_val == 4)
		{
			this.chara_homare.animation.CrossFade("chara_homare@idel", 0.3f);
		}

		if (this.chara_val == 5)
		{
			this.chara_bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
		}

		if (this.chara_val == 6)
		{
			this.chara_cat.animation.CrossFade("chara_cat@idel", 0.3f);
			this.chara_cat1.animation.CrossFade("chara_cat@idel", 0.3f);
			this.chara_cat2.animation.CrossFade("chara_cat@idel", 0.3f);
			this.chara_cat3.animation.CrossFade("chara_cat@idel", 0.3f);
			this.chara_cat_homare.animation.CrossFade("chara_cat@idel", 0.3f);
		}

		if (this.chara_val == 7)
		{
			// chara_neo goes back to its down2 clip rather than to an idle clip.
			this.chara_neo.animation.CrossFade("chara_neo@down2", 0.3f);
		}

		if (this.chara_val == 8)
		{
			this.chara_miwa.animation.CrossFade("chara_miwa@idel", 0.3f);
		}
	}


	/// <summary>
	/// Opens the give-up panel and locks input. GiveupOK then leaves for stageselect, and GiveupNG
	/// closes the panel and restores control through SpeakFalse.
	/// </summary>
	public virtual void GiveupSel()
	{

		this.BGMplay(0);

		this.giveup.SetActive(true);

		this.CHARASTOP();

	}
	public virtual void GiveupOK()
	{

		this.BGMplay(0);

		// No ending flag is written on this path.
		Application.LoadLevel("stageselect");

	}
	public virtual void GiveupNG()
	{

		this.BGMplay(7);

		this.giveup.SetActive(false);

		this.SpeakFalse();
	}

	public virtual void TWT()
	{

		Application.OpenURL(Boo.Lang.Runtime.RuntimeServices.op_Addition("http://twitter.com/share?url=http://www.gamestudio.example/game_app.htm&text=", UnityEngine.WWW.EscapeURL("現在１２面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」")));

	}
	/// <summary>
	/// Switches control between the two characters. The newly controlled character gets a
	/// non-kinematic rigidbody, its item selector and its control set. The other becomes kinematic,
	/// has its controller flg cleared and its insObj objects destroyed. change_val goes from 1 to 0
	/// (chara_miko), and from any other value to 1 (chara_taromaru). This method uses the UIcamera
	/// objects, while CHARASTOP and SpeakFalse use the UIcamera2 objects.
	/// </summary>
	public virtual void CHANGE()
	{

		if (this.change_val == 1)
		{

			this.itemselect_taro.SetActive(false);

			this.itemselect_miko.SetActive(true);

			// A kinematic body is not moved by physics, so the character left behind stays in
			// place while the other one moves.
			this.chara_taromaru.rigidbody.isKinematic = true;

			this.chara_miko.rigidbody.isKinematic = false;

			((puniCon_taro)((puniCon_taro)this.UIcamera_taro.GetComponent(typeof(puniCon_taro)))).flg = false;

			UnityEngine.Object.Destroy(((puniCon_taro)this.UIcamera_taro.GetComponent(typeof(puniCon_taro))).insObj);

			UnityEngine.Object.Destroy(((puniCon_taro)this.UIcamera_taro.GetComponent(typeof(puniCon_taro))).insObj2);

			this.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);

			this.taro_set.SetActive(false);

			this.miko_set.SetActive(true);

			this.change_val = 0;
		}
		else
		{

			this.itemselect_taro.SetActive(true);

			this.itemselect_miko.SetActive(false);

			this.chara_taromaru.rigidbody.isKinematic = false;

			this.chara_miko.rigidbody.isKinematic = true;

			((puniCon)((puniCon)this.UIcamera_miko.GetComponent(typeof(puniCon)))).flg = false;

			UnityEngine.Object.Destroy(((puniCon)this.UIcamera_miko.GetComponent(typeof(puniCon))).insObj);

			UnityEngine.Object.Destroy(((puniCon)this.UIcamera_miko.GetComponent(typeof(puniCon))).insObj2);

			this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);

			this.miko_set.SetActive(false);

			this.taro_set.SetActive(true);

			this.change_val = 1;
		}
	}

	/// <summary>
	/// Plays clip 5 and shows anotheropen for 3 seconds, then hides it. The wait happens only when
	/// this is started as a coroutine.
	/// </summary>
	public virtual IEnumerator ANOTHER()
	{

		this.BGMplay(5);

		this.anotheropen.SetActive(true);

		yield return new UnityEngine.WaitForSeconds(3f);

		this.anotheropen.SetActive(false);

		yield break;
	}
	/// <summary>
	/// Runs the equipped actions of the controlled character: slots 0 to 5 for chara_miko, and 6 to
	/// 11 for chara_taromaru. Each equipped slot locks input, plays its animation and sound, and
	/// turns its action_col object on for 0.1 s. It then returns to idle and calls SpeakFalse. With
	/// only slot 0 equipped, the run takes 0.1 + 0.5 + 0.1 + 0.3 + 0.3 = 1.3 s.
	/// </summary>
	public virtual IEnumerator ACTION()
	{


		if (this.change_val == 0)
		{
			if (this.js.equipitem[0])
			{

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.chara_miko.animation.CrossFade("chara_miko@action01", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.5f);

				this.action_col[0].SetActive(true);

				// WakeUp keeps the newly activated object's rigidbody awake during its 0.1 s
				// window.
				this.action_col[0].rigidbody.WakeUp();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.action_col[0].SetActive(false);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.SpeakFalse();

			}

			// The slot tests are separate ifs. With two slots equipped, both actions play one
			// after the other, and each ends with its own SpeakFalse.
			if (this.js.equipitem[1])
			{

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.chara_miko.animation.CrossFade("chara_miko@china", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.5f);

				this.BGMplay(9);

				this.action_col[1].SetActive(true);

				this.action_col[1].rigidbody.WakeUp();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.action_col[1].SetActive(false);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.SpeakFalse();

			}

			if (this.js.equipitem[2])
			{

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.chara_miko.animation.CrossFade("chara_miko@cat", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.BGMplay(8);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.action_col[2].SetActive(true);

				this.action_col[2].rigidbody.WakeUp();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.action_col[2].SetActive(false);

				// Slot 2 waits longer after the pulse: 0.1 + 0.1 + 0.3 + 0.1 + 0.6 + 0.3 = 1.5 s
				// in all.
				yield return new UnityEngine.WaitForSeconds(0.6f);

				this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.SpeakFalse();

			}

			if (this.js.equipitem[3])
			{

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.chara_miko.animation.CrossFade("chara_miko@gun", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.BGMplay(10);

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.action_col[3].SetActive(true);

				this.action_col[3].rigidbody.WakeUp();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.action_col[3].SetActive(false);

				yield return new UnityEngine.WaitForSeconds(0.6f);

				this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.SpeakFalse();

			}

			if (this.js.equipitem[4])
			{

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.chara_miko.animation.CrossFade("chara_miko@god", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.2f);

				this.BGMplay(11);

				yield return new UnityEngine.WaitForSeconds(0.2f);

				this.action_col[4].SetActive(true);

				this.action_col[4].rigidbody.WakeUp();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.action_col[4].SetActive(false);

				yield return new UnityEngine.WaitForSeconds(0.6f);

				this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.SpeakFalse();

			}

			if (this.js.equipitem[5])
			{

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.chara_miko.animation.CrossFade("chara_miko@action01", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.5f);

				this.action_col[5].SetActive(true);

				this.action_col[5].rigidbody.WakeUp();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.action_col[5].SetActive(false);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.SpeakFalse();

			}
		}
		else
		{

			if (this.js.equipitem[6])
			{

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.chara_taromaru.animation.CrossFade("chara_miko@think", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.5f);

				this.action_col[6].SetActive(true);

				this.action_col[6].rigidbody.WakeUp();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.action_col[6].SetActive(false);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.SpeakFalse();

			}

			if (this.js.equipitem[7])
			{

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.chara_taromaru.animation.CrossFade("chara_taro@docter", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.5f);

				this.BGMplay(1);

				this.action_col[7].SetActive(true);

				this.action_col[7].rigidbody.WakeUp();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.action_col[7].SetActive(false);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.SpeakFalse();

			}

			if (this.js.equipitem[8])
			{

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.chara_taromaru.animation.CrossFade("chara_taro@money", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.4f);

				this.BGMplay(12);

				this.action_col[8].SetActive(true);

				this.action_col[8].rigidbody.WakeUp();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.action_col[8].SetActive(false);

				yield return new UnityEngine.WaitForSeconds(0.6f);

				this.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.SpeakFalse();

			}

			if (this.js.equipitem[9])
			{

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.chara_taromaru.animation.CrossFade("chara_taro@waiter", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.BGMplay(13);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.action_col[9].SetActive(true);

				this.action_col[9].rigidbody.WakeUp();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.action_col[9].SetActive(false);

				yield return new UnityEngine.WaitForSeconds(0.6f);

				this.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.SpeakFalse();

			}

			if (this.js.equipitem[10])
			{

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.chara_taromaru.animation.CrossFade("chara_taro@guard", 0.3f);

				this.BGMplay(14);

				yield return new UnityEngine.WaitForSeconds(0.4f);

				this.action_col[10].SetActive(true);

				this.action_col[10].rigidbody.WakeUp();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.action_col[10].SetActive(false);

				yield return new UnityEngine.WaitForSeconds(0.6f);

				this.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.SpeakFalse();

			}

			if (this.js.equipitem[11])
			{

				this.CHARASTOP();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.chara_taromaru.animation.CrossFade("chara_taro@jump", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.4f);

				this.BGMplay(15);

				this.action_col[11].SetActive(true);

				this.action_col[11].rigidbody.WakeUp();

				yield return new UnityEngine.WaitForSeconds(0.1f);

				this.action_col[11].SetActive(false);

				yield return new UnityEngine.WaitForSeconds(0.6f);

				this.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);

				yield return new UnityEngine.WaitForSeconds(0.3f);

				this.SpeakFalse();

			}

		}
	}
	/// <summary>
	/// Swaps the clip on audioSource and restarts it, cutting off whatever it was playing. BGMno
	/// must be a valid index into BGM as saved in the scene.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{

		this.audioSource.clip = this.BGM[BGMno];

		this.audioSource.Play();

	}
	/// <summary>
	/// Same as BGMplay but for audioSource2 and BGM2. Nothing in this class calls it.
	/// </summary>
	public virtual void BGM2play(int BGMno)
	{

		this.audioSource2.clip = this.BGM2[BGMno];

		this.audioSource2.Play();

	}


	/// <summary>
	/// Resets chara_val, val and change_val to 0, which means chara_miko controlled and no cutscene
	/// step. It leaves objects and rigidbodies untouched, unlike CHANGE.
	/// </summary>
	public virtual void Main()
	{


		this.chara_val = 0;

		this.val = 0;

		this.change_val = 0;

	}
}
