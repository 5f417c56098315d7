/*
 * Runs one stage's clicks, dialogue and exit. Update casts a ray on each mouse press through CLICK
 * and routes by the hit object's name: the boxes start one of two dialogue sequences, and the
 * password boxes open input panels. Every frame it also syncs the gates and lights from flags in
 * the shared Game_item component. CHARASTOP freezes player control and hides the menu icons while
 * text or a panel is up, and SpeakFalse undoes it, so each lock must later be paired with an
 * unlock. Touching the exit trigger fades out, unlocks the next stage and loads stage select.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Click_Stage09old : MonoBehaviour {

	/// <summary>
	/// Clips picked by index in BGMplay; index 0 plays on nearly every action and index 2 when the
	/// costume is obtained.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];

	public AudioSource audioSource;

	public UILabel speaktext;
	public GameObject speak;

	public GameObject UIcamera;
	public GameObject UIcamera2;

	public GameObject cicon;

	public GameObject flame01;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame04;

	public GameObject chara_taromaru;
	public GameObject chara_runaru;
	public GameObject chara_miwa;
	public GameObject chara_homare;
	public GameObject chara_bucyo;

	public GameObject box;
	public GameObject box2;

	/// <summary>
	/// Chooses which companion SpeakFalse returns to its rest animation: 1 to 5 each pick one
	/// character, and any other value, including the 0 set by Main, animates none.
	/// </summary>
	public int chara_val;
	/// <summary>
	/// Dialogue step counter shared by speaknext and speaknext3; it is reset to 0 before the first
	/// call, so the first call shows step 1.
	/// </summary>
	public int val;

	public GameObject passbord01;
	public GameObject passbord02;
	public GameObject passbord03;
	public GameObject passbord04;

	public GameObject hikari_N;
	public GameObject hikari_S;
	public GameObject hikari_E;
	public GameObject hikari_W;

	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;

	public GameObject itempic;
	public GameObject charapic;

	public GameObject clickstop;
	
	public GameObject mainchara;
	

	public GameObject itemselect;
	
	
	public GameObject next01off;

	public GameObject stageclear;

	public GameObject anotheropen;

	public GameObject gateopen_N;
	public GameObject gateopen_S;
	public GameObject gateopen_E;
	public GameObject gateopen_W;

	public GameObject warpfalse;
	public GameObject warpfalse2;

	public GameObject goalgate;
	public GameObject goalgate2;

	public GameObject block;

	public GameObject giveup;
	public GameObject giveup_icon;
	
	public GameObject twitter_icon;

	public GameObject fadein;
	public TweenAlpha ef2;

	public GameObject aa;
	/// <summary>
	/// Shared item and flag state, fetched from aa in Start; Update and the dialogue methods all
	/// read or write it, so Start must run first.
	/// </summary>
	public Game_item js;

	public GameObject sc;

	public void Start () {

			js = aa.GetComponent (typeof(Game_item)) as Game_item;
	
			// Items 0 through 7 are marked owned on entry; item 8 keeps its stored value until a
			// box dialogue sets it.
			js.item [0] = true;
			js.item [1] = true;
			js.item [2] = true;
			js.item [3] = true;
			js.item [4] = true;
			js.item [5] = true;
			js.item [6] = true;
			js.item[7] = true;
			
	
		// Locks control while the clear condition is shown; it stays locked until SpeakFalse runs.
		CHARASTOP ();
		
			BGMplay(0);
			
		speak.SetActive(true);

		speaktext.text = "\n[FFFF00]ステージ09　クリア条件\n「衣装を手に入れて脱出しよう」";
		
	}
	
	// Update is called once per frame
	public void Update () 
{
			// Re-enabled every frame, so the Sel_col hide below only lasts until the next Update.
			UIcamera2.SetActive(true);
			
			if(Input.GetMouseButtonDown(0))
	{

			// Null when nothing is hit within 100 units, and the return then also skips the gate
			// and light refresh for this frame.
			sc = CLICK();
			
			if(!sc)
				return;

			if(sc.name == "Sel_col")
				UIcamera2.SetActive(false);

			
			if(sc.name == "obj_box")
			{
			
			
			// Once item 8 is owned, both boxes ignore clicks, so each dialogue can start only
			// while the costume is still missing.
			if(js.item[8] == true)
				return;
				

					CHARASTOP ();
				speak.SetActive(true);
				
					flame03.SetActive (true);
				flame02.SetActive (false);


				// Reset so that speaknext's own increment lands on step 1; pressing a box always
				// restarts its dialogue from the top.
				val = 0;
				speaknext ();
				return;
				
			}
			
			if(sc.name == "obj_box2")
			{
			
				if(js.item[8] == true)
				return;

					CHARASTOP ();
				speak.SetActive(true);
				
					flame04.SetActive (true);
				flame02.SetActive (false);
				val = 0;
				speaknext3 ();
				return;
				
			}

			
			if(sc.name == "PassBox1")
			{
				
				// gameflag 2 to 5 stand for passwords 1 to 4; a finished panel ignores clicks.
				// These branches don't return, so the refresh below still runs.
				if(js.gameflag[2] == true)
					return;
				
				BGMplay(0);
				CHARASTOP ();
				speak.SetActive(true);
				cicon.SetActive(false);
				
				flame01.SetActive(true);
				flame02.SetActive(false);

				speaktext.text = "\n[FFFF00]パスワード１を入力してください";
				passbord01.SetActive(true);
				
			}
			
			if(sc.name == "PassBox2")
			{
				
				if(js.gameflag[3] == true)
					return;
				
				BGMplay(0);
				CHARASTOP ();
				speak.SetActive(true);
				cicon.SetActive(false);
				
				flame01.SetActive(true);
				flame02.SetActive(false);
				
				speaktext.text = "\n[FFFF00]パスワード２を入力してください";
				passbord02.SetActive(true);
				
			}
			
			if(sc.name == "PassBox3")
			{
				
				if(js.gameflag[4] == true)
					return;
				
				BGMplay(0);
				CHARASTOP ();
				speak.SetActive(true);
				cicon.SetActive(false);
				
				flame01.SetActive(true);
				flame02.SetActive(false);
				
				speaktext.text = "\n[FFFF00]パスワード３を入力してください";
				passbord03.SetActive(true);
				
				
				
			}
			
			if(sc.name == "PassBox4")
			{
				
				if(js.gameflag[5] == true)
					return;
				
				BGMplay(0);
				CHARASTOP ();
				speak.SetActive(true);
				cicon.SetActive(false);
				
				flame01.SetActive(true);
				flame02.SetActive(false);
				
				speaktext.text = "\n[FFFF00]パスワード４を入力してください";
				passbord04.SetActive(true);
				
				
				
			}
	}

		
		//N.W.E
		
		if(js.equipitem[7] == true)
			gateopen_N.SetActive (true);
		else
			gateopen_N.SetActive (false);
		
		
		// The gates mirror equipped items every frame, so removing an item closes its gate again:
		// north uses 7, west 4, east 6 and south 8.
		if(js.equipitem[4] == true)
			gateopen_W.SetActive (true);
		else
			gateopen_W.SetActive (false);
		
		if(js.equipitem[6] == true)
			gateopen_E.SetActive (true);
		else
			gateopen_E.SetActive (false);
		
		if(js.equipitem[8] == true)
			gateopen_S.SetActive (true);
		else
			gateopen_S.SetActive (false);
		
		
		
		// The lights are only ever switched on here, so once a password flag is set, its light
		// stays lit.
		if(js.gameflag[2] == true)
			hikari_N.SetActive(true);
		
		if(js.gameflag[3] == true)
			hikari_W.SetActive(true);
		
		if(js.gameflag[4] == true)
			hikari_E.SetActive(true);
		
		if(js.gameflag[5] == true)
			hikari_S.SetActive(true);
		
		
		
		
		
		// With all four passwords done, box2 replaces box, so the next box click goes to
		// speaknext3 instead of speaknext.
		if(js.gameflag[2] == true&&js.gameflag[3] == true&&js.gameflag[4] == true&&js.gameflag[5] == true)
		{
			box.SetActive(false);
			box2.SetActive(true);
		}
		
		
		
	}

	
	
	/// <summary>
	/// Advances the first box's dialogue one step per call, for steps 1 to 8. Step 2 grants the
	/// costume and opens the exit, and step 8 restores the normal frame. Calls after step 8 only
	/// replay sound 0.
	/// </summary>
	public void speaknext ()
{
		
		val++;
		print (val + 1);
		
		
		BGMplay (0);
		
		//1行目
		
		
		if (val == 1)
{
			
			mainchara.animation.CrossFade ("chara_miko@speak", 0.3f);
			speaktext.text = "これね！";
			
		}
		
		if (val == 2) {
			
			
			itempic.SetActive (true);
			picturesprite_item.spriteName = "Get_icon09";
			
			BGMplay(2);
						
			speaktext.text = "　\n[FFFF00]　　探偵服を手に入れた！\n[FFFFFF]　おそらくこれが最後の衣装！";
			
			

			// Setting item 8 here is what makes later box clicks in Update return at once.
			js.item [8] = true;
			
			next01off.SetActive (false);

			goalgate.SetActive(true);
			

			// Both warp objects are moved to the same point, (0,0,-10), at the moment the exit
			// gate appears.
			warpfalse.transform.position = new Vector3 (0,0,-10);
			warpfalse2.transform.position = new Vector3 (0,0,-10);
			
			block.SetActive (true);
			
			box.animation.CrossFade ("box@open", 0.3f);
			
			
			
		}
		
		
		if (val == 3) {
			
			
			itempic.SetActive (false);
			
			
			mainchara.animation.CrossFade ("chara_miko@action01", 0.3f);
			speaktext.text = "んん？\nまだなんか箱の中に紙切れが入ってる？\nなんなのかしら…";
		}
		
		
		if (val == 4) {
			
			
			itempic.SetActive (true);
			picturesprite_item.spriteName = "Check_icon05";
			
			speaktext.text = "[FFFD77]「これが最後の衣装にして力です\n　さあ生徒会室で今の状況を\n　作ってしまった人を暴いてください」";
		}
		
		if (val == 5) {
			
			itempic.SetActive (false);
			
			
			mainchara.animation.CrossFade ("chara_miko@down01", 0.3f);
			speaktext.text = "はぁ…\n途中から薄々感じてはいたけど\nやっぱり面倒なことしてるヤツが\n私たちの中にいるみたいね…";
		}
		
		if (val == 6) {
			
			
			mainchara.animation.CrossFade ("chara_miko@action01", 0.3f);
			speaktext.text = "ま！仕方ないわね！\nんじゃその犯人をはっきりさせることで\nこの異変…終わらせるわよ！";
		}
		
		if (val == 7) {
			
			
			mainchara.animation.CrossFade ("chara_miko@speak", 0.3f);
			speaktext.text = "この閉じこめられた世界ってば\nトイレもお風呂もないからヤバイのよね";
		}
		
		if (val == 8) {
			
			
			mainchara.animation.CrossFade ("chara_miko@idel", 0.3f);
			speaktext.text = "とりあえずは皆のところへもどりましょ\n普通に来た道を引き返せばいいと思うけど";
			
			flame03.SetActive(false);
			flame02.SetActive(true);
			next01off.SetActive(false);
			
			// Records that this dialogue ended; the box2 version sets gameflag 7 instead.
			js.gameflag[1] = true;
			
		}
	}
	
	/// <summary>
	/// Same pattern as speaknext but for box2 and goalgate2, with nine steps; steps 5 to 7 show a
	/// second note, and step 9 ends it.
	/// </summary>
	public void speaknext3 ()
{
		
		val++;
		print (val + 1);

		
		BGMplay (0);
		
		//1行目
		
		
		if (val == 1)
{
			
			mainchara.animation.CrossFade ("chara_miko@speak", 0.3f);
			speaktext.text = "これね！";
			
		}
		
		if (val == 2) {
			
			
			itempic.SetActive (true);
			picturesprite_item.spriteName = "Get_icon09";
			
			BGMplay(2);
			
			
			speaktext.text = "　\n[FFFF00]　　探偵服を手に入れた！\n[FFFFFF]　おそらくこれが最後の衣装！";
			
			
			js.item [8] = true;
			
			next01off.SetActive (false);
			
			goalgate2.SetActive(true);
			block.SetActive (true);

			warpfalse.transform.position = new Vector3 (0,0,-10);
			warpfalse2.transform.position = new Vector3 (0,0,-10);

			box2.animation.CrossFade ("box@open", 0.3f);
			
			
			
		}
		
		
		if (val == 3) {
			
			
			itempic.SetActive (false);
			
			
			mainchara.animation.CrossFade ("chara_miko@action01", 0.3f);
			speaktext.text = "んん？\nまだなんか箱の中に紙切れが入ってる？\nなんなのかしら…";
		}
		
		
		if (val == 4) {
			
			
			itempic.SetActive (true);
			picturesprite_item.spriteName = "Check_icon05";
			
			speaktext.text = "[FFFD77]「これが最後の衣装にして力です\n　さあ生徒会室で今の状況を\n　作ってしまった人を暴いてください」";
		}
		
		if (val == 5) {
			
			itempic.SetActive (false);
			mainchara.animation.CrossFade ("chara_miko@down01", 0.3f);
			speaktext.text = "状況を作った人ねぇ…\nわざと長引かせちゃってる人が\nいるってことよね…？\nあれ？もう一枚紙が入ってるわ";
		}
		
		
		
		
		
		if (val == 6) {
			
			
			itempic.SetActive (true);
			picturesprite_item.spriteName = "Check_icon05";
			
			mainchara.animation.CrossFade ("chara_miko@idel", 0.3f);
			speaktext.text = "[FFFF00]「呪われた道具を起動した者の心の\n　奥に眠っていた想いが引き金となり\n　今回の異変は起きたのです\n　つまりは真の犯人というのは…」";
		}
		
		if (val == 7) {
			
			itempic.SetActive (false);
			
			
			mainchara.animation.CrossFade ("chara_miko@speak", 0.3f);
			speaktext.text = "……この呪いを発動させた人が\nこの状況を作り出した犯人てこと？\nこの状況はその人の心の具現化？";
		}
		
		if (val == 8) {
			
			itempic.SetActive (false);
		
			
			mainchara.animation.CrossFade ("chara_miko@down01", 0.3f);
			speaktext.text = "はぁ…";
		}
		
		
		
		
		
		
		
		if (val == 9) {
			
			
			mainchara.animation.CrossFade ("chara_miko@idel", 0.3f);
			speaktext.text = "とりあえずは皆のところへもどりましょ\n普通に来た道を引き返せばいいと思うけど";
			
			flame04.SetActive(false);
			flame02.SetActive(true);
			next01off.SetActive(false);
			
			// gameflag 7 marks the box2 ending, which is separate from the gameflag 1 set by
			// speaknext.
			js.gameflag[7] = true;
			
		}
	}
	
	
	/// <summary>
	/// Casts from the main camera through the cursor, up to 100 units; returns the first collider's
	/// object, or null on a miss.
	/// </summary>
	public GameObject CLICK ()
{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		
		if (!Physics.Raycast (ray, out hit, 100))
			return null;
		
		return hit.collider.gameObject;
}
	

	/// <summary>
	/// Locks control: stops puniCon, destroys the objects it spawned, raises the click blocker and
	/// hides the give-up, share and item menus. SpeakFalse reverses all of this except flg and the
	/// destroyed objects.
	/// </summary>
	public void CHARASTOP ()
{
	
		UIcamera2.GetComponent<puniCon>().enabled=false;
		UIcamera2.GetComponent<puniCon>().flg = false;
		Destroy (UIcamera2.GetComponent<puniCon> ().insObj);
		Destroy (UIcamera2.GetComponent<puniCon> ().insObj2);
		
		clickstop.SetActive (true);
		


		
		giveup_icon.SetActive (false);
		
		twitter_icon.SetActive (false);
		
		
		itemselect.SetActive (false);
		
		mainchara.animation.CrossFade ("chara_miko@idel", 0.3f);
		
}
	
	
	/// <summary>
	/// Returns IEnumerator, so Unity runs it as a coroutine and the waits below pause only this
	/// method. Only the object named chara_miko triggers the clear.
	/// </summary>
	public IEnumerator OnTriggerEnter (Collider other) {
	
		if(other.gameObject.name == "chara_miko")
		{
			
			ef2 = fadein.GetComponent (typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			
			
			fadein.SetActive(true);
			
				CHARASTOP();
			

			
			// Lets the fade run before the clear banner; with the 1.4 s wait below, the scene
			// changes 2 seconds after contact.
			yield return new WaitForSeconds(0.6f);
			
			
				stageclear.SetActive(true);
			
				BGMplay(6);
			
				yield return new WaitForSeconds(1.4f);
			
			
			
			// Saved before the load so that stage select already sees the next stage as open.
			StageSaveFlag.stage10 = 1;
			
			
			Application.LoadLevel("stageselect");
		}


	}
	
	/// <summary>
	/// Ends any dialogue or panel: clears the text, lifts the click blocker, restarts puniCon and
	/// brings the menus back.
	/// </summary>
	public void SpeakFalse ()
{
		speaktext.text = string.Empty;
		clickstop.SetActive (false);
	
		UIcamera2.GetComponent<puniCon>().enabled=true;
	
		charapic.SetActive (false);
		itempic.SetActive(false);
		
		speak.SetActive(false);
		
		
		itemselect.SetActive (true);
		

		
		giveup_icon.SetActive (true);
		
		twitter_icon.SetActive (true);
		
		
		mainchara.animation.CrossFade ("chara_miko@idel", 0.3f);
		if(chara_val == 1)
			chara_taromaru.animation.CrossFade ("chara_taromaru@idel", 0.3f);
		if(chara_val == 2)
			chara_runaru.animation.CrossFade ("chara_runaru@sit", 0.3f);
		if(chara_val == 3)
			chara_miwa.animation.CrossFade ("chara_miwa@idel", 0.3f);
		if(chara_val == 4)
			chara_homare.animation.CrossFade ("chara_homare@idel", 0.3f);
		if(chara_val == 5)
			chara_bucyo.animation.CrossFade ("chara_bucyo@idel", 0.3f);
		
}
	
	
	/// <summary>
	/// Shows the give-up prompt and locks control; GiveupOK or GiveupNG must follow to leave or to
	/// unlock.
	/// </summary>
	public void GiveupSel ()
{
		
		BGMplay(0);
		giveup.SetActive(true);
		
		
		CHARASTOP ();
		
	}
	
	/// <summary>
	/// Leaves without touching StageSaveFlag, so giving up saves no progress.
	/// </summary>
	public void GiveupOK ()
{
		
		BGMplay(0);
		Application.LoadLevel("stageselect");
		
	}
	
	/// <summary>
	/// Closes the prompt and unlocks control through SpeakFalse.
	/// </summary>
	public void GiveupNG ()
{
		BGMplay (7);
		
		giveup.SetActive (false);
		
		SpeakFalse ();
	}
	
	
	public void TWT ()
{
		
		// Opens a Twitter share page in the browser; the message is URL-escaped so its spaces and
		// Japanese text survive in the query string.
		Application.OpenURL("http://twitter.com/share?url=http://publisher.example/regebu_app.htm&text="+WWW.EscapeURL("現在９面攻略中！ コスプレ系脱出ゲーム「れげぶ！」"));
		
		
	}
	
	
	
	
	/// <summary>
	/// BGMno must be a valid index into BGM; swapping the clip and calling Play cuts off whatever
	/// was playing.
	/// </summary>
	public void BGMplay (int BGMno)
{
		audioSource.clip=BGM[BGMno];
		audioSource.Play();
	}
	
	
	
	/// <summary>
	/// Resets the companion choice and the dialogue step counter to 0.
	/// </summary>
	public void  Main (){
		

		chara_val=0;

		val=0;
 
	
	}
	
}
