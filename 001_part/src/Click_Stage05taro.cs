/*
 * Drives the point-and-click layer of one escape-game stage: it sets up music from a saved sound
 * setting, turns mouse clicks into dialogue, item and puzzle steps, and ends the stage when the
 * player's collider enters the exit trigger. Each click is raycast in Update and dispatched by the
 * hit object's name, and most branches call CHARASTOP to freeze movement and the HUD before
 * showing a message. SpeakFalse undoes that freeze and is the matching exit from every such
 * dialogue. Puzzle progress lives in the flag arrays of the Game_item_miko component, so reading a
 * book, finding the key and opening the door have to happen in that order.
 */
using UnityEngine;
using System.Collections;

public class Click_Stage05taro : MonoBehaviour
{	
	/// <summary>
	/// Clips for the effects source; BGMplay indexes into this array, so every number passed to it
	/// must be a valid index into the array as assigned in the Inspector.
	/// </summary>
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
	public GameObject flame_tuto1;
	public GameObject UIcamera;
	public GameObject UIcamera2;
	public GameObject chara_taromaru;
	public GameObject chara_runaru;
	public GameObject chara_kaicyo;
	public GameObject chara_homare;
	/// <summary>
	/// Remembers which character last spoke (3 or 4) so SpeakFalse can put that character back into
	/// its idle animation.
	/// </summary>
	public int chara_val;
	public int val ;
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_item_mini;
	public UISprite picturesprite_chara;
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
	public GameObject[] action_col = new GameObject[6];
	public GameObject twitter_icon;
	public GameObject fadein;
	public TweenAlpha ef2;
	public GameObject aa;
	public Game_item_miko js;
	public GameObject sc;
	/// <summary>
	/// Looks up the shared flag component first, because every click branch reads js. A soundONOFF
	/// of 0 starts the looping source and 1 silences it; any other value leaves it as configured.
	/// </summary>
	public void Start ()
	{
		js = (Game_item_miko)aa.GetComponent (typeof(Game_item_miko));
		if (StageSaveFlag.soundONOFF == 0) {
			this.BGMBOX.SetActive (true);
			audioSource2.mute = false;
			audioSource2.Play ();
		}
		if (StageSaveFlag.soundONOFF == 1) {
			audioSource2.mute = true;
			audioSource2.Stop ();
			this.BGMBOX.SetActive (false);
		}
		CHARASTOP ();
		BGMplay (0);
		speak.SetActive (true);
		speaktext.text = "\n[FFFF00]ステージ05　クリア条件\n「駅舎をもっと調査しよう」";
	}

	public void Update ()
	{
		// Re-enabled every frame, so switching it off after a Sel_col click lasts only until the
		// next Update.
		UIcamera2.SetActive (true);
		if (Input.GetMouseButtonDown (0) == true) {
			// A null result means the ray hit nothing within 100 units, and the click is ignored.
			sc = CLICK ();
			if (sc == null) {
				return;
			}
			if (sc.name == "Sel_col") {
				UIcamera2.SetActive (false);
			}
			if (sc.name == "obj_box") {
				// item[0] marks the box as already opened, so a second click only gets the empty
				// message and the open animation is not replayed.
				if (js.item [0] == true) {
					CHARASTOP ();
					BGMplay (0);
					speak.SetActive (true);
					speaktext.text = "\n　からっぽ！";
				} else {
					CHARASTOP ();
					flame.SetActive (false);
					itempic.SetActive (true);
					picturesprite_item.spriteName = "Get_icon06";

					speak.SetActive (true);
					BGMplay (2);
					speaktext.text = "　\n[FFFF00]　　学者白衣を手に入れた！\n[FFFFFF]　赤いメガネが知的な感じだ！";
					js.item [0] = true;
					sc.animation.CrossFade ("box@open", 0.3f);	
				}
			} else if (sc.name == "platform_Signboard01") {
				CHARASTOP ();
				BGMplay (0);
				speak.SetActive (true);
				speaktext.text = "\nすっかり錆びついた駅名標だね\nそれにしても「きさらぎ」ってどこ？";
				
			} else if (sc.name == "platform_Signboard02") {
				CHARASTOP ();
				BGMplay (0);
				speak.SetActive (true);
				speaktext.text = "\n随分ボロボロの駅名標だよね\n「きさらぎ駅」と書かれているよ";

			} else if (sc.name == "Beverages") {
				CHARASTOP ();
				BGMplay (0);
				speak.SetActive (true);
				speaktext.text = "\nあ…自動販売機があったんだ\n一応動いているっぽいね";

			} else if (sc.name == "woodbox") {
				CHARASTOP ();
				BGMplay (0);
				speak.SetActive (true);
				speaktext.text = "\n年季の入った木箱だ…\nミコちゃんなら壊せるだろうね";

			} else if (sc.name == "platform_Door01") {
				// gameflag[3] is set by DOOR; once the door is open, further clicks on it do
				// nothing.
				if (js.gameflag [3] == false) {
					// gameflag[2] is the key from the watch; without it the player only gets the
					// locked-door hint.
					if (js.gameflag [2] == false) {
						CHARASTOP ();
						BGMplay (0);
						speak.SetActive (true);
						speaktext.text = "\n　扉はがっちりしまっている\n　[FFFD77]鍵をさしこむような穴があった";
					} else {
						DOOR ();
					}
				}

			} else if (sc.name == "station_Dustbox") {
				CHARASTOP ();
				BGMplay (0);
				speak.SetActive (true);
				speaktext.text = "\n木製のゴミ箱だ…何年もここで\nゴミを食べ続けてきたんだろうね";					

			} else if (sc.name == "station_Book01") {
				// The text becomes readable only while equipitem[1] is worn.
				if (js.equipitem [1] == true) {
					CHARASTOP ();
					BGMplay (0);
					speak.SetActive (true);
					speaktext.text = "　ふふっ さっそくつかっているな\n　着ているだけで効果が出る服もある\n　その調子でこの先も調べてみてくれ\n　――とかいてある";					
				} else {
					CHARASTOP ();
					BGMplay (0);
					speak.SetActive (true);
					speaktext.text = "\n　本が置いてある\n　文字がかすれてよく読めない";					
					
				}
			} else if (sc.name == "station_Book02") {

				if (js.equipitem [1] == true) {
					CHARASTOP ();
					BGMplay (0);
					speak.SetActive (true);
					speaktext.text = "　[FFFD77]動ける限り先へと進むが\n　結局は元の場所へ戻ってしまうモノ\n　これから連想されるものを調べよ…\n　[FFFFFF]――とかいてある";
					// This is the first step of the chain: it unlocks the key behind the watch,
					// which in turn unlocks the door.
					js.gameflag [1] = true;					
				} else {
					CHARASTOP ();
					BGMplay (0);
					speak.SetActive (true);
					speaktext.text = "\n　本が置いてある\n　文字がかすれてよく読めない";					
					
				}

			} else if (sc.name == "station_Watch") {
				// The key can be taken only once: after gameflag[2] is set, the watch falls back
				// to the plain message.
				if (js.gameflag [2] == true) {
					CHARASTOP ();
					BGMplay (0);
					speak.SetActive (true);
					speaktext.text = "\nたぶん壊れてるんだと思う\n既に時を刻むのをやめているよ";

				} else {
					// Without gameflag[1] from station_Book02, the watch shows the same plain text
					// as after the key is taken.
					if (js.gameflag [1] == true) {
						CHARASTOP ();
						itempic_mini.SetActive (true);
						picturesprite_item_mini.spriteName = "Get_key02";
						speak.SetActive (true);
						BGMplay (2);
						speaktext.text = "　\n[FFFF00]　時計の裏側に駅舎のカギを見つけた！\n[FFFFFF]　";
						itempic_get.SetActive (true);
						js.gameflag [2] = true;
					} else {
						CHARASTOP ();
						BGMplay (0);
						speak.SetActive (true);
						speaktext.text = "\nたぶん壊れてるんだと思う\n既に時を刻むのをやめているよ";
					}
				}		
			} else if (sc.name == "Poster") {
				CHARASTOP ();
				BGMplay (0);
				speak.SetActive (true);
				speaktext.text = "\n色とりどりのポスターだ…\nとりあえずは関係なさそうかな";

			} else if (sc.name == "station_Poster04") {
				CHARASTOP ();
				BGMplay (0);
				speak.SetActive (true);
				speaktext.text = "\n時刻表が貼られてるけど\nそもそもこの駅って機能してるのかな";

			} else if (sc.name == "chara_kaicyo") {
				BGMplay (0);
				// Set before the equipment checks so SpeakFalse idles this character even if
				// neither check matches and no dialogue opens.
				chara_val = 3;
				if (js.equipitem [0] == true) {
					if (js.item [0] == true) {
						CHARASTOP ();
						charapic2.SetActive (true);
						picturesprite_chara.spriteName = "chara_kaicyo00";
						speak.SetActive (true);
						speaktext.text = "電車が消えていた…ですか\nまぁ我々では動かせなかったでしょうけど\nしかし困りましたね…";
						sc.animation.CrossFade ("chara_kaicyo@speak", 0.3f);
					} else {
						CHARASTOP ();
						charapic2.SetActive (true);
						picturesprite_chara.spriteName = "chara_kaicyo00";
						speak.SetActive (true);
						speaktext.text = "私達はここにくるのは初めてですが…\nさて…何から調べたものでしょうかね\n[FFFD77]何か変化はないですか？";	
						sc.animation.CrossFade ("chara_kaicyo@speak", 0.3f);
					}
				}
				// This check is independent of the one above, so if both equipitem[0] and [1] are
				// true, this text replaces the earlier one.
				if (js.equipitem [1] == true) {
					CHARASTOP ();
					charapic2.SetActive (true);
					picturesprite_chara.spriteName = "chara_kaicyo00";
					speak.SetActive (true);
					speaktext.text = "ふ…良く似合っていますよ\n心なしか賢くなったように見えます\n[FFFD77]読めなかったモノが読めるかもですね";	
					sc.animation.CrossFade ("chara_kaicyo@speak", 0.3f);

				}
			} else if (sc.name == "chara_homare") {
				BGMplay (0);
				chara_val = 4;
				if (js.equipitem [0] == true) {
					CHARASTOP ();
					charapic.SetActive (true);
					picturesprite_chara.spriteName = "chara_homare00";
					speak.SetActive (true);
					speaktext.text = "すまんなタロウマル君…\n悪いが会長の気が済むまで協力してくれ\n後でミコ君には私から謝っておこう";	
					sc.animation.CrossFade ("chara_homare@speak", 0.3f);
				}
				// Same pattern as the character above: with both items equipped, this second
				// message wins.
				if (js.equipitem [1] == true) {
					CHARASTOP ();
					charapic.SetActive (true);
					picturesprite_chara.spriteName = "chara_homare00";
					speak.SetActive (true);
					speaktext.text = "ほほう！\n今回は君もミコ君と一緒に\n変身能力を授かっていたのか！\nこれは心強いよろしく頼む";
					sc.animation.CrossFade ("chara_homare@speak", 0.3f);

				}
			}




		}
	}

	/// <summary>
	/// Casts a ray from the main camera through the mouse position, up to 100 world units, and
	/// returns the first collider's GameObject, or null on a miss.
	/// </summary>
	public GameObject CLICK ()
	{
		Ray ray = new Ray ();
		RaycastHit hit = new RaycastHit ();

		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		return (!Physics.Raycast (ray, out hit, 100)) ?
			null : hit.collider.gameObject;
	}

	/// <summary>
	/// Freezes player control while a message or action runs. It disables the puniCon_taro
	/// controller, clears its flg and destroys its two spawned objects, then shows the click
	/// blocker, hides the HUD icons and puts the player model into idle. SpeakFalse restores
	/// everything except the destroyed objects.
	/// </summary>
	public void CHARASTOP ()
	{
		UIcamera2.GetComponent<puniCon_taro>().enabled = false;
		UIcamera2.GetComponent<puniCon_taro>().flg =false;
		Destroy(UIcamera2.GetComponent<puniCon_taro>().insObj);
		Destroy(UIcamera2.GetComponent<puniCon_taro>().insObj2);
		clickstop.SetActive (true);
		itemselect.SetActive (false);
		giveup_icon.SetActive (false);
		action_icon.SetActive (false);
		twitter_icon.SetActive (false);
		mainchara.animation.CrossFade ("chara_taromaru@idel", 0.3f);
	}

	/// <summary>
	/// Unity runs this trigger as a coroutine. Only a collider named chara_taro2 counts, and from
	/// there the scene changes after 0.6 + 1.4 = 2.0 seconds.
	/// </summary>
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "chara_taro2") {
			ef2 = (TweenAlpha)fadein.GetComponent (typeof(TweenAlpha));
			ef2.Play (true);
			// Movement is frozen right after the fade starts, so the player can't leave the
			// trigger or click during the clear sequence.
			fadein.SetActive (true);

			CHARASTOP ();
			yield return new WaitForSeconds (0.6f);
			this.stageclear.SetActive (true);
			BGMplay (6);
			yield return new WaitForSeconds (1.4f);
			// Saves the next stage as unlocked before leaving, so the unlock is recorded even
			// though the scene then changes.
			StageSaveFlag.stage06taro = 1;
			Application.LoadLevel ("stageselect");
		}

		yield break;	
	}

	/// <summary>
	/// Closes whatever CHARASTOP opened. It clears the text, hides every picture panel, brings back
	/// the HUD and movement control, and returns the player and the last speaker to idle.
	/// </summary>
	public void SpeakFalse ()
	{
		this.speaktext.text = string.Empty;
		clickstop.SetActive (false);
		UIcamera2.GetComponent<puniCon_taro>().enabled = true;
		charapic.SetActive (false);
		charapic_face.SetActive (false);
		charapic2.SetActive (false);
		itempic.SetActive (false);
		itempic_mini.SetActive (false);
		memopic.SetActive (false);
		speak.SetActive (false);	
		itemselect.SetActive (true);
		giveup_icon.SetActive (true);
		action_icon.SetActive (true);
		twitter_icon.SetActive (true);
		mainchara.animation.CrossFade ("chara_taromaru@idel", 0.3f);
		if (chara_val == 3) {
			chara_kaicyo.animation.CrossFade ("chara_kaicyo@idel", 0.3f);
		}
		if (chara_val == 4) {
			chara_homare.animation.CrossFade ("chara_homare@idel", 0.3f);
		}
	}

	public void DOOR ()
	{
		// Slides the door over 3 seconds to a fixed open position; the flag set below keeps it
		// from being triggered again.
		iTween.MoveTo (this.door, new Vector3 (0.417f, 0.795f, 1.629f), 3);
		CHARASTOP ();
		BGMplay (0);
		speak.SetActive (true);
		speaktext.text = "\n　見つけた鍵を使って扉を開けた";
		js.gameflag [3] = true;

	}

	/// <summary>
	/// Opens the confirm dialog and freezes play; GiveupOK leaves the stage and GiveupNG resumes
	/// it.
	/// </summary>
	public void GiveupSel ()
	{
		BGMplay (0);
		giveup.SetActive (true);
		CHARASTOP ();
	}

	public void GiveupOK ()
	{
		BGMplay (0);
		Application.LoadLevel ("stageselect");
	}

	public void GiveupNG ()
	{
		// Hides the dialog and calls SpeakFalse to restore the state that CHARASTOP froze in
		// GiveupSel.
		BGMplay (7);
		giveup.SetActive (false);
		SpeakFalse ();
	}

	public void TWT ()
	{
		Application.OpenURL ("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text=" + WWW.EscapeURL ("現在５面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"));
	}

	/// <summary>
	/// Plays the action for each equipped costume slot 0–5 in turn. Each step briefly enables that
	/// slot's action_col collider and wakes its rigidbody so touching objects can react, then turns
	/// it off again. If several slots are true, their sequences run back to back, each ending in
	/// SpeakFalse.
	/// </summary>
	public IEnumerator ACTION ()
	{
		if (js.equipitem [0] == true) {
			CHARASTOP ();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_miko@think", 0.3f);
			yield return new WaitForSeconds (0.5f);
			action_col [0].SetActive (true);
			// WakeUp makes sure the collider's rigidbody is simulated during the 0.1-second window
			// before it is deactivated again.
			action_col [0].rigidbody.WakeUp ();
			yield return new WaitForSeconds (0.1f);
			action_col [0].SetActive (false);
			yield return new WaitForSeconds (0.3f);
			mainchara.animation.CrossFade ("chara_taromaru@idel", 0.3f);	
			yield return new WaitForSeconds (0.3f);
			SpeakFalse ();
		}


		if (js.equipitem [1] == true) {
			CHARASTOP ();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_taro@docter", 0.3f);
			yield return new WaitForSeconds (0.5f);
			BGMplay (1);
			action_col [1].SetActive (true);
			action_col [1].rigidbody.WakeUp ();
			yield return new WaitForSeconds (0.1f);
			action_col [1].SetActive (false);
			yield return new WaitForSeconds (0.3f);
			mainchara.animation.CrossFade ("chara_taromaru@idel", 0.3f);	
			yield return new WaitForSeconds (0.3f);
			SpeakFalse ();
		}

		if (js.equipitem [2] == true) {
			CHARASTOP ();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_taro@money", 0.3f);
			yield return new WaitForSeconds (0.4f);
			BGMplay (12);
			action_col [2].SetActive (true);
			action_col [2].rigidbody.WakeUp ();
			yield return new WaitForSeconds (0.1f);
			action_col [2].SetActive (false);
			yield return new WaitForSeconds (0.6f);
			mainchara.animation.CrossFade ("chara_taromaru@idel", 0.3f);	
			yield return new WaitForSeconds (0.3f);
			SpeakFalse ();
		}

		if (js.equipitem [3] == true) {
			CHARASTOP ();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_taro@waiter", 0.3f);
			yield return new WaitForSeconds (0.1f);
			BGMplay (13);
			yield return new WaitForSeconds (0.3f);
			action_col [3].SetActive (true);
			action_col [3].rigidbody.WakeUp ();
			yield return new WaitForSeconds (0.1f);
			action_col [3].SetActive (false);
			yield return new WaitForSeconds (0.6f);
			mainchara.animation.CrossFade ("chara_taromaru@idel", 0.3f);	
			yield return new WaitForSeconds (0.3f);
			SpeakFalse ();
		}	

		if (js.equipitem [4] == true) {
			CHARASTOP ();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_taro@guard", 0.3f);
			BGMplay (14);
			yield return new WaitForSeconds (0.4f);
			action_col [4].SetActive (true);
			action_col [4].rigidbody.WakeUp ();
			yield return new WaitForSeconds (0.1f);
			action_col [4].SetActive (false);
			yield return new WaitForSeconds (0.6f);
			mainchara.animation.CrossFade ("chara_taromaru@idel", 0.3f);	
			yield return new WaitForSeconds (0.3f);
			SpeakFalse ();
		}	


		if (js.equipitem [5] == true) {
			CHARASTOP ();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_taro@jump", 0.3f);
			yield return new WaitForSeconds (0.4f);
			BGMplay (15);
			action_col [5].SetActive (true);
			action_col [5].rigidbody.WakeUp ();
			yield return new WaitForSeconds (0.1f);
			action_col [5].SetActive (false);
			yield return new WaitForSeconds (0.6f);
			mainchara.animation.CrossFade ("chara_taromaru@idel", 0.3f);	
			yield return new WaitForSeconds (0.3f);
			SpeakFalse ();
		}	

	}

	/// <summary>
	/// Swaps the clip on the shared effects source and restarts it, so a new sound cuts off
	/// whatever was playing.
	/// </summary>
	public void BGMplay (int BGMno)
	{
		audioSource.clip = BGM [BGMno] as AudioClip;
		audioSource.Play ();
	}

	/// <summary>
	/// Same as BGMplay but for the second source and the BGM2 array, which Start mutes or plays
	/// according to the sound setting.
	/// </summary>
	public void BGM2play (int BGMno)
	{
		audioSource2.clip = BGM2 [BGMno] as AudioClip;
		audioSource2.Play ();
	}

	/// <summary>
	/// Resets the speaker marker and the counter to 0.
	/// </summary>
	public void Main ()
	{
		this.chara_val = 0;
		this.val = 0;
	}
}
