/*
 * Runs one puzzle stage: it sets the starting items and costumes, turns mouse clicks into dialog,
 * and plays the ending sequence that saves progress and returns to stage select. Update casts a
 * ray on each click, picks a branch by the hit object's name and shows a line of text. After click
 * handling it checks shared item and flag arrays on the Game_item_twin component to start scripted
 * events. The step counters val, val2 and val3 drive three multi-step dialogs (speaknext,
 * speaknext2, speaknext3), and each later call moves one step forward. CHARASTOP locks input
 * before a dialog and SpeakFalse restores it, acting on whichever of the two characters change_val
 * selects.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Click_Stage11sio : MonoBehaviour {

	
	/// <summary>
	/// Clip table for audioSource, indexed by BGMplay. Index 0 is played at the start of nearly
	/// every click branch and dialog step. Other indexes mark single events, such as 2 when the
	/// item is taken in speaknext3, 6 at stage clear, 16 in the button sequence and 8 to 15 in the
	/// ACTION routines.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;

	/// <summary>
	/// Clip table for audioSource2. Start plays or mutes that source based on
	/// StageSaveFlag.soundONOFF, and BGM2play swaps its clip.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;


	/// <summary>
	/// Shown in Start only when the sound setting is 0, and hidden when it is 1.
	/// </summary>
	public GameObject BGMBOX;


	public UILabel speaktext;
	/// <summary>
	/// Dialog panel. Click branches activate it, and SpeakFalse hides it again along with the
	/// portrait and item pictures.
	/// </summary>
	public GameObject speak;
	public GameObject flame;
	/// <summary>
	/// flame02 is the default dialog frame. The scripted dialogs hide it while their own frame
	/// shows: flame03 for the button sequence, flame04 for the rescue scene and flame05 for the
	/// box. Where the sequence's code restores flame02 (the last steps of speaknext and
	/// speaknext3), it does so.
	/// </summary>
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame04;
	public GameObject flame05;
	public GameObject flame_tuto1;


	public GameObject chara_miko;
	public GameObject chara_taromaru;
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
	/// Index of the last character spoken to, from 0 to 8. SpeakFalse reads it to return that
	/// character to its idle or sitting animation, so each character branch in Update sets it
	/// before showing text.
	/// </summary>
	public int chara_val;
	/// <summary>
	/// Step counter for speaknext. Update resets it to 0 before the first call, so that call runs
	/// step 1 and the next call runs step 2.
	/// </summary>
	public int val;
	/// <summary>
	/// Step counter for speaknext2, reset to 0 in Update before the rescue dialog starts. Value 6
	/// ends the stage.
	/// </summary>
	public int val2;
	/// <summary>
	/// Step counter for speaknext3, reset to 0 when the box is opened. Steps 1 to 7 are the box
	/// dialog.
	/// </summary>
	public int val3;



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

	public GameObject obj_next;
	public GameObject box;
	public GameObject button;
	public GameObject button2;

	public GameObject button_col;
	public GameObject sioway_col;
	public GameObject wall_col;
	public GameObject wall2_col;

	public GameObject stageclear;
	public GameObject stageclear2;


	public GameObject anotheropen;


	public GameObject simbol;
	public GameObject next01off;




	public GameObject giveup;
	public GameObject giveup_icon;
	public GameObject action_icon;


	/// <summary>
	/// Per-costume hit objects. ACTION switches entry i on for 0.1 s, where i is the index of the
	/// equipped costume flag in js.equipitem (0–5 for the chara_miko side, 6–11 for the
	/// chara_taromaru side).
	/// </summary>
	public GameObject[] action_col= new GameObject[6];


	public GameObject twitter_icon;


	public GameObject action_sio;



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
	/// Selects the controlled character: 0 for the chara_miko side and 1 for the chara_taromaru
	/// side. CHARASTOP, SpeakFalse, ACTION and several dialog texts branch on it, and CHANGE
	/// toggles it.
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
	/// Shared game state: item, equipitem and gameflag arrays. Start fetches it from aa before any
	/// array is written.
	/// </summary>
	public Game_item_twin js;

	/// <summary>
	/// Object hit by the most recent click, or null when the ray hit nothing.
	/// </summary>
	public GameObject sc;

	// Use this for initialization
	public void Start () {
		// The lookup must come first, because every item and flag write below and every check in
		// Update goes through js.
		js = (Game_item_twin)aa.GetComponent(typeof(Game_item_twin));
		// A setting of 0 means sound on and 1 means sound off. Any other value leaves audioSource2
		// and BGMBOX as they are.
		if(StageSaveFlag.soundONOFF == 0){
			
			this.BGMBOX.SetActive (true);
			audioSource2.mute = false;
			audioSource2.Play();
		}
		
		if(StageSaveFlag.soundONOFF == 1){
			audioSource2.mute = true;
			audioSource2.Stop ();
			this.BGMBOX.SetActive (false);
		}
		
		
		
		
		//最初に初期化________________________________
		CHARASTOP();
		// CHARASTOP just before this has locked the controller and hidden the icons. That makes
		// the opening message modal until SpeakFalse runs.
		BGMplay(0);
		//--ゲーム用初期化変数-------
		js.item[0] = true;	//ドアの鍵
		js.item[1] = true;	//スピンドライバー
		js.item[2] = true;	//ニッパー
		js.item[3] = true;	//シオの鍵
		js.item[5] = true;	//記号メモ
		js.item[6] = true;	//解除コードメモ
		js.item[7] = true;	//目撃記録
		js.item[8] = true;	//シオの聖紋
		js.item[9] = true;	//扉
		
		// Starting costume for each character. ACTION chooses its routine from these flags, and
		// equipitem[0] also picks the first chara_bucyo line in Update.
		js.equipitem[0] = true;	//ミコ衣装
		js.equipitem[6] = true;	//タロ衣装
		
		
		speak.SetActive (true);
		speaktext.text = "\n[FFFF00]ステージ11neo　クリア条件\n「シオを救出しよう！」";
		
	}
	

	public void Update () {
		// Both controller cameras are switched back on every frame. A click on Sel_col therefore
		// disables them only for the rest of that frame.
		UIcamera2_miko.SetActive (true);
		UIcamera2_taro.SetActive (true);	
		
		//マウスが押されたとき
		if(Input.GetMouseButtonDown(0)){
			
			//オブジェクト設定
			sc = CLICK();
			// CLICK returns null when the ray hits no collider within 100 units. Returning here
			// also skips the flag checks below for this frame, but they run again on the next one.
			if(!sc) return;
			
			//ポイントダウン処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "Sel_col"){
				UIcamera2_miko.SetActive (false);
				UIcamera2_taro.SetActive (false);	
			}
		
	
			//箱専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "obj_box"){
				// item[4] true means speaknext3 has already given out the contents. Otherwise the
				// seven-step box dialog starts, with flame05 in place of flame02.
				if(js.item[4] == true){
					
					CHARASTOP();
					BGMplay(0);
					speak.SetActive (true);
					speaktext.text = "\n　からっぽ！";
					return;
				} else {
					CHARASTOP();
					speak.SetActive (true);
					flame05.SetActive (true);
					flame02.SetActive (false);
					val3 = 0;
					// speaknext3 is a plain method, so only step 1 runs now. Each later call moves
					// to the next step.
					speaknext3();
				}
			}
			
	
			
			//ボタン専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "button"){
				// Inspection branches from here down follow one pattern: lock input, play clip 0,
				// show a fixed line, and return. The return skips the per-frame flag checks below
				// until the next frame.
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\n錆びついているのかしら\n簡単に動かなそうなボタンね";
				return;
			}
			
			//07_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "gamehouse_Game01"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\nちょっと古い型のアーケードゲームね\n電源は…入ってないみたい";
				return;
			}
			
			//08_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "gamehouse_Game02"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\nちょっと古い型のアーケードゲームね\n電源は…入ってないみたい";
				return;
			}
			
			//09_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "gamehouse_TV"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\nこれブラウン管テレビだっけ？\n電源は入っていないっぽいわね";
				return;
			}
			
			//10_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "gamehouse_Slot"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\nメダルを入れて動かすタイプの\n古いルーレットのゲームよ";
				return;
			}
			
			//11_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "plaza2_Beverages"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\nこれまた古い自動販売機ね\n電源は入ってないみたいね";
				return;
			}
			
			//12_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "plaza_Board"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\n共同掲示板みたいなものかしら\n特に何か書かれてるわけでもないわね";
				return;
			}
			
			//13_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "plaza_Stop"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "しっかりした板で封鎖されているわ\nなんだか先へは進めなさそうよ…";
				return;
			}
			
			//15_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "plaza_Busstop"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\n随分古びたバス停の標識柱ね\n「現在運行は休止しています」だって";
				return;
			}
			
			//16_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "plaza_Poster"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\n時代を感じるポスターだわ\nもう何年もそのままなんでしょうね";
				return;
			}
			
			//16_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "platform_Signboard01"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\nすっかり錆びついた駅名標ね…\n「きさらぎ」と書かれているわ";
				return;
			}
			
			//17_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "platform_Signboard02"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\n随分ボロボロの駅名標ねぇ…\n「きさらぎ駅」ってどこよそれ";
				return;
			}
			
			//18_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "Beverages"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\nへぇ…この自販機生きてるのね…\nでも全部売り切れになってるわ";
				return;
			}
			
			//19_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "woodbox"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\n年季の入った木箱があるわね\n[FFFD77]ちょっとした衝撃で壊れそうだけど？";
				return;
			}
			
			//20_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "station_Dustbox"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\n木製のゴミ箱みたいね…\n何年前から放置されてるのかしら";
				return;
			}
			
			//21_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "station_Watch"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\n仕事しなくなった時計ね\n壊れてるのか針はもう動いてないわ";
				return;
			}
			
			//22_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "station_Poster04"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\n時刻表が貼られているけど\n機能しているかは怪しいものね";
				return;
			}
			
			//27_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "Poster"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\n相変わらず派手なポスターだけど\nもうこれに用事はないわよ";
				return;
			}
			
			//27_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "office_radio"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\nラジオよね…\nノイズのようなものが聞こえるわ";
				return;
			}
			
			//27_謎の装置専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "office_bookstand"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive (true);
				speaktext.text = "\n随分ほこりをかぶった本棚ね\nでも特に用事はないわよ";
				return;
			}
			
			
	
			
			//NEO専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "chara_neo2"){
				// Only when chara_miko is controlled (change_val 0) does clicking this object
				// start the rescue dialog. When the other character is controlled it shows a fixed
				// line and does not return, so the flag checks below still run this frame.
				BGMplay(0);
				if(change_val == 0){
					CHARASTOP();
					speak.SetActive (true);
					flame04.SetActive (true);
					flame02.SetActive (false);
					val2 = 0;
					// val2 was set to 0 just above, so the coroutine's first run shows step 1.
					// Later calls carry the dialog to step 6, which clears the stage.
					StartCoroutine_Auto(speaknext2());
					return;
				} else {
					CHARASTOP();
					speak.SetActive (true);
					speaktext.text = "…立ち上がる気力もない\n…倒れてるだけの私に何ができるのか？\nもう誰かの助けを待つしか…";
				}
			}
			
			//ミコ専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "chara_miko2"){
				// chara_val is set before the change_val test. So clicking chara_miko2 while
				// controlling chara_miko leaves the screen unchanged, but the next SpeakFalse
				// still treats chara_miko as the last speaker.
				chara_val = 0;
				if(change_val == 0)return;
				BGMplay(0);
				CHARASTOP();
				charapic2.SetActive (true);
				charapic_face.SetActive (true);
				picturesprite_chara2.spriteName = "chara_miko+00";
				picturesprite_chara_face.spriteName = "chara_miko+04";
				speak.SetActive (true);
				speaktext.text = "…シオ？\nそこに倒れてるの…シオよね？\nじゃあこっちが本物の…";
				sc.animation.CrossFade ("chara_miko@speak",0.3f);
			}
			
			//タロウマル専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "chara_taro2"){
				chara_val = 1;
				BGMplay(0);
				CHARASTOP();
				charapic.SetActive (true);
				charapic_face.SetActive (true);
				picturesprite_chara.spriteName = "chara_taromaru00";
				picturesprite_chara_face.spriteName = "chara_taromaru01";
				speak.SetActive (true);
				speaktext.text = "あれ？ミコちゃん…\nシオさんは良かったの？\n僕はここで待ってるから…";
				sc.animation.CrossFade ("chara_taromaru@speak",0.3f);
			}
			
			//ラヌア専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "chara_runaru"){
				BGMplay(0);
				chara_val = 2;
				// gameflag[2] is set in the button branch at the end of Update. That branch
				// switches this character, and chara_neo below, to their after-button lines.
				if(js.gameflag[2] == true){
					CHARASTOP();
					charapic.SetActive (true);
					charapic_face.SetActive (true);
					picturesprite_chara.spriteName = "chara_runaru00";
					picturesprite_chara_face.spriteName = "chara_runaru04";
					speak.SetActive (true);
					speaktext.text = "なんだろ…？\n凄く近くで何か物音がした気がするんだ";
					sc.animation.CrossFade ("chara_runaru@speak",0.3f);
				} else {
					CHARASTOP();
					charapic.SetActive (true);
					charapic_face.SetActive (true);
					picturesprite_chara.spriteName = "chara_runaru00";
					picturesprite_chara_face.spriteName = "chara_runaru03";
					speak.SetActive (true);
					speaktext.text = "なんだかんだでミコちゃんは\n色んな人に好かれてるよね\n自覚無いかもだけど…\nいや…だからこそなのかな";
					sc.animation.CrossFade ("chara_runaru@speak",0.3f);
				}
			}
			
			//カイチョー専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "chara_kaicyo"){
				BGMplay(0);
				chara_val = 3;
				CHARASTOP();
				charapic2.SetActive (true);
				picturesprite_chara2.spriteName = "chara_kaicyo00";
				speak.SetActive (true);
				speaktext.text = "誰かがおかしな行動をとらないように\nここで全員集まっているのです\n早い所解決してもらいたいものですね";
				sc.animation.CrossFade ("chara_runaru@sit2",0.3f);
			}
			
			//ホマレ専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "chara_homare"){
				BGMplay(0);
				chara_val = 4;
				CHARASTOP();
				charapic.SetActive (true);
				picturesprite_chara.spriteName = "chara_homare00";
				speak.SetActive (true);
				speaktext.text = "ミコ君か…\nそっちでも色々あった様子だな\nタロウマル君に聞いたかもしれんが\nこちらでも色々あってな";
				sc.animation.CrossFade ("chara_homare@speak",0.3f);
			}
			
			//ブチョー専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "chara_bucyo"){
				BGMplay(0);
				chara_val = 5;
				// These checks are not exclusive. If several costume flags are true, each later
				// block overwrites the text and animation, so the highest-index equipped costume
				// from 0 to 4 decides the final line.
				if(js.equipitem[0] == true){
					CHARASTOP();
					charapic.SetActive (true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					speak.SetActive (true);
					speaktext.text = "ここまで来ると衣装ごとの\n会話の変化も必要なさそうやけど\n一応俺は服の説明を続けとくでー";
					sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}
				if(js.equipitem[1] == true){
					CHARASTOP();
					charapic.SetActive (true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					speak.SetActive (true);
					speaktext.text = "「チャイナ服」やな\nキックで一部のモノは破壊できそうや\n外見的特徴はおだんごと真っ赤な色やろか";
					sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}
				if(js.equipitem[2] == true){
					CHARASTOP();
					charapic.SetActive (true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					speak.SetActive (true);
					speaktext.text = "「着ぐるみ」やな\n身も心も猫で猫の気持ちが分かるとか？\nしかしそれにしても真っ白やなぁ～";
					sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}
				if(js.equipitem[3] == true){
					CHARASTOP();
					charapic.SetActive (true);
					charapic_face.SetActive (true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					picturesprite_chara_face.spriteName = "chara_bucyo01";
					speak.SetActive (true);
					speaktext.text = "「ミリタリー服」やな\n迷彩カモフラージュ率があがりそうやな\nモデルガンもついとるんか空砲くらいは\n撃てそうやなぁ…やかましそうやけど";
					sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}
				if(js.equipitem[4] == true){
					CHARASTOP();
					charapic.SetActive (true);
					charapic_face.SetActive (true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					picturesprite_chara_face.spriteName = "chara_bucyo01";
					speak.SetActive (true);
					speaktext.text = "お！「修道服」やな\n黒やなくて青なんやなー\n聖なる衣装って感じやな！\n日本でいう巫女さんってとこやろ！";
					sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}
				
				
				
				
				
			}
			
			
			//ネオ専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "chara_neo"){
				BGMplay(0);
				chara_val = 7;
				if(js.gameflag[2] == true){
					CHARASTOP();
					charapic2.SetActive (true);
					charapic_face.SetActive (true);
					picturesprite_chara2.spriteName = "chara_neo00";
					picturesprite_chara_face.spriteName = "chara_neo05";
					speak.SetActive (true);
					speaktext.text = "どうやら上手く起動したようですね\n…であれば後は彼女の元へ行くだけです\nどこかに変化が生じているはずです";
					sc.animation.CrossFade ("chara_neo@speak",0.3f);
				} else {
					CHARASTOP();
					charapic2.SetActive (true);
					charapic_face.SetActive (true);
					picturesprite_chara2.spriteName = "chara_neo00";
					picturesprite_chara_face.spriteName = "chara_neo05";
					speak.SetActive (true);
					speaktext.text = "たしか彼女のもとへ行くためには…\n[FFFD77]外側と内側……神…の…を…同時に…\n[ffffff]すみません曖昧で…私がどこかで発言した\nはずの情報だったのに思い出せません";
					sc.animation.CrossFade ("chara_neo@speak",0.3f);
				}
			}
			
			//ミワ専用処理＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿
			if(sc.name == "chara_miwa"){
				BGMplay(0);
				chara_val = 8;
				CHARASTOP();
				charapic.SetActive (true);
				charapic_face.SetActive (true);
				picturesprite_chara.spriteName = "chara_miwa00";
				picturesprite_chara_face.spriteName = "chara_miwa01";
				speak.SetActive (true);
				speaktext.text = "それにしてもこの廃村…\nなにやら色々なモノがいそうですね\n偽者も気になりますがそもそも\nこの謎を出してるのは一体…";
				sc.animation.CrossFade ("chara_taromaru@sit5",0.3f);
			}
			
			
			
		}
		
		
		
		
		//スマートフォン起動時
		if(js.equipitem[7] == true && js.gameflag[1] == true){
			// Requires both equipitem[7] and gameflag[1]. The button is disabled and animated, and
			// then the speaknext sequence starts.
			button_col.SetActive (false);
			button.animation.CrossFade("button@push");
			button2.animation.CrossFade("button@push");
			// Setting gameflag[2] switches the after-button dialogs. Clearing gameflag[1] makes
			// this branch fire only once.
			js.gameflag[2] = true;
			js.gameflag[1] = false;
			val=0;
			StartCoroutine_Auto(speaknext ());
		//ボタンとハコ一緒
		} else if(js.gameflag[3] == true && js.gameflag[4] == true){
			box.SetActive (true);
			js.gameflag[3] = false;
			js.gameflag[4] = false;
			
			wall_col.SetActive (false);
			wall2_col.SetActive (false);
		//記号メモ
		} else if(js.equipitem[5] == true){
			next01off.SetActive (false);
			simbol.animation.CrossFade("simbol_close");
		} else {
			next01off.SetActive (true);
			simbol.animation.CrossFade("simbol");
		}
		
	}
	
	
	
	
	//ボタンOnNext
	public IEnumerator speaknext(){
		
		// val is 0 on entry from Update, so this call runs step 1. The next call gets 2, and any
		// further call reaches neither branch.
		val ++;
		print(val+1);
		if(val == 1){
			CHARASTOP();
			BGMplay(16);
			// The action and item icons are hidden during the fade. Step 2 turns them back on.
			iconset.SetActive (false);
			iconitem.SetActive (false);
			// The fade plays forward, then after 0.5 s plays in reverse, and fadein2 is hidden
			// after another 0.5 s. The dialog appears about 1 s after the call.
			ef3 = (TweenAlpha)fadein2.GetComponent(typeof(TweenAlpha));
			ef3.Play(true);
			fadein2.SetActive (true);
			yield return new WaitForSeconds(0.5f);
			ef3.Play(false);
			yield return new WaitForSeconds(0.5f);
			fadein2.SetActive (false);
			CHARASTOP();
			speak.SetActive (true);
			flame03.SetActive (true);
			flame02.SetActive (false);
			// Moves obj_next to the fixed position over 3 seconds while the dialog shows. The
			// sioway_col collider is removed alongside it.
			iTween.MoveTo(obj_next, new Vector3(57.44f, 0f, 2.77f), 3f);
			sioway_col.SetActive (false);
			speaktext.text = "\n二人分の聖なる力でボタンが作動した";
		}
		
		if(val == 2){
			BGMplay(0);
			// The line depends on which character is controlled. Both branches restore flame02 and
			// the icons.
			if(change_val == 0){
				chara_miko.animation.CrossFade("chara_miko@think");
				speaktext.text = "ボタンが動いてくれたみたいだけど\nうーん…なにか物音がしたわね…\nここから比較的近くだと思うけど\nいったいどこから…？";
				flame03.SetActive (false);
				flame02.SetActive (true);
				iconset.SetActive (true);
				iconitem.SetActive (true);
			} else {
				speaktext.text = "腹の下のボタンが動いた…？\n割と近くで物音がした気が…\nそれとミコの声…？いや幻聴か…\n…ダメだ…私は動けねぇ…";
				flame03.SetActive (false);
				flame02.SetActive (true);
				iconset.SetActive (true);
				iconitem.SetActive (true);
			}
		}
		
	}
	
	
	/// <summary>
	/// Rescue dialog driven by val2. Each call plays clip 0 and shows one step. Steps 2 and 4 show
	/// the chara_neo portrait, steps 3 and 5 hide it, and step 6 ends the stage.
	/// </summary>
	public IEnumerator speaknext2(){
		
		val2 ++;
		print (val2+1);
		
		BGMplay(0);
		if(val2 == 1){
			chara_miko.animation.CrossFade("chara_taromaru@action01");
			speaktext.text = "シオ！！";
		}
		if(val2 == 2){
			charapic2.SetActive (true);
			charapic_face.SetActive (true);
			picturesprite_chara2.spriteName = "chara_neo00";
			picturesprite_chara_face.spriteName = "chara_neo06";
			speaktext.text = "う…ミ…ミコ？\nへへ…これもまたさっきの幻覚か…\nま…どうあれ最後にお前に会えたなら";
		}
		if(val2 == 3){
			charapic2.SetActive (false);
			charapic_face.SetActive (false);
			chara_miko.animation.CrossFade("chara_miko@action01");
			speaktext.text = "なに言ってんのよ！！\n今すぐ外に出してあげるわ…\nしっかりしなさいよ！";
		}
		if(val2 == 4){
			charapic2.SetActive (true);
			charapic_face.SetActive (true);
			picturesprite_chara2.spriteName = "chara_neo00";
			picturesprite_chara_face.spriteName = "chara_neo07";
			speaktext.text = "ほ…本当にミコなのか…？\nそれに私は助かるのか…？\nまるで奇跡みたいだ…う…うう…";
		}
		if(val2 == 5){
			charapic2.SetActive (false);
			charapic_face.SetActive (false);
			chara_miko.animation.CrossFade("chara_miko@action01");
			speaktext.text = "助けてみせるわよ…\nアンタも…皆も…\nさあ！最後の戦いよ！";
		}
		if(val2 == 6){
			// Final step: the dialog and portraits are hidden and the fadein tween plays forward.
			speak.SetActive (false);
			charapic.SetActive (false);
			charapic_face.SetActive (false);
			
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive (true);
			// Timing: 0.6 s after the fade starts, the clear banner and clip 6 appear. The scene
			// loads 1.4 s later, about 2 s in total.
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive (true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			
			// The progress flag is written before the scene load. It is a static field, so it
			// survives into stageselect.
			StageSaveFlag.stage12sio = 1;
			Application.LoadLevel("stageselect");
			
			
		}
		
		
		
		
	}
	
	/// <summary>
	/// Box dialog driven by val3. It has no waits, so each call shows its step at once.
	/// </summary>
	public void speaknext3(){
		
		val3 ++;
		print (val3+1);
		
		BGMplay(0);
		if(val3 == 1){
			mainchara.animation.CrossFade("chara_miko@speak");
			speaktext.text = "これね！";
		}
		if(val3 == 2){
			// Step 2 gives the item: its icon shows, clip 2 plays, and item[4] is set so later box
			// clicks report the box as empty.
			itempic.SetActive (true);
			picturesprite_item.spriteName = "Get_icon05";
			BGMplay(2);
			speaktext.text = "　\n[FFFF00]　　探偵衣装を手に入れた！\n[FFFFFF]　さあ！推理の時間の始まりだ！";
			js.item[4] = true;
			box.animation.CrossFade("box@open");
		}
		if(val3 == 3){
			itempic.SetActive (false);
			mainchara.animation.CrossFade("chara_miko@think");
			speaktext.text = "んん？\nまだなんか箱の中に紙切れが入ってる？\nなんなのかしら…";
		}
		if(val3 == 4){
			// Steps 4 and 5 keep the memo picture visible across two pages of text. Step 6 hides
			// it.
			itempic.SetActive (true);
			picturesprite_item.spriteName = "Get_memo";
			speaktext.text = "[FFFD77]「これが最後の衣装にして力です\n　ここへ来た貴女に偽者の大ヒントです\n　悪しき偽者を暴き出してください」";
		}
		if(val3 == 5){
			speaktext.text = "[FFFD77]ヒント１→その偽者にコスプレ能力は無い\nヒント２→その偽者に協力者はいない\nヒント３→その偽者は記憶は真似できない\n　　　　　　　　　以上";
		}
		if(val3 == 6){
			itempic.SetActive (false);
			mainchara.animation.CrossFade("chara_miko@down01");
			speaktext.text = "シオのピンチを知らせてくれた\nアイツとは別にまだ私たちの中に\n偽者がいるってことよね…\nそれも害を加えるようなヤツが…";
		}
		if(val3 == 7){
			mainchara.animation.CrossFade("chara_miko@action01");
			speaktext.text = "とにかく奥にいるシオを助けて\n皆に集合をかけるわ…！\n今までの皆の会話や様子を見てれば\n答えを出せるような気がするわ…";
			// The last step swaps flame05 back to flame02. SpeakFalse, rather than this method,
			// restores input.
			flame05.SetActive (false);
			flame02.SetActive (true);
		}
	}
	
	
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Casts a ray from the main camera through the mouse position. It returns the GameObject of
	/// the first collider hit, or null if nothing is hit within 100 units.
	/// </summary>
	public GameObject CLICK(){
		//レイの設定
		Ray ray = new Ray() ;
		RaycastHit hit = new RaycastHit() ;
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		if(!Physics.Raycast(ray , out hit , 100)) return null;
		
		return hit.collider.gameObject;
	}
	
	
	//キャラ全停止
	public void CHARASTOP(){
		// Locks input for a dialog or action. It hides the four overlay icons, then stops the
		// controlled character's controller.
		giveup_icon.SetActive (false);
		action_icon.SetActive (false);
		twitter_icon.SetActive (false);
		change_icon.SetActive(false);
		
		// Only the controller picked by change_val is disabled. Its flg is cleared and its insObj
		// and insObj2 are destroyed, the clickstop overlay is shown, item select is hidden and the
		// character goes idle.
		if(change_val == 0){
			((puniCon)UIcamera2_miko.GetComponent(typeof(puniCon))).enabled = false;
			((puniCon)UIcamera2_miko.GetComponent(typeof(puniCon))).flg = false;
			Destroy(((puniCon)UIcamera2_miko.GetComponent(typeof(puniCon))).insObj);
			Destroy(((puniCon)UIcamera2_miko.GetComponent(typeof(puniCon))).insObj2);
			clickstop_miko.SetActive (true);
			itemselect_miko.SetActive (false);
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		} else {
			((puniCon_taro)UIcamera2_taro.GetComponent(typeof(puniCon_taro))).enabled = false;
			((puniCon_taro)UIcamera2_taro.GetComponent(typeof(puniCon_taro))).flg = false;
			Destroy(((puniCon_taro)UIcamera2_taro.GetComponent(typeof(puniCon_taro))).insObj);
			Destroy(((puniCon_taro)UIcamera2_taro.GetComponent(typeof(puniCon_taro))).insObj2);
			clickstop_taro.SetActive (true);
			itemselect_taro.SetActive (false);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		}
	}
	
	//会話クリア
	public void SpeakFalse(){
		// Counterpart of CHARASTOP. It clears the text, hides the portrait, item and memo pictures
		// and the panel, and shows the icons again.
		speaktext.text = string.Empty;
		charapic.SetActive (false);
		charapic2.SetActive (false);
		charapic_face.SetActive (false);
		itempic.SetActive (false);
		itempic_mini.SetActive (false);
		memopic.SetActive (false);
		speak.SetActive (false);
		giveup_icon.SetActive (true);
		action_icon.SetActive (true);
		twitter_icon.SetActive (true);
		change_icon.SetActive (true);
		iconitem.SetActive (true);
		// Re-enables only the controller selected by change_val and removes its clickstop overlay.
		if(change_val == 0){
			clickstop_miko.SetActive (false);
			((puniCon)UIcamera2_miko.GetComponent(typeof(puniCon))).enabled = true;
			itemselect_miko.SetActive (true);
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		} else {
			clickstop_taro.SetActive (false);
			((puniCon_taro)UIcamera2_taro.GetComponent(typeof(puniCon_taro))).enabled = true;
			itemselect_taro.SetActive (true);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		}
		// Returns the last character spoken to, chosen by chara_val, to its resting animation.
		// Value 6 resets all four cat objects.
		if(chara_val == 0) chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		if(chara_val == 1) chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		if(chara_val == 2) chara_runaru.animation.CrossFade("chara_runaru@idel",0.3f);
		if(chara_val == 3) chara_kaicyo.animation.CrossFade("chara_runaru@sit",0.3f);
		if(chara_val == 4) chara_homare.animation.CrossFade("chara_homare@idel",0.3f);
		if(chara_val == 5) chara_bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		if(chara_val == 6) {
			chara_cat.animation.CrossFade("chara_cat@idel",0.3f);
			chara_cat1.animation.CrossFade("chara_cat@idel",0.3f);
			chara_cat2.animation.CrossFade("chara_cat@idel",0.3f);
			chara_cat3.animation.CrossFade("chara_cat@idel",0.3f);
		}
		if(chara_val == 7) chara_neo.animation.CrossFade("chara_neo@idel",0.3f);
		if(chara_val == 8) chara_miwa.animation.CrossFade("chara_taromaru@sit",0.3f);
	}
	/// <summary>
	/// Shows the give-up confirmation and locks input behind it.
	/// </summary>
	public void GiveupSel(){
		BGMplay(0);
		giveup.SetActive (true);
		CHARASTOP();
	}
	/// <summary>
	/// Confirming leaves for stageselect without writing any progress flag.
	/// </summary>
	public void GiveupOK(){
		BGMplay(0);
		Application.LoadLevel ("stageselect");
	}
	/// <summary>
	/// Cancelling plays clip 7, hides the confirmation and restores input through SpeakFalse.
	/// </summary>
	public void GiveupNG(){
		BGMplay(7);
		giveup.SetActive (false);
		SpeakFalse();
	}
	
	public void TWT(){		
		Application.OpenURL("http://twitter.com/share?url=http://maker.example/regebu_app.htm&text=" + WWW.EscapeURL("現在１１面neo攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"));
	}
	
	
	/// <summary>
	/// Swaps control between the two characters by toggling change_val.
	/// </summary>
	public void CHANGE(){
		
		if(change_val == 1){
			itemselect_taro.SetActive (false);
			itemselect_miko.SetActive (true);
			// Only the newly controlled character's rigidbody is non-kinematic, so physics moves
			// that one and holds the other in place.
			chara_taromaru.rigidbody.isKinematic = true;
			chara_miko.rigidbody.isKinematic = false;
			((puniCon_taro)UIcamera_taro.GetComponent(typeof(puniCon_taro))).flg = false;
			Destroy(((puniCon_taro)UIcamera_taro.GetComponent(typeof(puniCon_taro))).insObj);
			Destroy(((puniCon_taro)UIcamera_taro.GetComponent(typeof(puniCon_taro))).insObj2);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
			taro_set.SetActive (false);
			miko_set.SetActive (true);
			// action_sio is shown only while chara_miko is controlled.
			action_sio.SetActive (true);
			change_val = 0;
		} else {
			itemselect_taro.SetActive (true);
			itemselect_miko.SetActive (false);
			chara_taromaru.rigidbody.isKinematic = false;
			chara_miko.rigidbody.isKinematic = true;
			((puniCon)UIcamera_miko.GetComponent(typeof(puniCon))).flg = false;
			Destroy(((puniCon)UIcamera_miko.GetComponent(typeof(puniCon))).insObj);
			Destroy(((puniCon)UIcamera_miko.GetComponent(typeof(puniCon))).insObj2);
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
			miko_set.SetActive (false);
			taro_set.SetActive (true);
			action_sio.SetActive (false);
			change_val = 1;
		}
		
		
	}
	
	
	/// <summary>
	/// Plays clip 5 and shows anotheropen for 3 seconds before hiding it.
	/// </summary>
	public IEnumerator ANOTHER(){
		BGMplay(5);
		anotheropen.SetActive (true);
		yield return new WaitForSeconds(3);
		anotheropen.SetActive (false);
	}
	
	
	/// <summary>
	/// Runs the ability of each equipped costume for the controlled character, in flag order. If
	/// several flags are true, the sequences play one after another.
	/// </summary>
	public IEnumerator ACTION(){
		
		//ミコ
		if(change_val == 0){
			//聖なる変身
			if(js.equipitem[0] == true){
				// Each routine locks input, starts the pose animation, then after a short delay
				// switches its action_col entry on for 0.1 s and wakes its rigidbody. It returns
				// to idle and ends with SpeakFalse. For example, this first routine takes 0.1 +
				// 0.5 + 0.1 + 0.3 + 0.3 = 1.3 s.
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@action01",0.3f);
				yield return new WaitForSeconds(0.5f);
				action_col[0].SetActive (true);
				action_col[0].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[0].SetActive (false);
				yield return new WaitForSeconds(0.3f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			//カンフー
			if(js.equipitem[1] == true){
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@china",0.3f);
				yield return new WaitForSeconds(0.5f);
				BGMplay(9);
				action_col[1].SetActive (true);
				action_col[1].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[1].SetActive (false);
				yield return new WaitForSeconds(0.3f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			//猫能力
			if(js.equipitem[2] == true){
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@cat",0.3f);
				yield return new WaitForSeconds(0.1f);
				BGMplay(8);
				yield return new WaitForSeconds(0.3f);
				action_col[2].SetActive (true);
				action_col[2].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[2].SetActive (false);
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			//軍人能力
			if(js.equipitem[3] == true){
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@gun",0.3f);
				yield return new WaitForSeconds(0.3f);
				BGMplay(10);
				yield return new WaitForSeconds(0.1f);
				action_col[3].SetActive (true);
				action_col[3].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[3].SetActive (false);
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			//シスター能力
			if(js.equipitem[4] == true){
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@god",0.3f);
				yield return new WaitForSeconds(0.2f);
				BGMplay(11);
				yield return new WaitForSeconds(0.2f);
				action_col[4].SetActive (true);
				action_col[4].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[4].SetActive (false);
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			//ブン殴り
			if(js.equipitem[5] == true){
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@kime",0.3f);
				yield return new WaitForSeconds(0.1f);
				yield return new WaitForSeconds(0.3f);
				action_col[5].SetActive (true);
				action_col[5].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[5].SetActive (false);
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
		
		//タロウマル
		} else {
			//ナルシス能力
			if(js.equipitem[6] == true){
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_miko@think",0.3f);
				yield return new WaitForSeconds(0.5f);
				action_col[6].SetActive (true);
				action_col[6].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[6].SetActive (false);
				yield return new WaitForSeconds(0.3f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			//医者能力
			if(js.equipitem[7] == true){
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_taro@docter",0.3f);
				yield return new WaitForSeconds(0.5f);
				BGMplay(1);
				action_col[7].SetActive (true);
				action_col[7].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[7].SetActive (false);
				yield return new WaitForSeconds(0.3f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			//会計士能力
			if(js.equipitem[8] == true){
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_taro@money",0.3f);
				yield return new WaitForSeconds(0.4f);
				BGMplay(12);
				action_col[8].SetActive (true);
				action_col[8].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[8].SetActive (false);
				yield return new WaitForSeconds(0.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			//給仕能力
			if(js.equipitem[9] == true){
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_taro@waiter",0.3f);
				yield return new WaitForSeconds(0.1f);
				BGMplay(13);
				yield return new WaitForSeconds(0.3f);
				action_col[9].SetActive (true);
				action_col[9].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[9].SetActive (false);
				yield return new WaitForSeconds(0.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			//警備員能力
			if(js.equipitem[10] == true){
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_taro@guard",0.3f);
				BGMplay(14);
				yield return new WaitForSeconds(0.4f);
				action_col[10].SetActive (true);
				action_col[10].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[10].SetActive (false);
				yield return new WaitForSeconds(0.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			//忍者能力
			if(js.equipitem[11] == true){
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_taro@jump",0.3f);
				yield return new WaitForSeconds(0.4f);
				BGMplay(15);
				action_col[11].SetActive (true);
				action_col[11].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[11].SetActive (false);
				yield return new WaitForSeconds(0.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
		}
	}
	
	
	//BGM再生
	public void BGMplay(int BGMno){
		// Swaps the clip on the single audioSource and restarts it. Each call cuts off whatever
		// clip was playing.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	/// <summary>
	/// Same pattern on audioSource2, using the BGM2 table.
	/// </summary>
	public void BGM2play(int BGMno){
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	/// <summary>
	/// Resets the dialog step counters, the last-speaker index and change_val to 0, which selects
	/// the chara_miko side.
	/// </summary>
	public void Main(){
		chara_val = 0;
		val = 0;
		val2 = 0;
		val3 = 0;
		
		change_val = 0;
	}
}
