/*
 * Runs one click-driven stage of a point-and-click scene. Start sets up sound and an intro panel,
 * and Update raycasts each left click and branches on the hit object's name to show dialogue, hand
 * out the key, open the door or start a conversation. Progress is kept in the flag arrays of the
 * Game_item_miko component on aa: gameflag[0] records the key, gameflag[1] the opened door, and
 * equipitem chooses costume reactions and the ACTION routine. CHARASTOP freezes control and hides
 * the HUD before dialogue, SpeakFalse undoes it, and speaknext steps a scripted conversation that
 * ends by unlocking the next stage and loading stage select.
 */
using System;
using System.Collections;
#pragma warning disable 1591

[Serializable]
public class Click_Stage02 : UnityEngine.MonoBehaviour
{
	
	/// <summary>
	/// Fixes array sizes: action_col gets one slot for each equipitem index, 0 to 5, that ACTION
	/// tests.
	/// </summary>
	public Click_Stage02()
	{
		BGM = new UnityEngine.AudioClip[6];
		BGM2 = new UnityEngine.AudioClip[3];
		action_col = new UnityEngine.GameObject[6];
	}
	
	/// <summary>
	/// js must be resolved first, because every later step reads or writes its flag arrays.
	/// </summary>
	public virtual void Start()
	{
		js = ((Game_item_miko) aa.GetComponent( typeof(Game_item_miko)) );
		// soundONOFF 0 turns the second audio source on and 1 mutes and stops it; any other value
		// leaves both untouched.
		if ((StageSaveFlag.soundONOFF == 0))
		{
			this.BGMBOX.SetActive( true);
			audioSource2.mute = false;
			audioSource2.Play();
		}
		if ((StageSaveFlag.soundONOFF == 1))
		{
			audioSource2.mute = true;
			audioSource2.Stop();
			this.BGMBOX.SetActive( false);
		}
		// Control is frozen so the player cannot act while the intro objective panel is on screen.
		CHARASTOP();
		BGMplay(0);
		js.item[0] = true;
		flame02.SetActive( false);
		flame_tuto1.SetActive( true);
		speak.SetActive( true);
		speaktext.text = "\n[FFFF00]ステージ02　クリア条件\n「先に進む方法を見つけ出そう」";
	}
	
	public virtual void Update()
	{
		// Re-enabled every frame, so turning it off on a Sel_col click lasts only until the next
		// frame.
		UIcamera2.SetActive( true);
		if (UnityEngine.Input.GetMouseButtonDown( 0))
		{
			// sc is null when the ray hits nothing within 100 units, and the Unity object test
			// skips the whole branch.
			sc = CLICK();
			if (sc)
			{
				if ((sc.name == "Sel_col"))
				{
					UIcamera2.SetActive( false);
				}
				// This test is not chained with the Sel_col test, so a Sel_col hit still runs
				// through the name checks below and matches none of them.
				if ((sc.name == "obj_shine"))
				{
					// Once the key has been taken, clicking the shine again does nothing.
					if (js.gameflag[0])
					{
						return;
					}
					CHARASTOP();
					itempic_mini.SetActive( true);
					picturesprite_item_mini.spriteName = "Get_key01";
					speak.SetActive( true);
					next01off.SetActive( false);
					BGMplay(2);
					speaktext.text = "　\n[FFFF00]　　駅舎のカギを見つけた！\n[FFFFFF]アイテムは持ってるだけで効果が出るぞ";
					itempic_get.SetActive( true);
					// Set last; the platform_Door02 branch reads this flag to decide whether the
					// door can be opened.
					js.gameflag[0] = true;
				}
				else
				{
					if ((sc.name == "platform_Signboard01"))
					{
						CHARASTOP();
						BGMplay(0);
						speak.SetActive( true);
						speaktext.text = "\nすっかり錆びついた駅名標ね…\n「きさらぎ」と書かれているわ";
					}
					else
					{
						if ((sc.name == "platform_Signboard02"))
						{
							CHARASTOP();
							BGMplay(0);
							speak.SetActive( true);
							speaktext.text = "\n随分ボロボロの駅名標ねぇ…\n「きさらぎ駅」ってどこよそれ";
						}
						else
						{
							if ((sc.name == "woodbox"))
							{
								CHARASTOP();
								BGMplay(0);
								speak.SetActive( true);
								speaktext.text = "\n年季の入った木箱があるわね\n[FFFD77]ちょっとした衝撃で壊れそうだけど？";
							}
							else
							{
								if ((sc.name == "platform_Train"))
								{
									CHARASTOP();
									BGMplay(0);
									speak.SetActive( true);
									speaktext.text = "\n私が乗ってきた無人になった電車よ\n…今は特に用事はないわよ";
								}
								else
								{
									if ((sc.name == "platform_Poster"))
									{
										CHARASTOP();
										BGMplay(0);
										speak.SetActive( true);
										speaktext.text = "\n新緑のハーモニーと書かれている\n演奏会か何かかしら…日付は随分古いわ";
									}
									else
									{
										if ((sc.name == "platform_Window"))
										{
											CHARASTOP();
											BGMplay(0);
											speak.SetActive( true);
											speaktext.text = "\n固く閉じられてるし\n老朽化のせいか開きそうにないわ";
										}
										else
										{
											if ((sc.name == "platform_Door01"))
											{
												CHARASTOP();
												BGMplay(0);
												speak.SetActive( true);
												speaktext.text = "\n扉はがっちりしまっているわ\n意外と丈夫そうな作りをしてるわね";
											}
											else
											{
												if ((sc.name == "platform_Door02"))
												{
													// Three cases: door already open, so ignore; key
													// held, so DOOR opens it; neither, so show a hint
													// and leave the door shut.
													if (js.gameflag[1])
													{
														return;
													}
													if (js.gameflag[0])
													{
														DOOR();
													}
													else
													{
														CHARASTOP();
														BGMplay(0);
														speak.SetActive( true);
														speaktext.text = "\n扉はがっちりしまっている\n[FFFD77]よく見ると鍵をさしこむような穴があるわ";
														return;
													}
												}
												else
												{
													if ((sc.name == "chara_taromaru"))
													{
														BGMplay(0);
														chara_val = 1;
														// Both costume checks run independently, so if both
														// flags are true the second overwrites the first's
														// text and animation. If neither is set, only the
														// sound plays and control is never frozen.
														if (js.equipitem[0])
														{
															CHARASTOP();
															charapic.SetActive( true);
															charapic_face.SetActive( true);
															picturesprite_chara.spriteName = "chara_taromaru00";
															picturesprite_chara_face.spriteName = "chara_taromaru03";
															speak.SetActive( true);
															speaktext.text = "きさらぎ駅…だって\n聞いたことないけどどの辺だろ？\nうう…気味が悪いなぁ…";
															sc.animation.CrossFade("chara_taromaru@speak", 0.3f);
														}
														if (js.equipitem[1])
														{
															CHARASTOP();
															charapic.SetActive( true);
															charapic_face.SetActive( true);
															picturesprite_chara.spriteName = "chara_taromaru00";
															picturesprite_chara_face.spriteName = "chara_taromaru01";
															speak.SetActive( true);
															speaktext.text = "チャイナ服ってなんか強そうだよね\n格闘ゲームにはよくいるもんね！\n百裂[FFFD77]キック[FFFFFF]…みたいな";
															sc.animation.CrossFade("chara_taromaru@smile", 0.3f);
														}
													}
													else
													{
														// val is reset to 0 because speaknext increments
														// before testing, which makes this first call show
														// step 1.
														if ((sc.name == "chara_runaru"))
														{
															BGMplay(0);
															chara_val = 2;
															CHARASTOP();
															speak.SetActive( true);
															flame03.SetActive( true);
															flame02.SetActive( false);
															val = 0;
															StartCoroutine(speaknext());
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Casts from the main camera through the mouse position, up to 100 units, and returns the
	/// GameObject of the first collider hit or null.
	/// </summary>
	public virtual UnityEngine.GameObject CLICK()
	{
		UnityEngine.Ray ray;
		ray = new UnityEngine.Ray();
		UnityEngine.RaycastHit hit;
		hit = new UnityEngine.RaycastHit();
		ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
		return ((!UnityEngine.Physics.Raycast(ray, out hit, 100f)) ? ((UnityEngine.GameObject) null) : ((UnityEngine.GameObject)hit.collider.gameObject));
	}
	
	/// <summary>
	/// Disables the puniCon component on UIcamera2, destroys its two spawned objects, raises
	/// clickstop, hides the four HUD icons and returns the main character to idle.
	/// </summary>
	public virtual void CHARASTOP()
	{
		((puniCon) UIcamera2.GetComponent( typeof(puniCon))).enabled = false;
		((puniCon) UIcamera2.GetComponent( typeof(puniCon))).flg = false;
		UnityEngine.Object.Destroy(((puniCon) UIcamera2.GetComponent( typeof(puniCon))).insObj);
		UnityEngine.Object.Destroy(((puniCon) UIcamera2.GetComponent( typeof(puniCon))).insObj2);
		clickstop.SetActive( true);
		itemselect.SetActive( false);
		giveup_icon.SetActive( false);
		action_icon.SetActive( false);
		twitter_icon.SetActive( false);
		mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
	}
	
	/// <summary>
	/// Each call advances val by one and performs that step. Steps 1 to 3 only change text,
	/// portraits and animations; step 4 ends the stage. Any later call only plays the sound.
	/// </summary>
	public virtual IEnumerator speaknext()
	{
		// The increment comes before the tests, so a caller wanting step n must leave val at n
		// minus 1.
		val++;
		UnityEngine.MonoBehaviour.print( val + 1);
		BGMplay(0);
		if ((val == 1))
		{
			mainchara.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "誰！？";
		}
		if ((val == 2))
		{
			mainchara.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "…って…あ…あれ…？\nルナール先輩！？";
		}
		if ((val == 3))
		{
			charapic.SetActive( true);
			charapic_face.SetActive( true);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru04";
			chara_runaru.animation.CrossFade("chara_taromaru@action01", 0.3f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "え…ミコちゃん！？\nそれにタロウマルくんも？\nそっか二人も巻き込まれちゃったんだね…";
		}
		if ((val == 4))
		{
			speak.SetActive( false);
			charapic.SetActive( false);
			charapic_face.SetActive( false);
			ef2 = ((TweenAlpha) fadein.GetComponent( typeof(TweenAlpha)));
			ef2.Play(true);
			fadein.SetActive( true);
			// The 0.6 s wait lets the fade tween run before the clear banner appears; the scene
			// loads about 2 s after step 4 begins.
			yield return new UnityEngine.WaitForSeconds(0.6f);
			stageclear.SetActive( true);
			BGMplay(6);
			yield return new UnityEngine.WaitForSeconds(1.4f);
			// The unlock flag is written before the scene change so stage select can read it.
			StageSaveFlag.stage03 = 1;
			UnityEngine.Application.LoadLevel("stageselect");
		}
	}
	
	/// <summary>
	/// The iTween move to a fixed position runs over 3 s while the rest of the method runs at once.
	/// Setting gameflag[1] makes later door clicks return early.
	/// </summary>
	public virtual void DOOR()
	{
		iTween.MoveTo(door, new UnityEngine.Vector3(3.15f, 0.795f, -0.282f), 3f);
		CHARASTOP();
		BGMplay(0);
		speak.SetActive( true);
		speaktext.text = "\n　拾った鍵を使って扉を開けた";
		js.gameflag[1] = true;
	}
	
	/// <summary>
	/// Reverses CHARASTOP: clears the text, hides every portrait, item and memo panel, re-enables
	/// puniCon and shows the HUD again. It does not recreate the puniCon objects that CHARASTOP
	/// destroyed.
	/// </summary>
	public virtual void SpeakFalse()
	{
		speaktext.text = String.Empty;
		clickstop.SetActive( false);
		((puniCon) UIcamera2.GetComponent( typeof(puniCon))).enabled = true;
		charapic.SetActive( false);
		charapic_face.SetActive( false);
		itempic.SetActive( false);
		itempic_mini.SetActive( false);
		memopic.SetActive( false);
		speak.SetActive( false);
		itemselect.SetActive( true);
		giveup_icon.SetActive( true);
		action_icon.SetActive( true);
		twitter_icon.SetActive( true);
		mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
		// chara_val 1 means the last character spoken to was the one clicked as chara_taromaru, so
		// only that model is returned to idle.
		if ((chara_val == 1))
		{
			chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
		}
	}
	
	/// <summary>
	/// Shows the give-up confirmation and freezes control behind it.
	/// </summary>
	public virtual void GiveupSel()
	{
		BGMplay(0);
		giveup.SetActive( true);
		CHARASTOP();
	}
	
	public virtual void GiveupOK()
	{
		BGMplay(0);
		UnityEngine.Application.LoadLevel("stageselect");
	}
	
	/// <summary>
	/// Cancelling closes the confirmation and gives control back through SpeakFalse.
	/// </summary>
	public virtual void GiveupNG()
	{
		BGMplay(7);
		giveup.SetActive( false);
		SpeakFalse();
	}
	
	/// <summary>
	/// Opens a share page in the browser with the URL-escaped progress message as its text
	/// parameter.
	/// </summary>
	public virtual void TWT()
	{
		UnityEngine.Application.OpenURL(String.Concat("http://twitter.com/share?url=http://games.example/regebu_app.htm&text=", UnityEngine.WWW.EscapeURL("現在２面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」")));
	}
	
	/// <summary>
	/// Each equipitem slot runs the same pattern: freeze, play the costume pose, briefly enable the
	/// matching action_col, then return to idle and restore control. Slots are tested in order, so
	/// if several flags are true their sequences run one after another.
	/// </summary>
	public virtual IEnumerator ACTION()
	{
		if (js.equipitem[0])
		{
			CHARASTOP();
			yield return new UnityEngine.WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@action01", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.5f);
			action_col[0].SetActive( true);
			// WakeUp makes the rigidbody take part in contacts during the short window when the
			// object is active.
			action_col[0].rigidbody.WakeUp();
			yield return new UnityEngine.WaitForSeconds(0.1f);
			// The collider object stays active for only 0.1 s, so it can affect only what it
			// touches in that window.
			action_col[0].SetActive( false);
			yield return new UnityEngine.WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[1])
		{
			CHARASTOP();
			yield return new UnityEngine.WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@china", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.5f);
			BGMplay(9);
			action_col[1].SetActive( true);
			action_col[1].rigidbody.WakeUp();
			yield return new UnityEngine.WaitForSeconds(0.1f);
			action_col[1].SetActive( false);
			yield return new UnityEngine.WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[2])
		{
			CHARASTOP();
			yield return new UnityEngine.WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@cat", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.1f);
			BGMplay(8);
			yield return new UnityEngine.WaitForSeconds(0.3f);
			action_col[2].SetActive( true);
			action_col[2].rigidbody.WakeUp();
			yield return new UnityEngine.WaitForSeconds(0.1f);
			action_col[2].SetActive( false);
			yield return new UnityEngine.WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[3])
		{
			CHARASTOP();
			yield return new UnityEngine.WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@gun", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.3f);
			BGMplay(10);
			yield return new UnityEngine.WaitForSeconds(0.1f);
			action_col[3].SetActive( true);
			action_col[3].rigidbody.WakeUp();
			yield return new UnityEngine.WaitForSeconds(0.1f);
			action_col[3].SetActive( false);
			yield return new UnityEngine.WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[4])
		{
			CHARASTOP();
			yield return new UnityEngine.WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@god", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.2f);
			BGMplay(11);
			yield return new UnityEngine.WaitForSeconds(0.2f);
			action_col[4].SetActive( true);
			action_col[4].rigidbody.WakeUp();
			yield return new UnityEngine.WaitForSeconds(0.1f);
			action_col[4].SetActive( false);
			yield return new UnityEngine.WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[5])
		{
			CHARASTOP();
			yield return new UnityEngine.WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@kime", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.1f);
			yield return new UnityEngine.WaitForSeconds(0.3f);
			action_col[5].SetActive( true);
			action_col[5].rigidbody.WakeUp();
			yield return new UnityEngine.WaitForSeconds(0.1f);
			action_col[5].SetActive( false);
			yield return new UnityEngine.WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.3f);
			SpeakFalse();
		}
	}
	
	/// <summary>
	/// Replaces the first tutorial frame with flame02 and shows the action-button memo image.
	/// </summary>
	public virtual void TUTO1()
	{
		BGMplay(0);
		itempic.SetActive( false);
		flame02.SetActive( true);
		flame_tuto1.SetActive( false);
		memopic.SetActive( true);
		picturesprite_memo.spriteName = "tutorial_04";
		speaktext.text = "\n[FFFF00]　アクションボタンについての説明です";
	}
	
	/// <summary>
	/// Plays clip BGMno from BGM on audioSource and replaces whatever that source was playing. An
	/// index beyond the array length throws IndexOutOfRangeException.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	/// <summary>
	/// Same as BGMplay, but for BGM2 on audioSource2. Start plays audioSource2 with the clip
	/// already assigned to it.
	/// </summary>
	public virtual void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	public virtual void Main()
	{
		chara_val = 0;
		val = 0;
	}
	
	public UnityEngine.AudioClip[] BGM;
	
	public UnityEngine.AudioSource audioSource;
	
	public UnityEngine.AudioClip[] BGM2;
	
	public UnityEngine.AudioSource audioSource2;
	
	public UnityEngine.GameObject BGMBOX;
	
	public UILabel speaktext;
	
	public UnityEngine.GameObject speak;
	
	public UnityEngine.GameObject flame;
	
	public UnityEngine.GameObject flame02;
	
	public UnityEngine.GameObject flame03;
	
	public UnityEngine.GameObject flame_tuto1;
	
	public UnityEngine.GameObject UIcamera;
	
	public UnityEngine.GameObject UIcamera2;
	
	public UnityEngine.GameObject chara_taromaru;
	
	public UnityEngine.GameObject chara_runaru;
	
	/// <summary>
	/// Which character was last spoken to: 0 none, 1 the chara_taromaru model, 2 the chara_runaru
	/// model.
	/// </summary>
	public int chara_val;
	
	/// <summary>
	/// Step counter read by speaknext; it is set to 0 before the conversation starts.
	/// </summary>
	public int val;
	
	public UISprite picturesprite_memo;
	
	public UISprite picturesprite_item;
	
	public UISprite picturesprite_item_mini;
	
	public UISprite picturesprite_chara;
	
	public UISprite picturesprite_chara_face;
	
	public UnityEngine.GameObject memopic;
	
	public UnityEngine.GameObject itempic;
	
	public UnityEngine.GameObject itempic_mini;
	
	public UnityEngine.GameObject itempic_get;
	
	public UnityEngine.GameObject charapic;
	
	public UnityEngine.GameObject charapic_face;
	
	public UnityEngine.GameObject clickstop;
	
	public UnityEngine.GameObject mainchara;
	
	public UnityEngine.GameObject itemselect;
	
	public UnityEngine.GameObject next01off;
	
	public UnityEngine.GameObject door;
	
	public UnityEngine.GameObject stageclear;
	
	public UnityEngine.GameObject anotheropen;
	
	public UnityEngine.GameObject simbol;
	
	public UnityEngine.GameObject giveup;
	
	public UnityEngine.GameObject giveup_icon;
	
	public UnityEngine.GameObject action_icon;
	
	/// <summary>
	/// Indexed in parallel with js.equipitem: slot i is enabled only by the costume sequence for
	/// equipitem[i].
	/// </summary>
	public UnityEngine.GameObject[] action_col;
	
	public UnityEngine.GameObject twitter_icon;
	
	public UnityEngine.GameObject fadein;
	
	public TweenAlpha ef2;
	
	/// <summary>
	/// Object whose Game_item_miko component Start stores in js.
	/// </summary>
	public UnityEngine.GameObject aa;
	
	public Game_item_miko js;
	
	/// <summary>
	/// Last object hit by CLICK, kept as a field so branches can play animations on the clicked
	/// character.
	/// </summary>
	public UnityEngine.GameObject sc;
}
