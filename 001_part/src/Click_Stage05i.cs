/*
 * Drives one stage scene. Each left click is raycast into the world, and the name of the object
 * hit picks a dialogue line, a character animation or a coroutine. change_val records which of two
 * player characters is active, and CHANGE flips it. CHARASTOP and SpeakFalse use change_val to
 * choose which controller to freeze or resume: puniCon on UIcamera2 or puniCon_minami on
 * UIcamera3. CHARASTOP runs before a panel opens and SpeakFalse after it closes, so they work as a
 * pair. Clicking chara_miko2 starts speaknext, which steps a scripted dialogue by the counter val
 * and, at its last step, fades out and loads the stage select scene.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Runtime;



		
	/// <summary>
	/// Unity component whose GameObject and UI fields must be assigned in the scene, since the
	/// class itself only assigns js in Start and ef2 in speaknext.
	/// </summary>
	[System.Serializable]
	public class Click_Stage05i : MonoBehaviour
	{
		/// <summary>
		/// Read by BGMplay by index; the Inspector can resize this array from the six slots created
		/// here, and each index passed to BGMplay must exist in it.
		/// </summary>
		public AudioClip[] BGM = new AudioClip[6];

		public AudioSource audioSource;


		//BGM(1番目の引数に何番目に置いたBGMか判定)

	

		public UILabel speaktext;
		//条件文で展開

		//speak関連アクティブ関連
		public GameObject speak, UIcamera,UIcamera2,UIcamera3;

		public GameObject cicon;

		public GameObject flame01,flame02,flame03; 

		public GameObject 	chara_miko,
							chara_minami,
							chara_taromaru,
							chara_runaru,
							chara_miwa,
							chara_homare,
							chara_bucyo,
							chara_miko2;

		public GameObject miko_set,minami_set;

		//プレゼント関連
		public GameObject caset,
						  carpet;
		/// <summary>
		/// Which NPC spoke last: Update sets 1 for taromaru, 2 runaru, 3 miwa, 4 homare, 5 bucyo,
		/// and SpeakFalse reads it to send that character back to idle. SpeakFalse does not reset
		/// it, so a later close idles the same NPC again.
		/// </summary>
		public int chara_val=0;
		/// <summary>
		/// 0 while chara_miko is controlled, 1 (set by CHANGE) while chara_minami is; it decides
		/// which clickable characters respond and which controller is frozen or resumed.
		/// </summary>
		public int change_val=0;

		//チェンジ時のチャット関連決定
		public int val=0;

		//フェードで展開するキャラ
		public UISprite picturesprite_item,
						picturesprite_chara,
						picturesprite_chara_face;

		//アイテムフェードで使用する関連
		public GameObject itempic,charapic,charapic_face;

		/// <summary>
		/// Only ever hidden here, by SpeakFalse.
		/// </summary>
		public GameObject memopic,minamipic;

		/// <summary>
		/// clickstop belongs to chara_miko control and clickstop2 to chara_minami control;
		/// CHARASTOP shows the matching one and SpeakFalse hides it.
		/// </summary>
		public GameObject clickstop,clickstop2;

		//プレイヤーキャラ
		public GameObject mainchara;

		//選択時アクティブ
		public GameObject itemselect;

		public GameObject guest;//mikomaruna

		public GameObject next01off;

		/// <summary>
		/// stageclear is shown by the last step of speaknext, anotheropen for three seconds by
		/// ANOTHER.
		/// </summary>
		public GameObject stageclear, anotheropen;

		public GameObject simbol,
						  giveup,
						  giveup_icon,
						  twitter_icon,
						  change_icon,
						  fadein;
		public TweenAlpha ef2;

		public GameObject aa;
		public Game_item js;

		/// <summary>
		/// Object hit by the most recent click, or null when the ray hit nothing.
		/// </summary>
		public GameObject sc;

		// Use this for initialization
		public void Start ()
		{
			// The 'as' cast leaves js null if aa has no Game_item component, and the item writes
			// below would then throw.
			js = aa.GetComponent(typeof(Game_item)) as Game_item;
			//アイテム内容(a_lまでのアイテム、アイテムが存在しない場合はfalse)
			js.item[0]=true;
			js.item[1]=true;
			js.item[2]=true;
			// Freezes the active character before the opening message is shown, so the player
			// cannot move until SpeakFalse hands control back.
			CHARASTOP();
			BGMplay(0);

			//クリア条件時は最初に出しておく
			speak.SetActive(true);
			speaktext.text = "\n[FFFF00]ステージ05if　クリア条件\n「ゴールを目指そう！」";
		}
	
		// Update is called once per frame
		public void Update ()
		{
			// Re-enabled every frame, so switching it off for a "Sel_col" hit below lasts only
			// until the next Update.
			UIcamera2.SetActive(true);

			if (Input.GetMouseButtonDown(0))
			{
				// Handles only the frame the left button goes down, with one raycast per click.
				sc = CLICK();

				if (sc == null)
					return;

				// Without braces only the SetActive call depends on this test; the name checks
				// below still run for the same click.
				if (sc.name == "Sel_col")
					//プリズンで展開したゲーム開始
					UIcamera2.SetActive(false);

				// paper_pas and paper_start respond whatever change_val is, and because the
				// change_val branches follow with else if, a hit on either skips the chara_miko2
				// and chara_taromaru checks.
				if (sc.name == "paper_pas")
				{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "このステージはあくまでif…\nもしかしたらあったかもしれないお話です";
				}

				else if (sc.name == "paper_start")
				{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "ここがスタート位置よ！\nアンタが帰ることを望むのなら" +
						"\n[FFFD77]仲間に導いてもらうことね…" +
						"\n私のところまで来てみなさい";
				}

				else if (change_val == 0)
				{
					// With chara_miko active, chara_miko2 starts the scripted dialogue. val is
					// reset to 0 first so the increment in speaknext shows step 1; flame03 is
					// shown and flame02 hidden.
					if (sc.name == "chara_miko2"){
						CHARASTOP();

					speak.SetActive(true);

					 	  				flame03.SetActive(true);
					 	  				flame02.SetActive(false);
										val=0;
										StartCoroutine(speaknext());

					}
				}



				else
				{
					// Reached only in the else branch, that is with change_val nonzero, the same
					// condition the blocks below test.
					if (sc.name == "chara_taromaru"){
						BGMplay(0);
						chara_val = 1;

						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);

						picturesprite_chara.spriteName = "chara_taromaru00";
						picturesprite_chara_face.spriteName = "chara_taromaru03";

						speak.SetActive(true);
						speaktext.text = "ミコちゃんだけしか入れないんだね…" +
							"\n心配だよ…お願いミナミさんの力で" +
							"\nミコちゃんの力になってあげて！" +
							"\nこんな時無力な自分が悔しいよ…";
						

						// sc is the clicked character, so its own speak clip fades in over 0.3 s;
						// SpeakFalse later returns it to idle through chara_val.
						sc.animation.CrossFade("chara_taromaru@speak",.3f);

					}
				}
				// Each of these blocks repeats the change_val test but checks a different name, so
				// at most one of them fires per click.
				if (change_val != 0)
				{
					if (sc.name == "chara_runaru"){
						BGMplay(0);
						chara_val = 2;

						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);

						picturesprite_chara.spriteName = "chara_runaru00";
						picturesprite_chara_face.spriteName = "chara_runaru03";

						speak.SetActive(true);
						speaktext.text = "皆と一緒に楽しみたいのは本心だけど" +
							"\n思ったより深刻な異変だったんだね" +
							"\nカセットを隠さなくて良かった…";
						sc.animation.CrossFade("chara_runaru@speak",.3f);

					}
				}

				if (change_val != 0)
				{
					if (sc.name == "chara_bucyo"){
						BGMplay(0);
						chara_val = 5;

						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);

						picturesprite_chara.spriteName = "chara_bucyo00";
						picturesprite_chara_face.spriteName = "chara_bucyo02";

						speak.SetActive(true);
						speaktext.text = "また君らは何かおっぱじめる気かいな？" +
							"\n頼りにさせてもろてええんやろか？" +
							"\nミナミちゃんもミカズも頼むで？";

						sc.animation.CrossFade("chara_bucyo@speak",.3f);

						}
				}
				if (change_val != 0)
				{
					if (sc.name == "chara_miwa"){
						BGMplay(0);
						chara_val = 3;

						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);

						picturesprite_chara.spriteName = "chara_miwa00";
						picturesprite_chara_face.spriteName = "chara_miwa04";

						speak.SetActive(true);
						speaktext.text = "はぁはぁ…ミナミさん…" +
							"\nうちの部のカーペットを持ってきました" +
							"\n[FFFD77]あなたならこの上で何か" +
							"\n見えるかもしれません…";
						sc.animation.CrossFade("chara_miwa@speak",.3f);

					}
				}

				if (change_val != 0)
				{
					if (sc.name == "chara_homare"){
						BGMplay(0);
						chara_val = 4;

						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);

						picturesprite_chara.spriteName = "chara_homare00";
						picturesprite_chara_face.spriteName = "chara_homare04";

						speak.SetActive(true);
						speaktext.text = "す…すまない…" +
							"\nなんというか私は本当に何もしてないな…" +
							"\nだが皆無事に戻りたいのだ！" +
							"\nこれは生徒会の役目だからではなく本心だ";
						sc.animation.CrossFade("chara_homare@speak",.3f);

					}
				}

			}
		
		}
		/// <summary>
		/// Casts from the main camera through the mouse position for up to 100 world units and
		/// returns the GameObject of the nearest collider hit, or null on a miss.
		/// </summary>
		public GameObject CLICK()
		{
			Ray ray = new Ray();
			RaycastHit rayhit = new RaycastHit();
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (!Physics.Raycast(ray, out rayhit, 100)) return null;

			return rayhit.collider.gameObject;
		}
		/// <summary>
		/// Freezes the active character: disables its controller, clears its flg, destroys its
		/// insObj and insObj2, shows the click blocker, hides the give-up, share and change icons
		/// and cross-fades the character to idle. Only the change_val 0 branch also hides
		/// itemselect.
		/// </summary>
		public void CHARASTOP(){//キャラ操作停止//チャット用
	
			if (change_val == 0) {
				((puniCon)UIcamera2.GetComponent(typeof(puniCon))).enabled = false;

				((puniCon)UIcamera2.GetComponent(typeof(puniCon))).flg = false;

				Destroy(((puniCon)UIcamera2.GetComponent(typeof(puniCon))).insObj);
				Destroy(((puniCon)UIcamera2.GetComponent(typeof(puniCon))).insObj2);
				clickstop.SetActive(true);

				//これはミコ山脈操作で展開するもの
				giveup_icon.SetActive(false);
				twitter_icon.SetActive(false);
				change_icon.SetActive(false);

				itemselect.SetActive(false);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		} else {
				((puniCon_minami)UIcamera3.GetComponent(typeof(puniCon_minami))).enabled = false;

				((puniCon_minami)UIcamera3.GetComponent(typeof(puniCon_minami))).flg = false;

				Destroy(((puniCon_minami)UIcamera3.GetComponent(typeof(puniCon_minami))).insObj);
				Destroy(((puniCon_minami)UIcamera3.GetComponent(typeof(puniCon_minami))).insObj2);
				clickstop2.SetActive(true);

							//これはミコ山脈操作で展開するもの
				giveup_icon.SetActive(false);
				twitter_icon.SetActive(false);
				change_icon.SetActive(false);
				chara_minami.animation.CrossFade("chara_minami@idel", 0.3f);
		}

	}

	/// <summary>
	/// Coroutine that plays clip 5 and shows anotheropen for three seconds before hiding it; the
	/// wait only happens when it runs through StartCoroutine.
	/// </summary>
	public IEnumerator ANOTHER(){//スタート時のみ表示
		BGMplay(5);

		anotheropen.SetActive(true);
		yield return new WaitForSeconds(3);//本来の判定から3秒後に次の処理

		anotheropen.SetActive(false);



	}
		/// <summary>
		/// Undoes CHARASTOP for the active character. It clears the text, re-enables the matching
		/// controller, hides the blocker, picture panels and speak panel, and shows the icons
		/// again; the change_val 0 branch also re-shows itemselect.
		/// </summary>
		public void SpeakFalse(){//スタート用

				if (change_val == 0) {

				speaktext.text = string.Empty;
				//当たり判定用カメラをオンにする(本体に当たるまでそのカメラが判定取ってしまうので
				((puniCon)UIcamera2.GetComponent(typeof(puniCon))).enabled = true;

				//"clickstop"は白いボタン非表示
				clickstop.SetActive(false);

				charapic.SetActive(false);
				charapic_face.SetActive(false);
				itempic.SetActive(false);

				//常時表示キャラと資源を非表示に
				speak.SetActive(false);

				itemselect.SetActive(true);
				//これはミコ山脈操作で展開するもの
				giveup_icon.SetActive(true);
				twitter_icon.SetActive(true);
				change_icon.SetActive(true);

				memopic.SetActive(false);
				minamipic.SetActive(false);

				chara_miko.animation.CrossFade("chara_miko@idel",.3f);
		
	}		else {
				speaktext.text = string.Empty;
				//当たり判定用カメラをオンにする(本体に当たるまでそのカメラが判定取ってしまうので
				((puniCon_minami)UIcamera3.GetComponent(typeof(puniCon_minami))).enabled = true;

				//"clickstop"は白いボタン非表示
				clickstop2.SetActive(false);

				charapic.SetActive(false);
				charapic_face.SetActive(false);
				itempic.SetActive(false);

				//常時表示キャラと資源を非表示に
				speak.SetActive(false);

				//これはミコ山脈操作で展開するもの
				giveup_icon.SetActive(true);
				twitter_icon.SetActive(true);
				change_icon.SetActive(true);

				memopic.SetActive(false);
				minamipic.SetActive(false);

				chara_minami.animation.CrossFade("chara_minami@idel",.3f);

			}

				// Runs after either branch; chara_val 0 idles no one.
				if (chara_val == 1)
					chara_taromaru.animation.CrossFade("chara_taromaru@idel",.3f);

				if (chara_val == 2)
					chara_runaru.animation.CrossFade("chara_runaru@idel",.3f);

				if (chara_val == 3)
					chara_miwa.animation.CrossFade("chara_miwa@idel",.3f);

				if (chara_val == 4)
					chara_homare.animation.CrossFade("chara_homare@idel",.3f);

				if (chara_val == 5)
					chara_bucyo.animation.CrossFade("chara_bucyo@idel",.3f);

				if (chara_val == 6)
					chara_minami.animation.CrossFade("chara_minami@idel",.3f);

				if (chara_val == 7)
					chara_miko.animation.CrossFade("chara_miko@idel",.3f);


			}

		

		/// <summary>
		/// Opens the give-up confirmation and freezes control; GiveupOK or GiveupNG closes it.
		/// </summary>
		public void GiveupSel()
		{
			BGMplay(0);

			giveup.SetActive(true);

			CHARASTOP();
		}
		public void GiveupOK(){
			BGMplay(0);

			// Leaves the stage by loading the scene by name; nothing in this component is kept.
			Application.LoadLevel("stageselect");
			
		}
		public void GiveupNG(){
			BGMplay(7);

			giveup.SetActive(false);

			// Restores the controller frozen by GiveupSel and hides any panels still open.
			SpeakFalse();

		}

		/*　外部アプリでのTWT用    */
		//外部サーバー直叩き
		public void TWT()
		{
			// Opens the share page in the system browser; the message is URL-escaped so its
			// non-ASCII characters survive in the query string.
			Application.OpenURL("http://twitter.com/share?url=http://gamesite.example/app.htm&text=" + WWW.EscapeURL("現在５面if攻略中！ コスプレ系脱出ゲーム「れげぶ！」"));
	
		}
		/// <summary>
		/// Swaps the controlled character. The leaving one is made kinematic so physics no longer
		/// moves it, and the other becomes non-kinematic. The leaving controller's flg is cleared
		/// and its insObj objects destroyed, then miko_set and minami_set are swapped and
		/// change_val flips between 0 and 1. Unlike CHARASTOP, the controller components stay
		/// enabled.
		/// </summary>
		public void CHANGE(){//チェンジ↓#######
		
	
			if (change_val == 0) {
				itemselect.SetActive(false);
				// guest is visible only while chara_minami is controlled.
				guest.SetActive(true);
				
				chara_miko.rigidbody.isKinematic = true;
				chara_minami.rigidbody.isKinematic = false;



				//本体のスクリプトを止める
				((puniCon)UIcamera2.GetComponent(typeof(puniCon))).flg = false;

				Destroy(((puniCon)UIcamera2.GetComponent(typeof(puniCon))).insObj);
				Destroy(((puniCon)UIcamera2.GetComponent(typeof(puniCon))).insObj2);
                chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
				miko_set.SetActive(false);
				minami_set.SetActive(true);

				// From here Update lets the other NPCs respond, and CHARASTOP and SpeakFalse act
				// on puniCon_minami.
				change_val = 1;

			}else {
						itemselect.SetActive(true);
						guest.SetActive(false);
				chara_miko.rigidbody.isKinematic = false;
				chara_minami.rigidbody.isKinematic = true;


				//本体のスクリプトを止める
				((puniCon_minami)UIcamera3.GetComponent(typeof(puniCon_minami))).flg = false;

				Destroy(((puniCon_minami)UIcamera3.GetComponent(typeof(puniCon_minami))).insObj);
				Destroy(((puniCon_minami)UIcamera3.GetComponent(typeof(puniCon_minami))).insObj2);
				chara_minami.animation.CrossFade("chara_minami@idel", 0.3f);
				minami_set.SetActive(false);
			    miko_set.SetActive(true);

				change_val = 0;

			}
		}
	/*		#######チェンジ↑    */
		public IEnumerator speaknext()
		{
			// Each run advances the dialogue one step. val is incremented first, so a run after
			// val 0 shows step 1. Steps 1 to 15 only set text and animations and finish at once,
			// so each further step needs its own StartCoroutine(speaknext()).
			val++;
			// Logs val+1, for example 2 during step 1.
			print(val+1);

			BGMplay(0);

			if(val==1)
			{
				
				chara_miko.animation.CrossFade("chara_miko@speak",.3f);
				speaktext.text="こ…これは…私…？";			
			}

            if (val == 2)
            {
                // chara_miko2 plays clips from the chara_taromaru set: sitdown while chara_miko
                // talks and sitdown_speak while it talks itself.
                chara_miko2.animation.CrossFade("chara_taromaru@sitdown", .3f);
                chara_miko.animation.CrossFade("chara_miko@idel", .3f);
                speaktext.text = "[FFFD77]……！";

            }

            if (val == 3)
            {
                chara_miko.animation.CrossFade("chara_miko@speak", .3f);
                speaktext.text = "あっ！起きた！？" +
                                 "\n……な…何よ？アンタいったい何よ？";
            }

            if (val == 4)
            {
                chara_miko2.animation.CrossFade("chara_taromaru@sitdown_speak", .3f);
                chara_miko.animation.CrossFade("chara_miko@idel", .3f);
                speaktext.text = "[FFFD77]へー…ここまで来れたんだ" +
                                "\n一人じゃまず辿り着けないはずだけど" +
                                "\nアンタを助けてくれた人達がいたのね" +
                                "\n良かったわね…";

            }

            if (val == 5)
            {
                chara_miko2.animation.CrossFade("chara_taromaru@sitdown", .3f);
                chara_miko.animation.CrossFade("chara_miko@speak", .3f);
                speaktext.text = "良かったわね…って" +
                                "\n質問に答えなさいよ" +
                "\nアンタはいったい何者なの！？";
            }



            if (val == 6)
            {
                chara_miko2.animation.CrossFade("chara_taromaru@sitdown_speak", .3f);
                chara_miko.animation.CrossFade("chara_miko@idel", .3f);
                speaktext.text = "[FFFD77]私はアンタ…不破 巫子（フワ ミコ）よ" +
                                 "\n呪いのせいでアンタの潜在意識から" +
                                 "\n生み出されたミコ…アンタ自身よ";                              
            }

            if (val == 7)
            {
                chara_miko2.animation.CrossFade("chara_taromaru@sitdown", .3f);
                chara_miko.animation.CrossFade("chara_miko@action01", .3f);
                speaktext.text = "わ…私はこんなこと…" +
                                 "\n別に望んじゃいないんだけど？";
            }


            if (val == 8)
            {
                chara_miko2.animation.CrossFade("chara_taromaru@sitdown_speak", .3f);
                chara_miko.animation.CrossFade("chara_miko@idel", .3f);
                speaktext.text = "[FFFD77]あらそう？" +
                                 "\n皆とゲームをしたかったんじゃない？" +
                                 "\nでも自分から入っていくのも" +
                                 "\n人に誘ってもらうのも苦手でしょ？";
            }

            if (val == 9)
            {
                chara_miko2.animation.CrossFade("chara_taromaru@sitdown", .3f);
                chara_miko.animation.CrossFade("chara_taromaru@action01", .3f);
                speaktext.text = "う…ぐぐ……" +
                                 "\nやりにくいわね…" +
                                 "\n私の癖にそういうこと言っちゃうのね";


            }

            if (val == 10)
            {
                chara_miko2.animation.CrossFade("chara_taromaru@sitdown_speak", .3f);
                chara_miko.animation.CrossFade("chara_miko@idel", .3f);
                speaktext.text = "[FFFD77]言うならこの世界は" +
                                 "\n「皆とゲームをせざるを得ない世界」" +
                                 "\nといったところかしらね";

            }

            // Step 11 sets no animations, so the clips from step 10 keep playing.
            if (val == 11)
            { 
                speaktext.text = "[FFFD77]でもあれよね…" +
                                 "\nここまで来れたってことは" +
                                 "\nもう元の世界に帰っても大丈夫" +
                                 "\nってことなのかしらね";
            }

            if (val == 12)
            {
                chara_miko2.animation.CrossFade("chara_taromaru@sitdown", .3f);
                chara_miko.animation.CrossFade("chara_miko@speak", .3f);
                speaktext.text = "そうなのかしらね…" +
                                 "\nまぁこれ以上皆に迷惑かけたくないし" +
                                 "\n私がちゃんとしなきゃダメね";
            }

            if (val == 13)
            {
                chara_miko2.animation.CrossFade("chara_taromaru@sitdown_speak", .3f);
                chara_miko.animation.CrossFade("chara_miko@idel", .3f);
                speaktext.text = "[FFFD77]そうね…んじゃ帰ったらいいわ" +
                                 "\nまた機会があったら会いましょうよ";
            }

            if (val == 14)
            {
                chara_miko2.animation.CrossFade("chara_taromaru@sitdown", .3f);
                chara_miko.animation.CrossFade("chara_miko@action01", .3f);
                speaktext.text = "い…嫌よ！";
            }


            if (val == 15)
            {
                chara_miko2.animation.CrossFade("chara_taromaru@sitdown_sleep", .3f);
                chara_miko.animation.CrossFade("chara_miko@idel", .3f);
                speaktext.text = "[FFFD77]ふふふ…";

            }

            // Last step: hides the panel, starts the fade and freezes control. After 0.6 s it
            // shows stageclear with clip 6, and after 1.4 s more, 2 s in all, it loads stage
            // select. Steps above 16 match no case and only restart clip 0.
            if (val == 16)
            {

                speak.SetActive(false);

                // ef2 is fetched from fadein here, and the tween is started forward before fadein
                // is activated.
                ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
                ef2.Play(true);

                fadein.SetActive(true);

                CHARASTOP();

				yield return new WaitForSeconds (.6f);

                stageclear.SetActive(true);
				BGMplay(6);

				yield return new WaitForSeconds (1.4f);


                Application.LoadLevel("stageselect");


            }

        }
		/// <summary>
		/// Replaces the AudioSource clip and calls Play, which restarts from the start even if the
		/// same clip was playing; this is why repeated BGMplay(0) calls replay clip 0 on each
		/// click. An index outside BGM throws IndexOutOfRangeException.
		/// </summary>
		public void BGMplay(int BGMno)
		{
			audioSource.clip = BGM[BGMno];
			
			audioSource.Play();//サウンドトラックを消さないために必要
		}

		/// <summary>
		/// Sets chara_val, change_val and val back to 0 but touches no GameObjects, so miko_set,
		/// minami_set and the rigidbodies stay as CHANGE last left them.
		/// </summary>
		public void Main(){
			chara_val=0;
			change_val=0;

			val=0;

		}

	}
