/*
 * Runs one stage of a click adventure. Each left click casts a ray into the scene, and the name of
 * the object hit picks the dialogue, pictures and music to show. Each heroine has her own set of
 * lines, and `change_val` chooses which set applies. `CHARASTOP` freezes the active heroine and
 * hides the HUD icons before any dialogue appears. `SpeakFalse` undoes that and sends the last
 * speaker back to idle using `chara_val`. The conversation in `speaknext` sets `gameflag[1]` and
 * shows the carpet. `Update` opens the corridor once `gameflag[2]` and `gameflag[3]` are both
 * true, and `OnTriggerEnter` either clears the stage or turns the second heroine back.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Click_Stage04i : MonoBehaviour {

	/// <summary>
	/// Music clips chosen by index in BGMplay; the code asks for indices 0, 5, 6 and 7.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public GameObject speak; // 話すコマンド
	public UILabel speaktext; // 12/3 showname
	public GameObject UIcamera;
	public GameObject UIcamera2;
	public GameObject UIcamera3;
	public GameObject cicon;
	public GameObject flame01;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject chara_miko;
	public GameObject chara_minami;
	public GameObject chara_taromaru;
	public GameObject chara_runaru;
	public GameObject chara_miwa;
	public GameObject chara_homare;
	public GameObject chara_bucyo;
	public GameObject miko_set;
	public GameObject minami_set;
	public GameObject caset;
	public GameObject carpet;
	/// <summary>
	/// Which character spoke last (1 taromaru, 2 runaru, 3 miwa, 4 homare, 5 bucyo, 6 minami, 7
	/// miko). SpeakFalse reads it to return that model to idle; 0 matches none of its cases.
	/// </summary>
	public int chara_val = 0;//12/4
	/// <summary>
	/// 0 while chara_miko is controlled through puniCon on UIcamera2, 1 while chara_minami is
	/// controlled through puniCon_minami on UIcamera3. Only CHANGE flips it and Main resets it.
	/// CHARASTOP, SpeakFalse and Update all branch on it.
	/// </summary>
	public int change_val = 0;//12/4
	/// <summary>
	/// Step counter for speaknext. It is set to 0 just before the first call, and speaknext
	/// increments it before testing, so that call shows step 1.
	/// </summary>
	public int val = 0;

	public UISprite picturesprite_item; //Check Item Panel
	public UISprite picturesprite_chara; //Check Chara
	public UISprite picturesprite_chara_face; //Check Chara
	public GameObject itempic; //12/3
	public GameObject charapic; //12/3
	public GameObject charapic_face;
	public GameObject memopic; //12/3
	public GameObject minamipic;//ミナミ
	public GameObject clickstop; //12/3
	public GameObject clickstop2; //12/3
	public GameObject mainchara; //12/19
	public GameObject itemselect; // 12/7
	public GameObject guest; // 12/7
	public GameObject next01off; //12/18
	public GameObject stageclear;
	public GameObject anotheropen; //アナザーオープン
	public GameObject poster; //12/14 イラスト2
	public GameObject box;
	public GameObject simbol;
	public GameObject giveup; // 12/21 あきらめる検査パネル
	public GameObject giveup_icon; // 12/21あきらめるアイコン
	public GameObject twitter_icon; // 12/29 ツイッターアイコン
	public GameObject change_icon; // 12/9 チェンジアイコン
	public GameObject mikobox; // 12/5 ミコ箱
	public GameObject minamibox; // 12/7 ミナミ箱
	public GameObject fadein; // 12/11 フェードイン
	public TweenAlpha ef2;
	public GameObject aa;
	/// <summary>
	/// Game_item component taken from aa in Start. Its item, equipitem and gameflag arrays hold the
	/// stage state that this class reads and writes.
	/// </summary>
	public Game_item js;

	/// <summary>
	/// Object hit by the latest click, or null when the ray hit nothing.
	/// </summary>
	public GameObject sc;

	public void Start () {
		// Must run before Update reads js, since every later method indexes its arrays. Entering
		// the stage marks items 0 to 2 as held.
		js = (Game_item)aa.GetComponent(typeof(Game_item));
		js.item[0] = true;
		js.item[1] = true;
		js.item[2] = true;
		
		// Freezes the heroine so the opening objective text is read first; closing it goes through
		// SpeakFalse like any other dialogue.
		CHARASTOP();
		BGMplay(0);
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]ステージ04if　クリア条件\n「異変悪化を防いで先に進もう」";
	}

	public void Update () {

		// Turned back on every frame, so a click on Sel_col disables UIcamera2 only until the next
		// Update.
		UIcamera2.SetActive (true);

		if(Input.GetMouseButtonDown(0)){
			sc = CLICK();
			// A click on empty space leaves the frame here. Every return in the click handling
			// also skips the corridor check at the end of this method for that frame; it runs
			// again the next frame.
			if(!sc) return;
			
		if (sc.name == "Sel_col") {
				UIcamera2.SetActive (false);
			}
			
			// These three objects give the same answer for both heroines, so they are tested
			// before the split on change_val.
			if(sc.name == "obj_box") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "からっぽ！";
					return;
			}
			
			if(sc.name == "weapon01") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "杖が置いてある";
					return;
			}
			
			if(sc.name == "paper_pas") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "このステージはあくまでif…\nもしかしたらあったかもしれないお話です";
					return;
			}
			
			// Lines for chara_miko. The else branch below holds chara_minami's lines for the same
			// object names.
			if(change_val == 0) {

				if(sc.name == "door_koubai") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "えっと…なになに？\n[FFFD77]「畳にはそれが一番見合う衣装で…」[FFFFFF]\nうーん…私が今持ってる服の中で\n畳に合いそうなのって…";
					return;
				}

				if(sc.name == "tv01") {
					CHARASTOP();
					BGMplay(0);
					itempic.SetActive (true);
					picturesprite_item.spriteName = "Check_TV";
					speak.SetActive (true);
					speaktext.text = "今回の異変の原因だと思われる\nカセットゲーム機とアナログテレビね\n随分古いものだし呪われてても\nおかしくはないのかも…";
					return;
				}

				if(sc.name == "book01") {
					CHARASTOP();
					BGMplay(0);
					// The close-up picture and detailed text appear only while equipitem[3] is
					// true; otherwise only a plain line is shown. book02 and book03 follow the
					// same rule.
					if(js.equipitem[3] == true) {
						itempic.SetActive (true);
						picturesprite_item.spriteName = "Check_icon06";
						speak.SetActive (true);
						speaktext.text = "うちの部の部員名簿みたいね\nちゃんと見る機会無かったけど\nそれにしてもミナミったら…";	
					}
					else {
						speak.SetActive (true);
						speaktext.text = "本があるわね";
					}
					return;
				}

				if(sc.name == "bookstand01") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "うちの部の本棚ね…\n特に変わったことはないわ";
					return;
				}

				if(sc.name == "bookstand_oka") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "オカ研の本棚ね…\nわけわかんない本ばっか並んでる\n役立ちそうなのはないわね";
					return;
				}

				if(sc.name == "obj_rock") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "石が置いてある\n相変わらずわけわかんないの多いわね";
					return;
				}

				if(sc.name == "poster01") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "イベントか何かのポスターね\nそういえばルナール先輩が巫女に\nなるとか言ってたっけ";
					return;
				}

				if(sc.name == "brackbord") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "部活動の連絡用に使われる伝言板ね\n色んな部活があるんだけど\nなんで私はレトロゲ－ム部になんかに\n入っちゃったんだろ…";
					return;
				}

				if(sc.name == "poster02") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "うわっ…きもちわる！\nま…いいけど";
					return;
				}

				if(sc.name == "book02") {
					CHARASTOP();
					BGMplay(0);
					if(js.equipitem[3] == true) {
						itempic.SetActive (true);
						picturesprite_item.spriteName = "Check_icon02";
						speak.SetActive (true);
						speaktext.text = "うーん干支と方角よね…\n相変わらずこういった本ばっかあるのね";
					}
					else {
						speak.SetActive (true);
						speaktext.text = "本があるわね";
					}
					return;
				}

				if(sc.name == "book03") {
					CHARASTOP();
					BGMplay(0);
					if(js.equipitem[3] == true) {
						itempic.SetActive (true);
						picturesprite_item.spriteName = "Check_icon03";
						speak.SetActive (true);
						speaktext.text = "オカルト研の名簿みたいね\nああそうかミナミって\n福光って苗字だったっけ…";
					}
					else {
						speak.SetActive (true);
						speaktext.text = "本があるわね";
					}
					return;
				}

				if(sc.name == "poster_map") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "日本地図がはってある\nこの町はおおよそ日本の真ん中らへんよね";
					return;
				}
			
				
			
			// Character clicks do not return, so control falls through to the corridor check. Only
			// one name can match per click, so the later tests are simply false.
			if(sc.name == "chara_taromaru") {
				BGMplay(0);
				// Set before CHARASTOP so SpeakFalse later knows to return chara_taromaru to idle.
				chara_val = 1;
				CHARASTOP();
				charapic.SetActive (true);
				charapic_face.SetActive (true);
				picturesprite_chara.spriteName = "chara_taromaru00";
				picturesprite_chara_face.spriteName = "chara_taromaru03";
				speak.SetActive (true);
				speaktext.text = "またここに変化がおこったみたい\nなにか流れが変わるようなことでも\n起こったのかな？";
				// Plays the speak clip on the clicked model's legacy Animation component;
				// SpeakFalse cross-fades it back to idle.
				sc.animation.CrossFade ("chara_taromaru@speak",0.3f);
			}
			
			if(sc.name == "chara_runaru") {
				BGMplay(0);
				chara_val = 2;
				CHARASTOP();
				charapic.SetActive (true);
				picturesprite_chara.spriteName = "chara_runaru00";
				speak.SetActive (true);
				speaktext.text = "あっ…！ミコちゃんか…";
				sc.animation.CrossFade ("chara_runaru@speak",0.3f);
			}
			
			if(sc.name == "chara_bucyo") {
				BGMplay(0);
				chara_val = 5;
				CHARASTOP();
				charapic.SetActive (true);
				picturesprite_chara.spriteName = "chara_bucyo00";
				speak.SetActive (true);
				speaktext.text = "今回は首突っ込みたがりさんが\n協力してくれるみたいやなー\n[FFFD77]上のCHANGEボタンで操作キャラを\n変えれるみたいやで";
				sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
			}
			
			if(sc.name == "chara_miwa") {
				BGMplay(0);
				chara_val = 3;
				CHARASTOP();
				charapic.SetActive (true);
				picturesprite_chara.spriteName = "chara_miwa00";
				speak.SetActive (true);
				speaktext.text = "まさかミナミさんが乱入してくるとは…\nこれは異変にとっても異変のはずです\n少し名残惜しいですがこの機に\n一気に解決してしましょう";
				sc.animation.CrossFade ("chara_miwa@speak",0.3f);
			}
			
			// Before gameflag[1] is set this gives a hint about runaru; afterwards it gives
			// general talk. Both use minamipic, not charapic, which SpeakFalse hides as well.
			if(sc.name == "chara_minami")
			{	
				BGMplay(0);
				chara_val = 6;
				if(js.gameflag[1] == true) {
						CHARASTOP();
						minamipic.SetActive (true);
						speak.SetActive (true);
						speaktext.text = "どうでもいいけど私がいない本編の\n奇数ステージにはアナザーへの分岐が\nステージ７と８にはバッドエンド分岐が\nありそうな気がしたっす";
						sc.animation.CrossFade ("chara_minami@speak",0.3f);
					}
					
					else { 
						CHARASTOP();
						minamipic.SetActive (true);
						speak.SetActive (true);
						speaktext.text = "…ミコっち\nルナールさんが誘惑に負ける気がするす\nなんとか止めた方がいいと思うっす";
						sc.animation.CrossFade ("chara_minami@speak",0.3f);
					}
			}
			
			if(sc.name == "chara_homare") {
				BGMplay(0);
				chara_val = 4;
				CHARASTOP();
				charapic.SetActive (true);
				charapic_face.SetActive (true);
				picturesprite_chara.spriteName = "chara_homare00";
				picturesprite_chara_face.spriteName = "chara_homare03";
				speak.SetActive (true);
				speaktext.text = "ああ…もう…もうなんだかますます\n厄介なことになってはいないか？\n何？異変を一気に解決できる\nきっかけになるかも…だと？";
				sc.animation.CrossFade ("chara_homare@speak",0.3f);
			}
			
			} else { // ミナミ
				
				if(sc.name == "door_koubai") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "[FFFD77]「畳にはそれが一番見合う衣装で…」[FFFFFF]\nって書いてあるっす！\n私にはどうすることもできねっすよー";
					return;
				}

				if(sc.name == "tv01") {
					// Once gameflag[1] is true, the TV plays clip 5 and shows the carpet again.
					// Before that, it only shows the TV picture.
					if(js.gameflag[1] == true) {
						CHARASTOP();
						BGMplay(5);
						itempic.SetActive (true);
						picturesprite_item.spriteName = "Check_TV";
						speak.SetActive (true);
						carpet.SetActive (true);
						speaktext.text = "[FFFD77]「もうお帰りですか…\n　では二つの同じ模様で道を開いて\n　先にお進みください」[FFFFFF]\nって文字が出てるっす！";
					}else{
						CHARASTOP();
						BGMplay(0);
						itempic.SetActive (true);
						picturesprite_item.spriteName = "Check_TV";
						speak.SetActive (true);
						speaktext.text = "うおおーっ！\nとんでもない呪いパワーを感じるっすよ！\nでもこいつをどうこうして\n解決するわけではなさそうっすね";
					}
					return;
				}

				// Unlike chara_miko's branch, chara_minami's book lines never check equipitem[3].
				if(sc.name == "book01") {
					CHARASTOP();
					BGMplay(0);
					itempic.SetActive (true);
					picturesprite_item.spriteName = "Check_icon06";
					speak.SetActive (true);
					speaktext.text = "れげぶの部員名簿っすね\n勝手に名前書かせてもらったっすよ\n今後も異変がおこるようなら\nあたしも入部も考えるっす";
					return;
				}

				if(sc.name == "bookstand01") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "れげぶの本棚っす\nゲームで部活してるけど\n割と真面目で情熱的なんすよね\nこの部の人たち";
					return;
				}

				if(sc.name == "bookstand_oka") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "うちの部の本棚っす\nどれもこれも読んでてワクワクするっす\n私はＵＭＡとかクトゥルフとかが好きっす";
					return;
				}

				if(sc.name == "obj_rock") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "石が置いてあるっす\nこれはミワさんの自腹っす\n同好会に落ちて部費でないんすよね";
					return;
				}

				if(sc.name == "poster01") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "コスプレとか超うけるとか思ってたっす\nでもあたしの装束も大概っすからねー";
					return;
				}

				if(sc.name == "brackbord") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "部活動の連絡用に使われる伝言板す\nあたしはオカ研に入ることに\n迷いはなかったっすよ";
					return;
				}

				if(sc.name == "poster02") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "これもミワさんの自腹っすけど\nこれはそんなに価値ないはずっすよ";
					return;
				}

				if(sc.name == "book02") {
					CHARASTOP();
					BGMplay(0);
					itempic.SetActive (true);
					picturesprite_item.spriteName = "Check_icon02";
					speak.SetActive (true);
					speaktext.text = "干支と方角っす…\n「北にネズミ」「南にウマ」\n「東にウサギ」「西にトリ」\nでも今回は関係なさそうっす";
					return;
				}

				if(sc.name == "book03") {
					CHARASTOP();
					BGMplay(0);
					itempic.SetActive (true);
					picturesprite_item.spriteName = "Check_icon03";
					speak.SetActive (true);
					speaktext.text = "オカ研は本当に部員少なくて悲しいっす";
					return;
				}

				if(sc.name == "poster_map") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "登場人物はミコっち以外は\n岐阜の地名とかだったりするんすよね";
					return;
				}

				// ■■■■■■■■■ キャラ ■■■■■■■■■■■■■■■■■//
				
				if(sc.name == "chara_taromaru") {
					BGMplay(0);
					chara_val = 1;
					CHARASTOP();
					charapic.SetActive (true);
					charapic_face.SetActive (true);
					picturesprite_chara.spriteName = "chara_taromaru00";
					picturesprite_chara_face.spriteName = "chara_taromaru03";
					speak.SetActive (true);
					speaktext.text = "え…えーっとオカ研の人…だよね？\n君もこの異変に巻き込まれちゃったの？\n…え？自分から？何言ってるの？？";
					sc.animation.CrossFade ("chara_taromaru@speak",0.3f);
				}

				if(sc.name == "chara_runaru") {
					BGMplay(0);
					chara_val = 2;
					// With gameflag[1] false this starts the staged conversation. flame03 replaces
					// flame02, val is reset to 0, and a single speaknext call shows step 1. Each
					// later speaknext call advances one step.
					if(js.gameflag[1] == true) {
						CHARASTOP();
						charapic.SetActive (true);
						charapic_face.SetActive (true);
						picturesprite_chara.spriteName = "chara_runaru00";
						picturesprite_chara_face.spriteName = "chara_runaru01";
						speak.SetActive (true);
						speaktext.text = "もういっそオカ研はレトロゲーム部と\n合併しちゃえばいいのに";
						sc.animation.CrossFade ("chara_runaru@speak",0.3f);
					}else {
						CHARASTOP();
						speak.SetActive (true);
						flame03.SetActive (true);
						flame02.SetActive (false);
						val = 0;
						speaknext();
						// Returns so the rest of this frame's handling, including the corridor
						// check, is skipped while the conversation opens.
						return;
					}
				}
				
				if(sc.name == "chara_bucyo") {
					BGMplay(0);
					chara_val = 5;
					CHARASTOP();
					charapic.SetActive (true);
					charapic_face.SetActive (true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					picturesprite_chara_face.spriteName = "chara_bucyo03";
					speak.SetActive (true);
					speaktext.text = "なんっつーか…\nあんま無茶したらあかんで？君";
					sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}
				
				if(sc.name == "chara_miwa") {
					BGMplay(0);
					chara_val = 3;
					CHARASTOP();
					charapic.SetActive (true);
					charapic_face.SetActive (true);
					picturesprite_chara.spriteName = "chara_miwa00";
					picturesprite_chara_face.spriteName = "chara_miwa01";
					speak.SetActive (true);
					speaktext.text = "ミナミさんのポテンシャルは\n正直羨ましいです…\nここから戻ったらまた秘境に\n行きましょうね…くひひ…";
					sc.animation.CrossFade ("chara_miwa@speak",0.3f);
				}
				
				// Only chara_minami's branch can talk to chara_miko, and only chara_miko's branch
				// can talk to chara_minami.
				if(sc.name == "chara_miko") {
					BGMplay(0);
					chara_val = 7;
					CHARASTOP();
					charapic.SetActive (true);
					speak.SetActive (true);
					picturesprite_chara.spriteName = "chara_miko00";
					speaktext.text = "ほらほらアンタにも働いてもらうわよ\nでも何かあったら私に変わるのよ？\n一応相手は呪いなんだから…";
					sc.animation.CrossFade ("chara_miko@speak",0.3f);
				}
					
				if(sc.name == "chara_homare") {
					BGMplay(0);
					chara_val = 4;
					CHARASTOP();
					charapic.SetActive (true);
					charapic_face.SetActive (true);
					picturesprite_chara.spriteName = "chara_homare00";
					picturesprite_chara_face.spriteName = "chara_homare04";
					speak.SetActive (true);
					speaktext.text = "なんだ君は！？\nなんというか風紀的にもそれ以外にも\n注意どころが満載だな…\nま…今は目をつぶろう";
					sc.animation.CrossFade ("chara_homare@speak",0.3f);
				}				
			}
			
		}
	// Runs every frame, whether or not there was a click. Both flags are cleared inside, so the
	// path opens only once per time both become true. It hides next01off and the carpet, and plays
	// simbol_close on simbol.
	if((js.gameflag[3] == true)&&(js.gameflag[2] == true))
		{
			BGMplay(5);
			CHARASTOP();
						speak.SetActive (true);
						speaktext.text = "[FFFD77]廊下の方への道が開いたようだ…";
			next01off.SetActive (false);
			// Legacy Animation cross-fade over 0.3 seconds on simbol.
			simbol.animation.CrossFade ("simbol_close",0.3f);
			js.gameflag[2] = false;
			js.gameflag[3] = false;
						carpet.SetActive (false);
		}
		
	}

	public GameObject CLICK() 
	{		
		// Casts a ray from the main camera through the mouse position, reaching at most 100 units.
		// It returns the GameObject that owns the collider hit, so the names tested in Update are
		// collider-owner names.
		Ray ray = new Ray();
		RaycastHit raycasthit = new RaycastHit();
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (!Physics.Raycast(ray, out raycasthit, 100)) return null;
		
		
		return raycasthit.collider.gameObject;
	}

	/// <summary>
	/// Freezes whichever heroine is active. It disables her controller, clears its flg, destroys
	/// its insObj and insObj2, and raises clickstop or clickstop2 to block input. It hides the
	/// give-up, share and change icons and sets her to idle. The chara_miko side also hides
	/// itemselect.
	/// </summary>
	public void CHARASTOP () {
		if(change_val == 0) {
			UIcamera2.GetComponent<puniCon>().enabled = false;
			UIcamera2.GetComponent<puniCon>().flg = false;
			Destroy(UIcamera2.GetComponent<puniCon>().insObj);
			Destroy(UIcamera2.GetComponent<puniCon>().insObj2);
			clickstop.SetActive (true);
			giveup_icon.SetActive (false);
			twitter_icon.SetActive (false);
			change_icon.SetActive (false);
			itemselect.SetActive (false);
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		}else{
			UIcamera3.GetComponent<puniCon_minami>().enabled = false;
			UIcamera3.GetComponent<puniCon_minami>().flg = false;
			Destroy(UIcamera3.GetComponent<puniCon_minami>().insObj);
			Destroy(UIcamera3.GetComponent<puniCon_minami>().insObj2);
			clickstop2.SetActive (true);
			giveup_icon.SetActive (false);
			twitter_icon.SetActive (false);
			change_icon.SetActive (false);
			chara_minami.animation.CrossFade("chara_minami@idel",0.3f);
		}
	}

	// 突入でBGMがかかる
	public IEnumerator OnTriggerEnter(Collider other) {
		if(other.gameObject.name == "chara_miko") {

			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();
			


			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive (true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			Application.LoadLevel("stageselect");
		}

		// chara_minami cannot pass. The fade covers the move, then after 0.5 seconds she is placed
		// at (43.2, 0, -2.1) facing 170 degrees. After 0.1 seconds the fade reverses, and 0.5
		// seconds later she panics and the text appears. Controls stay stopped until SpeakFalse.
		if(other.gameObject.name == "chara_minami") 
		{ 

			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();

			yield return new WaitForSeconds(0.5f);
			chara_minami.transform.position = new Vector3(43.2f, 0, -2.1f);
			chara_minami.transform.rotation = Quaternion.Euler(new Vector3(0, 170, 0));
			yield return new WaitForSeconds(0.1f);
			// Play(false) runs the TweenAlpha backwards, undoing the fade started above.
			ef2.Play(false);
			yield return new WaitForSeconds(0.5f);
			chara_minami.animation.CrossFade("chara_minami@panic",0.3f);
			fadein.SetActive(false);
			speak.SetActive (true);
			speaktext.text  = "ああーそっすか\nやっぱミコちゃんじゃないと\n奥へは行けないみたいっすねぇ…";
		}

	}

	/// <summary>
	/// Plays clip 5 and shows anotheropen for 3 seconds. As an IEnumerator it does nothing unless
	/// started with StartCoroutine.
	/// </summary>
	public IEnumerator ANOTHER() {
		BGMplay(5);
		anotheropen.SetActive (true);
		yield return new WaitForSeconds(3);
		anotheropen.SetActive (false);
	}

	/// <summary>
	/// Reverses CHARASTOP for the active heroine. It clears the text, lowers the click blocker,
	/// re-enables her controller, hides every picture panel and restores the icons. itemselect
	/// comes back only on chara_miko's side.
	/// </summary>
	public void SpeakFalse () {
		if(change_val == 0) {
			speaktext.text = string.Empty;
			clickstop.SetActive (false);
			UIcamera2.GetComponent<puniCon>().enabled = true;
			charapic.SetActive (false);
			charapic_face.SetActive (false);
			itempic.SetActive (false);
			speak.SetActive (false);
			itemselect.SetActive (true);
			giveup_icon.SetActive (true);
			twitter_icon.SetActive (true);
			change_icon.SetActive (true);
					memopic.SetActive (false);
					minamipic.SetActive (false);
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		}
		else {
			speaktext.text = string.Empty;
			clickstop2.SetActive (false);
			UIcamera3.GetComponent<puniCon_minami>().enabled = true;
			charapic.SetActive (false);
			charapic_face.SetActive (false);
			itempic.SetActive (false);
			speak.SetActive (false);
			giveup_icon.SetActive (true);
			twitter_icon.SetActive (true);
			change_icon.SetActive (true);
					memopic.SetActive (false);
					minamipic.SetActive (false);
			chara_minami.animation.CrossFade("chara_minami@idel",0.3f);
		}
		// chara_val is not cleared, so a later close repeats the idle cross-fade on the same
		// model. For example, after clicking chara_miwa, chara_val is 3 and chara_miwa returns to
		// idle.
		if(chara_val == 1) chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		if(chara_val == 2) chara_runaru.animation.CrossFade("chara_runaru@idel",0.3f);
		if(chara_val == 3) chara_miwa.animation.CrossFade("chara_miwa@idel",0.3f);
		if(chara_val == 4) chara_homare.animation.CrossFade("chara_homare@idel",0.3f);
		if(chara_val == 5) chara_bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		if(chara_val == 6) chara_minami.animation.CrossFade("chara_minami@idel",0.3f);
		if(chara_val == 7) chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
	}

	/// <summary>
	/// Shows the give-up panel and freezes input. GiveupOK leaves to stageselect, and GiveupNG
	/// hides the panel and restores controls through SpeakFalse.
	/// </summary>
	public void GiveupSel () {
		BGMplay(0);
		giveup.SetActive (true); // 12/21 ギブアップの画面が表示
		CHARASTOP();
	}

	public void GiveupOK () {
		BGMplay(0);
		Application.LoadLevel("stageselect");
	}

	public void GiveupNG () {
		BGMplay(7);
		giveup.SetActive (false); // 12/5 あきらめる画面が非表示
		// Reuses SpeakFalse to undo the CHARASTOP done in GiveupSel, so controls and icons come
		// back as after a dialogue.
		SpeakFalse();
	}

	public void TWT () {
		Application.OpenURL("http://twitter.com/share?url=http://game-maker.example/regebu_app.htm&text=" + WWW.EscapeURL("現在４面if攻略中！ コスプレ系脱出ゲーム「れげぶ！」") );
	}
	
	/// <summary>
	/// Swaps the controlled heroine. The other body is made kinematic so physics no longer moves
	/// it, and the outgoing controller has flg cleared and its insObj and insObj2 destroyed. The
	/// set and box objects of the two heroines trade visibility. The enabled state of puniCon and
	/// puniCon_minami is left as it is; CHARASTOP and SpeakFalse handle that using change_val.
	/// </summary>
	public void CHANGE () {
		if (change_val == 0) {
			itemselect.SetActive (false);
			guest.SetActive (true);
			chara_miko.rigidbody.isKinematic=true;
			chara_minami.rigidbody.isKinematic=false;
			UIcamera2.GetComponent<puniCon>().flg = false;
			Destroy(UIcamera2.GetComponent<puniCon>().insObj);
			Destroy(UIcamera2.GetComponent<puniCon>().insObj2);
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
			miko_set.SetActive (false); // 12/7　ミコ箱
			minami_set.SetActive (true); // 12/7 ミナミ箱
			mikobox.SetActive (false);
			minamibox.SetActive (true);
			change_val = 1;
		}else{
			itemselect.SetActive (true);
			guest.SetActive (false);
			chara_miko.rigidbody.isKinematic=false;
			chara_minami.rigidbody.isKinematic=true;
			UIcamera3.GetComponent<puniCon_minami>().flg = false;
			Destroy(UIcamera3.GetComponent<puniCon_minami>().insObj);
			Destroy(UIcamera3.GetComponent<puniCon_minami>().insObj2);
			chara_minami.animation.CrossFade("chara_minami@idel",0.3f);
			minami_set.SetActive (false); // 12/7 ミナミ箱
			miko_set.SetActive (true); // 12/7 ミコ箱
			mikobox.SetActive (true);
			minamibox.SetActive (false);
			change_val = 0;
		}
		
	}

	// ミナミとの会話フェーズ
	public void speaknext() {
		// Incremented before testing, so the call made after val is reset to 0 shows step 1. Steps
		// run from 1 to 8; any later call matches no step and only restarts clip 0.
		val++;
		print (val+1);
		// Restarts clip 0 on every step; step 5 then replaces it with clip 5.
		BGMplay(0);
		
		if(val == 1) {
			chara_minami.animation.CrossFade("chara_minami@speak",0.3f);
			speaktext.text = "おっすー！";
		}
		
		if(val == 2) {
			charapic.SetActive (true);
			charapic_face.SetActive (true);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru04";
			chara_runaru.animation.CrossFade("chara_taromaru@action01",0.3f);
			chara_minami.animation.CrossFade("chara_minami@idel",0.3f);
			speaktext.text = "うっ！！\nミ…ミナミちゃん…？なんでここに？";
		}
		
		if(val == 3) {
			charapic.SetActive (false);
			charapic_face.SetActive (false);
			chara_minami.animation.CrossFade("chara_minami@speak",0.3f);
			chara_runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			speaktext.text = "まあ色々あってお邪魔したっすよ\nそれよりもルナールさん\n何か悪いことしようとしてるっすね";
		}
		
		if(val == 4) {
			charapic.SetActive (true);
			charapic_face.SetActive (true);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru03";
			chara_runaru.animation.CrossFade("chara_taromaru@action01",0.3f);
			chara_minami.animation.CrossFade("chara_minami@idel",0.3f);
			speaktext.text = "あ…相変わらず勘がいいね\nでもそうだね…これは悪いこと…だよね\nごめん…これを抜いたんだ\n返しておくよ";
		}
		
		if(val == 5) {
			charapic.SetActive (false);
			charapic_face.SetActive (false);
			itempic.SetActive (true);
			BGMplay(5);
			picturesprite_item.spriteName = "Check_caset";
			speaktext.text = "　\n[FFFF00]　ゲームカセットを元にもどした";
			// Setting gameflag[1] here changes later answers from the TV, chara_minami and
			// chara_runaru. chara_runaru stops starting this conversation, and the TV shows the
			// carpet.
			js.gameflag[1] = true;
			caset.SetActive (true);
		}
		
		
		if(val == 6) {
			itempic.SetActive (false);
			charapic.SetActive (false);
			charapic_face.SetActive (false);
			chara_minami.animation.CrossFade("chara_minami@speak",0.3f);
			chara_runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			speaktext.text = "どもっす！気持ちは分かるっすよ\nこんな面白そうなこと普段\nなかなか味わえることじゃないすから";
		}
		
		if(val == 7) {
			charapic.SetActive (true);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru03";
			chara_runaru.animation.CrossFade("chara_runaru@speak",0.3f);
			chara_minami.animation.CrossFade("chara_minami@idel",0.3f);
			speaktext.text = "ふふ…そうだよね\nありがとうミナミちゃん";
		}
		
		if(val == 8) {
			charapic.SetActive (false);
			charapic_face.SetActive (false);
			// Restores flame02 as it was before the conversation and shows the carpet that the
			// corridor check hides again.
			flame03.SetActive (false);
			flame02.SetActive (true);
			chara_minami.animation.CrossFade("chara_miko@action01",0.3f);
			chara_runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			speaktext.text = "さてと次はどうするっすかね";
			js.gameflag[1] = true;
			carpet.SetActive (true);
		}
	}

	/// <summary>
	/// Swaps the AudioSource clip and restarts it from the start on every call, so repeated clicks
	/// restart clip 0. BGMno must index into BGM.
	/// </summary>
	public void BGMplay(int BGMno) { // BGM再生
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	public void Main () {

	// Resets the three counters only; no objects, controllers or flags in js are touched.
	chara_val = 0;
	change_val = 0;
	val = 0;
	}
}
