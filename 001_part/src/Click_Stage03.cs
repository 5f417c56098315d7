/*
 * Drives stage 03 of a point-and-click scene. Each left click casts a ray, and the name of the hit
 * object picks what happens: a line of dialogue, a sound cue, a portrait or item picture, or a
 * step in the poster puzzle that opens the doors. Shared progress lives in the Game_item_miko
 * arrays item, gameflag and equipitem, which Start reaches through js. CHARASTOP freezes input and
 * the HUD at the start of every interaction, and SpeakFalse undoes it when the dialogue closes.
 * Touching the player object with the trigger then clears the stage and loads the stage select
 * scene.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Nearly every field is a scene reference assigned in the inspector, and the methods call into
/// them without null checks.
/// </summary>
[System.Serializable]
public class Click_Stage03 : MonoBehaviour {
	// BGM1
	[SerializeField] public AudioClip[] BGM = new AudioClip[6];
	/// <summary>
	/// BGMplay sets this source's clip and restarts it, so a new cue cuts off whatever it was
	/// playing.
	/// </summary>
	[SerializeField] public AudioSource audioSource;
	// BGM2
	[SerializeField] public AudioClip[] BGM2 = new AudioClip[3];
	/// <summary>
	/// Start either plays or mutes this second source, depending on StageSaveFlag.soundONOFF.
	/// </summary>
	[SerializeField] public AudioSource audioSource2;
	// BGMのオンオフ
	[SerializeField] public GameObject BGMBOX;
	// UILabel
	[SerializeField] public UILabel speaktext;
	// 会話
	[SerializeField] public GameObject speak;
	
	// 立ちオーラ
	[SerializeField] public GameObject flame;
	[SerializeField] public GameObject flame02;
	[SerializeField] public GameObject flame03;
	// クリック用Camera
	[SerializeField] public GameObject UIcamera;
	/// <summary>
	/// Carries the puniCon component that CHARASTOP disables and SpeakFalse re-enables; Update also
	/// sets this object active again every frame.
	/// </summary>
	[SerializeField] public GameObject UIcamera2;
	// キャラ
	[SerializeField] public GameObject chara_taromaru;
	[SerializeField] public GameObject chara_runaru;
	// キャラ表示のオンオフ
	[SerializeField] public int chara_val;
	
	// 画像ページ表示のオンオフ
	[SerializeField] public int val;
	
	// UISprite
	[SerializeField] public UISprite picturesprite_memo;
	[SerializeField] public UISprite picturesprite_item;
	[SerializeField] public UISprite picturesprite_item_mini;
	[SerializeField] public UISprite picturesprite_chara;
	[SerializeField] public UISprite picturesprite_chara_face;
	
	// 画像
	[SerializeField] public GameObject memopic;
	[SerializeField] public GameObject itempic;
	[SerializeField] public GameObject itempic_mini;
	[SerializeField] public GameObject itempic_get;
	[SerializeField] public GameObject charapic;
	[SerializeField] public GameObject charapic_face;
	
	// クリック感知を完全にストップ
	[SerializeField] public GameObject clickstop;
	// メインキャラ
	[SerializeField] public GameObject mainchara;
	// itemselectを管理
	[SerializeField] public GameObject itemselect;
	// 電車のドア
	[SerializeField] public GameObject door;
	[SerializeField] public GameObject door2;
	
	// stageclear管理
	[SerializeField] public GameObject stageclear;
	
	// 新機能解放の管理
	[SerializeField] public GameObject anotheropen;
	
	// 中断選択画面
	[SerializeField] public GameObject giveup;
	// 中断選択画面アイコン
	[SerializeField] public GameObject giveup_icon;
	// 必殺技発動アイコン
	[SerializeField] public GameObject action_icon;
	// 付与アイテムの必殺技攻撃判定
	[SerializeField] public GameObject[] action_col = new GameObject[6];
	// Twitterで共有
	[SerializeField] public GameObject twitter_icon;
	// fade管理
	// fadein
	[SerializeField] public GameObject fadein;
	[SerializeField] public TweenAlpha ef2;
	// アイテム所持データ取得用
	[SerializeField] public GameObject aa;
	/// <summary>
	/// Assigned in Start from the component on aa, so any use of js before Start has run would hit
	/// a null reference.
	/// </summary>
	[SerializeField] public Game_item_miko js;
	
	/// <summary>
	/// Holds the object hit by the latest click, or null when the ray hit nothing.
	/// </summary>
	[SerializeField] public GameObject sc;
	
	
		
	// Use this for initialization
	public void Start () {
		
		//　アイテムの所有管理用のJsをゲット
		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
		
		// BGMのon off 状態管理
		if(StageSaveFlag.soundONOFF == 0){
			// A soundONOFF value of 0 turns the second source on and shows the BGMBOX toggle.
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
		}
		// A value of 1 mutes and stops the source; any value other than 0 or 1 leaves the source
		// and BGMBOX exactly as the scene set them.
		if(StageSaveFlag.soundONOFF == 1){
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
		}
		
		// キャラの動きを止める
		CHARASTOP();
		
		// BGM
		BGMplay(0);
		
		// Marks item slot 0 as owned each time the stage starts.
		js.item[0] = true;
		
		// 開始時の会話
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]ステージ03　クリア条件\n「なんとかして扉を開けよう」";
		
	}
	
	// Update is called once per frame
	public void Update () {	
		
		// クリック用Camera
		UIcamera2.SetActive(true);
		
		// クリックしたら
		if(Input.GetMouseButtonDown(0)){
			
			// CLICK casts from the mouse position, so only objects with colliders in front of
			// Camera.main can be picked.
			sc = CLICK();
			
			// Unity's overloaded bool conversion treats a missing object as false, so a click on
			// empty space does nothing.
			if (!sc) return;
			
			// Switching UIcamera2 off here lasts only until the next frame, because the first line
			// of Update turns it back on.
			if(sc.name == "Sel_col"){
				// クリック用Camera削除
				UIcamera2.SetActive(false);
			}
				
			// 看板１
			if(sc.name == "platform_Signboard01"){
				// キャラの動きを止める
				CHARASTOP();
				// BGM
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\nすっかり錆びついた駅名標ね…\n「きさらぎ」と書かれているわ";
			}
			
			// 看板２
			if(sc.name == "platform_Signboard02"){
				// キャラの動きを止める
				CHARASTOP();
				// BGM
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n随分ボロボロの駅名標ねぇ…\n「きさらぎ駅」ってどこよそれ";
			}
			
			// 看板３
			if(sc.name == "woodbox"){
				// キャラの動きを止める
				CHARASTOP();
				// BGM
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n年季の入った木箱があるわね\n[FFFD77]ちょっとした衝撃で壊れそうだけど？";
			}
			
			// 看板４
			if(sc.name == "platform_Train"){
				// キャラの動きを止める
				CHARASTOP();
				// BGM
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n私が乗ってきた無人になった電車よ\n…今は特に用事はないわよ";
			}
			
			// 看板５
			if(sc.name == "platform_Window"){
				// キャラの動きを止める
				CHARASTOP();
				// BGM
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n固く閉じられてるし\n老朽化のせいか開きそうにないわ";
			}
			
			// 看板６
			if(sc.name == "platform_Door01"){
				// キャラの動きを止める
				CHARASTOP();
				// BGM
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n扉はがっちりしまっているわ\n意外と丈夫そうな作りをしてるわね";
			}
			
			// アイテム１
			if(sc.name == "obj_shine"){
				// キャラの動きを止める
				CHARASTOP();
				// 画像表示
				itempic_mini.SetActive(true);
				// The card picture is shown in the mini item slot, and gameflag[5] is set just
				// below; that flag later changes what chara_runaru says while equipitem[1] is
				// equipped.
				picturesprite_item_mini.spriteName = "Get_card01";
				// 会話
				speak.SetActive(true);
				// BGM
				BGMplay(0);
				// アイテム取得
				js.gameflag[5] = true;
				speaktext.text = "　\n[FFFF00]　４色の絵札が重なったシンボルの\n　古いカードが飛び出している\n";
				itempic_get.SetActive(true);
			}
			
			// 看板７
			if(sc.name == "station_Dustbox"){
				// キャラの動きを止める
				CHARASTOP();
				// BGM
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n[FFFD77]木製のゴミ箱[FFFFFF]みたいね…\n何年前から放置されてるのかしら";
			}
			
			// 看板８
			if(sc.name == "station_Book01"){
				// キャラの動きを止める
				CHARASTOP();
				// BGM
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n本が置いてあるけど\n文字がかすれてよく読めないわね";
			}
			
			// 看板９
			if(sc.name == "station_Book02"){
				// キャラの動きを止める
				CHARASTOP();
				// BGM
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n本が置いてあるけど\n文字がかすれてよく読めないわよ";
			}
			
			// 看板１０
			if(sc.name == "station_Watch"){
				// キャラの動きを止める
				CHARASTOP();
				// BGM
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n仕事しなくなった時計ね\n壊れてるのか針はもう動いてないわ";
			}
			
			// 看板１１
			if(sc.name == "platform_Poster"){
				// This is step 3 of the poster sequence. It advances only when gameflag[1] is set,
				// moving the chain from gameflag[1] to gameflag[2] and playing cue 1 instead of
				// cue 0.
				if (js.gameflag[1]) {
					// キャラの動きを止める
					CHARASTOP();
					// BGM
					BGMplay(1);
					speak.SetActive(true);
					speaktext.text = "\n[FFFD77]新緑のハーモニーと書かれているわ\n[FFFFFF]演奏会か何かかしら…日付は随分古いわね";
					js.gameflag[2] = true;
					js.gameflag[1] = false;
				} else {
					// キャラの動きを止める
					CHARASTOP();
					// BGM
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "\n[FFFD77]新緑のハーモニーと書かれているわ\n[FFFFFF]演奏会か何かかしら…日付は随分古いわね";
					
					// Clicking this poster out of order clears all three chain flags, so the
					// sequence must be restarted from station_Poster02.
					js.gameflag[0] = false;
					js.gameflag[1] = false;
					js.gameflag[2] = false;
				}
			}
			
			// 看板１２
			if(sc.name == "station_Poster01"){
					// This is step 2. It advances only when gameflag[0] is set, moving the chain
					// from gameflag[0] to gameflag[1]; otherwise it clears the chain.
					if (js.gameflag[0]) {
						// キャラの動きを止める
						CHARASTOP();
						// BGM
						BGMplay(1);
						speak.SetActive(true);
						speaktext.text = "\n[FFFD77]青空の写真のポスターよ\n[FFFFFF]旅行の販促ポスターとかじゃないかしら";
						js.gameflag[1] = true;
						js.gameflag[0] = false;
					} else {
						// キャラの動きを止める
						CHARASTOP();
						// BGM
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "\n[FFFD77]青空の写真のポスターよ\n[FFFFFF]旅行の販促ポスターとかじゃないかしら";
						
						js.gameflag[0] = false;
						js.gameflag[1] = false;
						js.gameflag[2] = false;
					}
			}
			
			// 看板１３
			if(sc.name == "station_Poster02"){
				// キャラの動きを止める
				CHARASTOP();
				// BGM
				BGMplay(1);
				speak.SetActive(true);
				speaktext.text = "\n[FFFD77]朱い一日っていう映画のポスターみたい\n[FFFFFF]随分古いし聞いたこともないわよ";
					
				// This is step 1, and it always restarts the chain: gameflag[0] is set and the
				// later flags are cleared. Full trace: station_Poster02, then station_Poster01,
				// then platform_Poster, then station_Poster03 opens the doors.
				js.gameflag[0] = true;
				js.gameflag[1] = false;
				js.gameflag[2] = false;
			}
			
			// 看板１４（この看板だけ別処理）
			if(sc.name == "station_Poster03"){
				// Once gameflag[3] is set (the doors are open), this poster only shows its text
				// and clears the chain, so DOOR cannot run a second time.
				if(js.gameflag[3])
                {
					// キャラの動きを止める
					CHARASTOP();
					// BGM
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "\n野良猫出没注意！\n[FFFD77]警告色の黄色もかなり色あせているわねー";
					
					js.gameflag[2] = false;
					js.gameflag[1] = false;
					js.gameflag[0] = false;
				} else {
					// This is step 4. With gameflag[2] set, DOOR runs instead of the normal text;
					// DOOR does not clear gameflag[2], but gameflag[3] now takes the first branch.
					if (js.gameflag[2]) {
						DOOR();
					} else {
						// キャラの動きを止める
						CHARASTOP();
						// BGM
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "\n野良猫出没注意！\n[FFFD77]警告色の黄色もかなり色あせているわねー";
					
						js.gameflag[2] = false;
						js.gameflag[1] = false;
						js.gameflag[0] = false;
					}
				}
			}
			
			// 看板１５
			if(sc.name == "station_Poster04"){
				// キャラの動きを止める
				CHARASTOP();
				// BGM
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n時刻表が貼られているけど\n機能しているかは怪しいものね";
			}
			
			
			// たろまる
			if(sc.name == "chara_taromaru"){
				// BGM
				BGMplay(0);
				// Remembers which character was clicked so SpeakFalse can return that character to
				// its idle animation; the value stays until another character is clicked or Main
				// resets it.
				chara_val = 1;
				
				// ゲート開放フラグ成立時
				if(js.gameflag[3]){
					// キャラの動きを止める
					CHARASTOP();
					// 画像表示
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName = "chara_taromaru00";
					picturesprite_chara_face.spriteName = "chara_taromaru01";
					// 会話
					speak.SetActive(true);
					speaktext.text = "やったね！ドアが開いたよ！\nさっすがミコちゃんだよー！";
					// キャラの動き
					sc.animation.CrossFade("chara_taromaru@smile",0.3f);
				} else {
					// If neither equipitem[0] nor equipitem[1] is set, only the sound and
					// chara_val change and no dialogue opens. If both are set, both blocks run and
					// the second block's text and animation are the ones that remain.
					if(js.equipitem[0]){
						// キャラの動きを止める
						CHARASTOP();
						// 画像表示
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_taromaru00";
						// 会話
						speak.SetActive(true);
						speaktext.text = "おおー新しいエリアに来れたね\n[FFFD77]さっき開けた扉はそのままだから\n手前側の出口からホームに出られるよ\n[FFFFFF]外の空気はいつでも吸えるからね";
						// キャラの動き
						sc.animation.CrossFade("chara_taromaru@speak",0.3f);
					}
					if(js.equipitem[1]){
						// キャラの動きを止める
						CHARASTOP();
						// 画像表示
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_taromaru00";
						// 会話
						speak.SetActive(true);
						speaktext.text = "あまり無差別にキックしちゃダメだよ\nさっきは木箱を蹴ったんだよね\n[FFFD77]「箱」はキックしてもいいのかもね[FFFFFF]\nなんちゃって…";
						// キャラの動き
						sc.animation.CrossFade("chara_taromaru@speak",0.3f);
					}
				}
			}
			
			// かける
			if(sc.name == "chara_runaru"){
				// BGM
				BGMplay(0);
				chara_val = 2;
				
				// ゲート開放フラグ成立時
				if(js.gameflag[3]){
					// キャラの動きを止める
					CHARASTOP();
					// 画像表示
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_runaru00";
					// 会話
					speak.SetActive(true);
					speaktext.text = "先に進めるようになったんだね\nはぐれちゃった部長も心配だし\n駅から出てみようか？";
					// キャラの動き
					sc.animation.CrossFade("chara_runaru@sit2",0.3f);
				} else {
					if(js.equipitem[0]){
						// キャラの動きを止める
						CHARASTOP();
						// 画像表示
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_runaru00";
						// 会話
						speak.SetActive(true);
						speaktext.text = "色々と探ってはみたんだけどね…\n私じゃダメみたいなんだ\nミコちゃんは不思議な力を使えるんだね\nちょっと羨ましい…かな";
						// キャラの動き
						sc.animation.CrossFade("chara_runaru@sit2",0.3f);
					}
					if(js.equipitem[1]){
						// Inside the equipitem[1] case, the card flag set by obj_shine picks which
						// of the two lines chara_runaru says.
						if(js.gameflag[5]){
							// キャラの動きを止める
							CHARASTOP();
							// 画像表示
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_runaru00";
							// 会話
							speak.SetActive(true);
							speaktext.text = "へぇ…カードゲームを見つけたんだ\n４色あったのは覚えてるけど\n[FFFD77]その色が順番に４つ重なってる[FFFFFF]のが\n何のカードかは忘れたなぁ";
							// キャラの動き
							sc.animation.CrossFade("chara_runaru@sit2",0.3f);
						} else {
							// キャラの動きを止める
							CHARASTOP();
							// 画像表示
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_runaru00";
							picturesprite_chara_face.spriteName = "chara_runaru01";
							// 会話
							speak.SetActive(true);
							speaktext.text = "チャイナ服か…いいね！\n私も着てみたかったなぁ…\nセクシーなのにはちょっと自信あるよ";
							// キャラの動き
							sc.animation.CrossFade("chara_runaru@sit2",0.3f);
						}
					}
				}
			}	
		}		
	}
	
	public GameObject CLICK () {
		Ray ray;
		RaycastHit hit;
			
		// クリックした座標からrayを飛ばす処理
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Only hits within 100 world units count, and the object returned is the collider's
		// GameObject, so its name is the one matched in Update.
		if (Physics.Raycast(ray, out hit, 100)) {
			
			return hit.collider.gameObject;
		}
		
		return null;
	}
	
	/// <summary>
	/// Locks the scene for an interaction: it disables puniCon and destroys its insObj and insObj2
	/// instances, shows the clickstop blocker, hides the inventory, give-up, action and share
	/// icons, and crossfades the player to idle over 0.3 seconds.
	/// </summary>
	public void CHARASTOP () {
		// 立ちオーラ削除
		(UIcamera2.GetComponent(typeof(puniCon)) as puniCon).enabled = false;
		(UIcamera2.GetComponent(typeof(puniCon)) as puniCon).flg = false;
		// 消します
		Destroy((UIcamera2.GetComponent(typeof(puniCon)) as puniCon).insObj);
		// The spawned aura objects are destroyed rather than hidden, so after SpeakFalse
		// re-enables puniCon it has to create them again.
		Destroy((UIcamera2.GetComponent(typeof(puniCon)) as puniCon).insObj2);
		// クリックストップ起動
		clickstop.SetActive(true);
		// インベントリストップ起動
		itemselect.SetActive(false);
		// 中断選択アイコン削除
		giveup_icon.SetActive(false);
		// 必殺技アイコン削除
		action_icon.SetActive(false);
		// twitter削除
		twitter_icon.SetActive(false);
		// キャラのアニメーション停止↓
		mainchara.animation.CrossFade("chara_miko@idel",0.3f);
	}
	
	/// <summary>
	/// Unity runs this IEnumerator trigger callback as a coroutine. Only an object named
	/// chara_miko2 entering the trigger clears the stage.
	/// </summary>
	public IEnumerator OnTriggerEnter (Collider other) {
		if(other.gameObject.name == "chara_miko2"){
			
			// fadein
			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			fadein.SetActive(true);
			
			// キャラの動きを止める
			CHARASTOP();
			// The fade runs for 0.6 seconds before the clear banner and cue 6 appear.
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			
			// After another 1.4 seconds (2.0 seconds after contact in total), the next stage is
			// unlocked and the stage select scene loads.
			yield return new WaitForSeconds(1.4f);
			StageSaveFlag.stage04 = 1;
			Application.LoadLevel("stageselect");
		}
	}
	
	/// <summary>
	/// Opens the exit doors when the poster sequence is finished.
	/// </summary>
	public void DOOR () {
		// 扉が開く
		iTween.MoveTo (door, new Vector3 (22.876f, 0.8f, 1.587f), 3f);
		// iTween moves each door to fixed world coordinates over 3 seconds, so moving the doors in
		// the scene means these targets must change too.
		iTween.MoveTo (door2, new Vector3 (20.120f, 0.8f, 3.52f), 3f);
		// キャラの動きを止める
		CHARASTOP();
		// BGM
		BGMplay(5);
		speak.SetActive(true);
		// gameflag[3] set just below switches the posters and both characters to their doors-open
		// dialogue.
		speaktext.text = "\n　[FFFD77]黄色のポスターを調べた途端に\n　扉が開く音がした";
		// ゲート開けるフラグ成立
		js.gameflag[3] = true;
	}
	
	/// <summary>
	/// Reverses CHARASTOP when the dialogue closes: it clears the text, removes the click blocker,
	/// re-enables puniCon, hides every picture and the speak panel, and restores the HUD. It does
	/// not set puniCon.flg back to true.
	/// </summary>
	public void SpeakFalse () {
		// speakがfalseの時はアイテムの画像もSetActiveをfalseにする
		speaktext.text = string.Empty;
		// クリックストップ解除
		clickstop.SetActive(false);
		// 立ちオーラ復活
		(UIcamera2.GetComponent(typeof(puniCon)) as puniCon).enabled = true;
		// 画像非表示
		charapic.SetActive(false);
		charapic_face.SetActive(false);
		itempic.SetActive(false);
		itempic_mini.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		// インベントリ復活
		itemselect.SetActive(true);
		// 中断選択アイコン復活
		giveup_icon.SetActive(true);
		// 必殺技アイコン復活
		action_icon.SetActive(true);
		// twitter復活
		twitter_icon.SetActive(true);
		// メインキャラのアニメーションを戻す
		mainchara.animation.CrossFade("chara_miko@idel",0.3f);
		// Uses chara_val to pick which side character returns to its resting animation; with 0
		// neither one does.
		if(chara_val == 1)chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		if(chara_val == 2)chara_runaru.animation.CrossFade("chara_runaru@sit",0.3f);
	}
	
	
	/// <summary>
	/// Opens the give-up dialog and locks the scene in the same way as any other interaction.
	/// </summary>
	public void GiveupSel () {
		BGMplay(0);
		giveup.SetActive(true);
		// キャラの動きを止める
		CHARASTOP();
	}
	
	/// <summary>
	/// Leaves the stage for stage select without setting any unlock flag.
	/// </summary>
	public void GiveupOK () {
		BGMplay(0);
		Application.LoadLevel("stageselect");
	}
	
	/// <summary>
	/// Cancels the give-up dialog; SpeakFalse is what brings back the HUD and input that GiveupSel
	/// locked.
	/// </summary>
	public void GiveupNG () {
		BGMplay(7);
		// 中断選択画面削除
		giveup.SetActive(false);
		// 初期化
		SpeakFalse();
	}
	
	public void TWT () {
		Application.OpenURL ("http://twitter.com/share?url=http://www.game-site.example/app.htm&text=" + WWW.EscapeURL ("現在３面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"));
	}
	
	// 必殺技
	public IEnumerator ACTION () {
		
		// 空の缶
		if(js.equipitem[0]){
			// キャラの動きを止める
			CHARASTOP();
			// Each equipped slot i runs its own sequence: lock, pose, an optional sound, then
			// action_col[i] active for 0.1 seconds as a hit window, then idle and unlock. The
			// slots run one after another, so several equipped items each play in turn. Slot 0
			// takes 0.1+0.5+0.1+0.3+0.3 = 1.3 seconds.
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@action01",0.3f);
			yield return new WaitForSeconds(0.5f);
			action_col[0].SetActive(true);
			// WakeUp makes the rigidbody take part in physics right away, so the short-lived
			// collider can register contacts inside its 0.1 second window.
			action_col[0].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[0].SetActive(false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
			
			
		}
		// 空の割れたビン
		if(js.equipitem[1]){
			// キャラの動きを止める
			CHARASTOP();
			// Slot 1 plays cue 9 at the moment the hit collider appears.
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@china",0.3f);
			yield return new WaitForSeconds(0.5f);
			BGMplay(9);
			action_col[1].SetActive(true);
			action_col[1].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[1].SetActive(false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}	
		
		// ねずみのぬいぐるみ
		if(js.equipitem[2]){
			// キャラの動きを止める
			CHARASTOP();
			// Slot 2 plays cue 8 0.2 seconds after the pose and holds the pose 0.6 seconds after
			// the hit.
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@cat",0.3f);
			yield return new WaitForSeconds(0.1f);
			BGMplay(8);
			yield return new WaitForSeconds(0.3f);
			action_col[2].SetActive(true);
			action_col[2].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[2].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		
		// モデルガン
		if(js.equipitem[3]){
			// キャラの動きを止める
			CHARASTOP();
			// Slot 3 plays cue 10 0.1 seconds before its hit window opens.
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@gun",0.3f);
			yield return new WaitForSeconds(0.3f);
			BGMplay(10);
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(true);
			action_col[3].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		
		// ゴーシュ
		if(js.equipitem[4]){
			// キャラの動きを止める
			CHARASTOP();
			// Slot 4 plays cue 11, with 0.2 second waits on each side of it.
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@god",0.3f);
			yield return new WaitForSeconds(0.2f);
			BGMplay(11);
			yield return new WaitForSeconds(0.2f);
			action_col[4].SetActive(true);
			action_col[4].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[4].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		
		// 緑髪の少女
		if(js.equipitem[5]){
			// キャラの動きを止める
			CHARASTOP();
			// Slot 5 plays no sound; the two waits add up to a 0.4 second delay before the hit
			// window.
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@kime",0.3f);
			yield return new WaitForSeconds(0.1f);
			yield return new WaitForSeconds(0.3f);
			action_col[5].SetActive(true);
			action_col[5].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[5].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		
	}
	
	/// <summary>
	/// Indexes the BGM array directly, so an index outside the array throws before anything plays.
	/// </summary>
	public void BGMplay (int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	/// <summary>
	/// Does the same for BGM2 on audioSource2, which leaves BGMplay's source untouched.
	/// </summary>
	public void BGM2play (int BGMno) {
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	/// <summary>
	/// Resets the character selector and the picture page flag to 0.
	/// </summary>
	public void Main () {
		chara_val = 0;
		val = 0;
	}
}
