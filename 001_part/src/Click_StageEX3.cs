/*
 * Runs one stage's clicks, dialogue, costume actions and stage clear. Each frame with a fresh left
 * click, a ray from the main camera picks the object under the cursor, and that object's name
 * selects a reaction. Most reactions are a line whose text depends on change_val (which of the two
 * playable characters is active) and on which js.equipitem flag (costume) is set. Opening a line
 * calls CHARASTOP to freeze the active character and hide the icons, and SpeakFalse (or the end of
 * ACTION) restores them. Update also polls js.gameflag[1] and [2] to start the purification
 * sequences, and OnTriggerEnter ends the stage when either playable character enters this object's
 * trigger.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Click_StageEX3 : MonoBehaviour {
	
	/// <summary>
	/// Clips are played one at a time on audioSource through BGMplay, which indexes this array
	/// directly. Calls in this class use indices up to 15, so the serialized array must hold at
	/// least 16 clips even though the initializer makes 6. Otherwise BGMplay throws
	/// IndexOutOfRangeException.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	
	/// <summary>
	/// Played on audioSource2 through BGM2play. Start only plays, mutes or stops audioSource2 with
	/// whatever clip it already holds, chosen from the sound setting.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	
	
	/// <summary>
	/// Shown only when sound is on (StageSaveFlag.soundONOFF == 0) and hidden when it is 1. Other
	/// values leave it untouched.
	/// </summary>
	public GameObject BGMBOX;
	/// <summary>
	/// NGUI label for every dialogue line. Inline codes such as [FFFF00] switch the text color
	/// until the next code, and "\n" breaks lines.
	/// </summary>
	public UILabel speaktext;
	
	/// <summary>
	/// Dialogue window. Every reaction activates it and SpeakFalse hides it again.
	/// </summary>
	public GameObject speak;
	/// <summary>
	/// flame02 is swapped with flame03 by speaknext and with flame04 by speaknext2 during each
	/// message, then restored. flame is hidden when the box opens.
	/// </summary>
	public GameObject flame;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame04;
	
	public GameObject flame_tuto1;
	
	/// <summary>
	/// Models are animated with CrossFade on their legacy Animation component. chara_miko and
	/// chara_taromaru are the two playable models that CHARASTOP, CHANGE and ACTION drive; the rest
	/// receive only talk and idle animations.
	/// </summary>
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
	/// Records which model was last talked to, so SpeakFalse can return it to idle: 0 miko, 1
	/// taromaru, 2 runaru, 3 kaicyo, 4 homare, 5 bucyo, 6 the four cats, 7 neo, 8 miwa. It is never
	/// cleared, so later closes repeat that idle call.
	/// </summary>
	public int chara_val;
	
	/// <summary>
	/// Step counter shared by speaknext and speaknext2. Update resets it to 0 before starting
	/// either, and each start advances it by one step.
	/// </summary>
	public int val;
	
	/// <summary>
	/// Sprites whose spriteName is swapped to show an item, a portrait or a face.
	/// picturesprite_chara is used for most companions, while chara_miko2, kaicyo and neo use the
	/// second portrait slot (picturesprite_chara2).
	/// </summary>
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_item_mini;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara2;
	public UISprite picturesprite_chara_face;
	
	/// <summary>
	/// Containers for the sprites above. Reactions activate them and SpeakFalse deactivates all of
	/// them in one pass.
	/// </summary>
	public GameObject memopic;
	public GameObject itempic;
	public GameObject itempic_mini;
	public GameObject charapic;
	public GameObject charapic2;
	public GameObject charapic_face;
	
	public GameObject mainchara;
	
	/// <summary>
	/// Objects hidden during the purifications: ghostobj1-3 by speaknext and ghostobj4-5 by
	/// speaknext2, each while the screen is covered by fadein2.
	/// </summary>
	public GameObject ghostobj1;
	public GameObject ghostobj2;
	public GameObject ghostobj3;
	public GameObject ghostobj4;
	public GameObject ghostobj5;
	
	/// <summary>
	/// stageclear is shown by OnTriggerEnter just before the scene change. anotheropen is shown for
	/// three seconds by ANOTHER.
	/// </summary>
	public GameObject stageclear;
	public GameObject stageclear2;
	public GameObject anotheropen;
	public GameObject simbol;
	public GameObject giveup;
	public GameObject giveup_icon;
	public GameObject action_icon;
	/// <summary>
	/// One object per costume, indexed like js.equipitem. ACTION enables action_col[i] for 0.1 s
	/// after the animation wind-up, so entries up to index 11 must be assigned even though the
	/// initializer makes 6.
	/// </summary>
	public GameObject[] action_col = new GameObject[6];
	public GameObject twitter_icon;
	/// <summary>
	/// The UIcamera2 pair holds the puniCon / puniCon_taro components that CHARASTOP disables and
	/// SpeakFalse re-enables. The UIcamera pair holds the ones whose flg and spawned objects CHANGE
	/// resets when switching characters.
	/// </summary>
	public GameObject UIcamera_miko;
	public GameObject UIcamera_taro;
	public GameObject UIcamera2_miko;
	public GameObject UIcamera2_taro;
	/// <summary>
	/// clickstop_* is enabled while a dialogue or action is running and disabled by SpeakFalse.
	/// itemselect_* follows the opposite pattern and is also swapped by CHANGE.
	/// </summary>
	public GameObject clickstop_miko;
	public GameObject clickstop_taro;
	public GameObject itemselect_miko;
	public GameObject itemselect_taro;
	/// <summary>
	/// Per-character groups. CHANGE keeps exactly one of the two active, matching change_val.
	/// </summary>
	public GameObject miko_set;
	public GameObject taro_set;
	
	
	/// <summary>
	/// 0 means Miko is the active character and any other value means Taromaru. CHANGE is the only
	/// method here that writes it, and it writes only 0 or 1.
	/// </summary>
	public int change_val;
	
	public GameObject change_icon;
	public GameObject iconset;
	public GameObject iconitem;
	/// <summary>
	/// fadein is used by OnTriggerEnter for the clear fade and fadein2 by the purification fades.
	/// ef2 and ef3 are re-fetched from them each time before Play.
	/// </summary>
	public GameObject fadein;
	public GameObject fadein2;
	public TweenAlpha ef2;
	public TweenAlpha ef3;
	
	
	/// <summary>
	/// js is the Game_item_twin component read from aa in Start. It holds the item, equipitem and
	/// gameflag bool arrays that drive almost every branch here, so Start must run before anything
	/// reads it.
	/// </summary>
	public GameObject aa;
	public Game_item_twin js;
	
	/// <summary>
	/// The object hit by the most recent click, or null when the ray hit nothing. It is kept as a
	/// field, so it still holds the last hit between clicks.
	/// </summary>
	public GameObject sc;
	
	public virtual void Start () {
		// Fetched first because every following step, and every later click, reads js. If aa has
		// no Game_item_twin, js is null and the item writes below throw.
		js=aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;
		// Sound setting: 0 starts audioSource2 unmuted and shows BGMBOX, while 1 mutes, stops and
		// hides it. Any other value skips both branches.
		if(StageSaveFlag.soundONOFF == 0) {
			this.BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
		}
		if(StageSaveFlag.soundONOFF== 1) {
			audioSource2.mute = true;
			audioSource2.Stop();
			this.BGMBOX.SetActive(false);
		}
		// CHARASTOP here freezes the active character and hides the icons while the goal message
		// in the opening dialogue is shown. The first SpeakFalse then unfreezes it.
		CHARASTOP();
		BGMplay(0);
		// Grants items 0-9 at stage start. item[9] is also the flag the obj_box branch checks
		// first, where true produces the "empty" line.
		js.item[0] = true;
		js.item[1] = true;
		js.item[2] = true;
		js.item[3] = true;
		js.item[4] = true;
		js.item[5] = true;
		js.item[6] = true;
		js.item[7] = true;
		js.item[8] = true;
		js.item[9] = true;
		
		// equipitem indices 0-5 are Miko's costumes and 6-11 are Taromaru's, matching the
		// change_val split in the dialogue branches and in ACTION. These set the starting costume
		// for each character.
		js.equipitem[0] = true;
		js.equipitem[6] = true;
		
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]ステージEX　クリア条件\n「皆を見つけて脱出しよう」";
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Re-enabled at the top of every frame. Disabling them for a Sel_col click therefore lasts
		// only until the next Update call.
		UIcamera2_miko.SetActive(true);
		UIcamera2_taro.SetActive(true);
		
		
		// Only the frame the left button goes down is handled. A held button does nothing more.
		if (Input.GetMouseButtonDown(0)) {
			
			sc = CLICK();
			
			
			// Unity's object-to-bool conversion is false for null and for destroyed objects, so a
			// missed ray skips all name checks. The checks below are separate ifs, but object
			// names are compared exactly, so only the block matching the hit name runs.
			if(sc){
				if(sc.name == "Sel_col"){
					UIcamera2_miko.SetActive(false);
					UIcamera2_taro.SetActive(false);
				}
				
				if (sc.name == "obj_box") {
					// Once item[9] is true the box only reports it is empty, and the costume
					// branch below can no longer run.
					if (js.item[9]) {
						CHARASTOP();
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "\n　からっぽ！";
					}
					else if(js.equipitem[8]){
						
						CHARASTOP();
						flame.SetActive(false);
						itempic.SetActive(true);
						// Shows the obtained-costume icon in the item picture. The flame object is
						// hidden for the duration of this message.
						picturesprite_item.spriteName = "Get_icon10";
						speak.SetActive(true);
						BGMplay(2);
						speaktext.text = "　\n[FFFF00]　　山伏装束を手に入れた！\n[FFFFFF]　霊験あらたかな感じがする…";
						js.item[9] =true;
						sc.animation.CrossFade("box@open", 0.3f);
						chara_miko.SetActive(true);
					}
					else {
						CHARASTOP();
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "　がっちり閉じてて開かない\n　[FFFD77]割り算の答えとなる者が開けられる\n　[FFFFFF]…とよくわからないことが書いてある";
					}
				}
				
				// The inspectable objects below share one pattern: CHARASTOP freezes input, clip 0
				// plays, the dialogue window opens, and change_val == 0 picks Miko's line or
				// otherwise Taromaru's. None of them change game state.
				if (sc.name == "button") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\n錆びついているのかしら\n簡単に動かなそうなボタンね";
					else
						speaktext.text = "\n女の子が乗っても動かないなら\n僕がのれば…軽いからダメかな？";
				}
				
				if (sc.name == "gamehouse_Game01") {
					CHARASTOP();
					speak.SetActive(true);
					BGMplay(0);
					if (change_val == 0)
						speaktext.text = "\nちょっと古い型のアーケードゲームね\n電源は…入ってないみたい";
					else
						speaktext.text = "\n僕は格闘ゲームよりシューティングかな\nあぁ…ゲームやりたかったなぁ";
				}
				
				if (sc.name == "gamehouse_Game02") {
					CHARASTOP();
					speak.SetActive(true);
					BGMplay(0);
					if (change_val == 0)
						speaktext.text = "\nちょっと古い型のアーケードゲームね\n電源は…入ってないみたい";
					else
						speaktext.text = "\n僕は格闘ゲームよりシューティングかな\nあぁ…ゲームやりたかったなぁ";
				}
				
				if (sc.name == "gamehouse_TV") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\nこれブラウン管テレビだっけ？\n電源は入っていないっぽいわね";
					else
						speaktext.text = "\nあ…部室で使ってるのと同じ型だ\nレトロゲームにはこっちの方が合うよね";
				}
				
				if (sc.name == "gamehouse_Slot") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\nメダルを入れて動かすタイプの\n古いルーレットのゲームよ";
					else
						speaktext.text = "\nメダルのルーレットだ…\nお金をいれても意味ないみたいだね";
				}
				
				if (sc.name == "plaza2_Beverages") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\nこれまた古い自動販売機ね\n電源は入ってないみたいね";
					else
						speaktext.text = "\n古い自動販売機だなぁ…\nこっちは電源は入ってないんだね";
				}
				
				if (sc.name == "plaza_Board") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\n共同掲示板みたいなものかしら\n特に何か書かれてるわけでもないわね";
					else
						speaktext.text = "\n共同掲示板のようなものかな\n黒板のようなタイプみたい";
				}
				
				if (sc.name == "plaza_Stop") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\nしっかりした板で封鎖されているわ\nなんだか先へは進めなさそうよ…";
					else
						speaktext.text = "\nしっかりした板で封鎖されているよ\n先へは進めなさそうだね…";
				}
				
				if (sc.name == "plaza_Busstop") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\n随分古びたバス停の標識柱ね\n「現在運行は休止しています」だって";
					else
						speaktext.text = "\nうわ…古いバス停の標識柱だ\n「現在運行は休止しています」だって";
				}
				
				if (sc.name == "plaza_Poster") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\n時代を感じるポスターだわ\nもう何年もそのままなんでしょうね";
					else
						speaktext.text = "\n古い広告とかって面白いよね\nゲームのチラシとか好きだよ";
				}
				
				if (sc.name == "platform_Signboard01") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\nすっかり錆びついた駅名標ね…\n「きさらぎ」と書かれているわ";
					else
						speaktext.text = "\nすっかり錆びついた駅名標だね\nそれにしても「きさらぎ」ってどこ？";
				}
				
				if (sc.name == "platform_Signboard02") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\n随分ボロボロの駅名標ねぇ…\n「きさらぎ駅」ってどこよそれ";
					else
						speaktext.text = "\n随分ボロボロの駅名標だよね\n「きさらぎ駅」と書かれているよ";
				}
				
				if (sc.name == "Beverages") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\nへぇ…この自販機生きてるのね…\nでも全部売り切れになってるわ";
					else
						speaktext.text = "\n自動販売機だよ\nもう売り切れ状態みたい";
				}
				
				// The same line is shown regardless of which character is active. This is the hint
				// that the ghost area needs purifying.
				if (sc.name == "Particle System") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "\n　なんだか禍々しい気を感じる…\n　[FFFD77]浄化でもできればいいのだが…";
				}

				// The hint lines point at Miko breaking the crate. The breaking itself comes from
				// ACTION's collider objects, not from this click.
				if(sc.name == "woodbox") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\n年季の入った木箱があるわね\n[FFFD77]ちょっとした衝撃で壊れそうだけど？";
					else
						speaktext.text = "\n年季の入った木箱だ…\n[FFFD77]ミコちゃんなら壊せるだろうね";
				}
				
				if(sc.name == "station_Dustbox") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\n木製のゴミ箱みたいね…\n何年前から放置されてるのかしら";
					else
						speaktext.text = "\n木製のゴミ箱だ…何年もここで\nゴミを食べ続けてきたんだろうね";
				}
				
				if(sc.name == "station_Watch") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\n仕事しなくなった時計ね\n壊れてるのか針はもう動いてないわ";
					else
						speaktext.text = "\nたぶん壊れてるんだと思う\n既に時を刻むのをやめているよ";
				}
				
				if(sc.name == "station_Poster04") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\n時刻表が貼られているけど\n機能しているかは怪しいものね";
					else
						speaktext.text = "\n時刻表が貼られてるけど\nそもそもこの駅って機能してるのかな";
				}
				
				if(sc.name == "Poster") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\n相変わらず派手なポスターだけど\nもうこれに用事はないわよ";
					else
						speaktext.text = "\n色とりどりのポスターだ…\nとりあえずは関係なさそうかな";
				}
				
				if(sc.name == "office_radio") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\nラジオよね…\nノイズのようなものが聞こえるわ";
					else
						speaktext.text = "\nさっき謎の言葉を発したラジオだよ\n…今はノイズ音しか聞こえない";
				}
				
				if(sc.name == "office_bookstand") {
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (change_val == 0)
						speaktext.text = "\n随分ほこりをかぶった本棚ね\nでも特に用事はないわよ";
					else
						speaktext.text = "\n色々な本が入っているね\nもう動く気配はなさそうだよ";
				}
				
				// When Miko is the active character, clicking her model only records chara_val = 0
				// and opens nothing. With Taromaru active, the line depends on his costume flag, 6
				// through 11.
				if(sc.name == "chara_miko2"){
					chara_val = 0;
					if(change_val == 0){
					}else{
						BGMplay(0);
						// Each costume check is a separate if. If several flags in the group were
						// true, every matching block would run in order and the last one's text,
						// portrait and animation would remain.
						if(js.equipitem[6]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_miko+00";
							picturesprite_chara_face.spriteName = "chara_miko+01";
							speak.SetActive(true);
							speaktext.text = "さー！頑張って探索開始よ！\nそれにしても話しかけられる側に\n回るのは新鮮だわー";
							sc.animation.CrossFade("chara_miko@speak",0.3f);
						}
						
						if(js.equipitem[7]){
							CHARASTOP();
							charapic2.SetActive(true);
							picturesprite_chara2.spriteName = "chara_miko+00";
							speak.SetActive(true);
							speaktext.text = "白衣ね私も着たことあるわよ\nどうよ？それ役に立つでしょ";
							sc.animation.CrossFade("chara_miko@speak",0.3f);
						}
						if(js.equipitem[8]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_miko+00";
							picturesprite_chara_face.spriteName = "chara_miko+01";
							speak.SetActive(true);
							speaktext.text = "あはははは！\n何よタロマルその恰好！その衣装が\n私の担当じゃなくてよかったわ";
							sc.animation.CrossFade("chara_miko@speak",0.3f);
						}
						if(js.equipitem[9]){
							CHARASTOP();
							charapic2.SetActive(true);
							picturesprite_chara2.spriteName = "chara_miko+00";
							speak.SetActive(true);
							speaktext.text = "ふーん…悪くないんじゃない？\nでもちょっと狙いすぎっていうか\nあんまり恰好つけた感じはちょっとねぇ";
							sc.animation.CrossFade("chara_miko@speak",0.3f);
						}
						if(js.equipitem[10]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_miko+00";
							picturesprite_chara_face.spriteName = "chara_miko+04";
							speak.SetActive(true);
							speaktext.text = "び…びっくりした…\nなんつー恰好してんのよアンタ\nモンスターとかいるならともかく\n…って縁起でもないわね";
							sc.animation.CrossFade("chara_miko@speak",0.3f);
						}
						if(js.equipitem[11]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_miko+00";
							picturesprite_chara_face.spriteName = "chara_miko+01";
							speak.SetActive(true);
							speaktext.text = "やったわね！新しい衣装ゲットね\n今回アンタ大活躍じゃん\nでもそれどこでどう使うのかしら？";
							sc.animation.CrossFade("chara_miko@speak",0.3f);
						}
					}
				}
				
				// Mirror of the Miko case: talking is only possible while Miko is active
				// (change_val == 0), and the line follows her costume flag, 0 through 4.
				// equipitem[5] has no line here.
				if (sc.name == "chara_taro2") {
					chara_val = 1;
					
					if (change_val == 0) {
						BGMplay(0);
						if(js.equipitem[0]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_taromaru00";
							picturesprite_chara_face.spriteName = "chara_taromaru01";
							speak.SetActive(true);
							speaktext.text = "僕も一緒に頑張るよ！\n[FFFD77]僕の力が必要なときは画面上の\nCHANGEボタンで交代してね\n[FFFFFF]…なんかメタいこと言ってる気がする";
							sc.animation.CrossFade("chara_taromaru@speak",0.3f);
						}
						if(js.equipitem[1]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_taromaru00";
							speak.SetActive(true);
							speaktext.text = "ちょっと離れてただけなのに\nなんだか久しぶりに感じるよ";
							sc.animation.CrossFade("chara_taromaru@speak",0.3f);
						}
						if(js.equipitem[2]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_taromaru00";
							picturesprite_chara_face.spriteName = "chara_taromaru03";
							speak.SetActive(true);
							speaktext.text = "猫かぁ…\nそういえばミコちゃんと別れてから\nこっち側では猫は見なかったなぁ…\nいや…いたかも？んー…";
							sc.animation.CrossFade("chara_taromaru@speak",0.3f);
						}
						if(js.equipitem[3]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_taromaru00";
							speak.SetActive(true);
							speaktext.text = "あ！それが新しく手に入れた衣装？\nへぇ…銃までおまけでついてるんだね";
							sc.animation.CrossFade("chara_taromaru@speak",0.3f);
						}
						if(js.equipitem[4]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_taromaru00";
							picturesprite_chara_face.spriteName = "chara_taromaru01";
							speak.SetActive(true);
							speaktext.text = "そんな服も手に入れたんだ\nよく似合ってるよ！\nでもアニメとかゲームの聖職者って\n何故か結構戦ってるイメージが…";
							sc.animation.CrossFade("chara_taromaru@speak",0.3f);
						}
					}
				}
				
				// Companion lines: Miko's costume flags 0-4 pick the text when change_val is 0,
				// otherwise Taromaru's flags 6-11. Clip 0 plays before the branch, so it plays
				// even when no flag matches.
				if (sc.name == "chara_runaru") {
					BGMplay(0);
					chara_val = 2;
					if (change_val == 0) {
						if(js.equipitem[0]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_runaru00";
							picturesprite_chara_face.spriteName = "chara_runaru03";
							speak.SetActive(true);
							speaktext.text = "偽者かぁ…ってことはそっくりに\n変身する力を持ってるのかな\nでもそういうのって大抵は内面までは\n上手く化けられないものだよね";
							sc.animation.CrossFade("chara_runaru@speak",0.3f);
						}
						if(js.equipitem[1]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_runaru00";
							speak.SetActive(true);
							speaktext.text = "チャイナドレスって一言に言っても\nミコちゃんの着てるミニのタイプもあれば\nロングタイプのとかもあるんだよね";
							sc.animation.CrossFade("chara_runaru@speak",0.3f);
						}
						if(js.equipitem[2]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_runaru00";
							speak.SetActive(true);
							speaktext.text = "見た感じここに住みついてる猫は\nどうやら４匹みたいだね\n…たぶん…だけど";
							sc.animation.CrossFade("chara_runaru@speak",0.3f);
						}
						if(js.equipitem[3]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_runaru00";
							picturesprite_chara_face.spriteName = "chara_runaru04";
							speak.SetActive(true);
							speaktext.text = "え？さっきの謎の道で\n何かを銃声でおっぱらった？\n何かいたのかな？でもあの爆音は\n誰でも最初はびっくりするよ";
							sc.animation.CrossFade("chara_runaru@speak",0.3f);
						}
						if(js.equipitem[4]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_runaru00";
							picturesprite_chara_face.spriteName = "chara_runaru01";
							speak.SetActive(true);
							speaktext.text = "祈る以外にも悪霊払いとかできそうだね\nなんというか聖属性っ！…って感じ？\nほら…前は巫女服でそんなことできたから";
							sc.animation.CrossFade("chara_runaru@speak",0.3f);
						}
					}else {
						if(js.equipitem[6]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_runaru00";
							speak.SetActive(true);
							speaktext.text = "そうだね…情報取集は大事だよ\n何気ない雑談が後々謎解きの鍵に\nなったりするかもしれないし";
							sc.animation.CrossFade("chara_runaru@speak",0.3f);
						}
						
						if(js.equipitem[7]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_runaru00";
							speak.SetActive(true);
							speaktext.text = "白衣といえば前回を思い出すね\nさっきのネオさんと細目の生徒会長以外は\nみんな前回巻き込まれてるからついつい\n前の思い出話をしちゃうんじゃないかな";
							sc.animation.CrossFade("chara_runaru@speak",0.3f);
						}
						if(js.equipitem[8]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_runaru00";
							picturesprite_chara_face.spriteName = "chara_runaru03";
							speak.SetActive(true);
							speaktext.text = "うーん…その服はちょっと…\nタロウマル君にはもっと可愛い服の方が\n似合うと思うんだけど…\nえ？生徒会長も似たようなこと言ってた？";
							sc.animation.CrossFade("chara_runaru@speak",0.3f);
						}
						
						if(js.equipitem[9]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_runaru00";
							picturesprite_chara_face.spriteName = "chara_runaru01";
							speak.SetActive(true);
							speaktext.text = "いいねいいね！\nウェイターさん？執事さん？\nどちらにしても私みたいな女子の\n大好物な衣装だと思うよ";
							sc.animation.CrossFade("chara_runaru@speak",0.3f);
						}
						
						if(js.equipitem[10]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_runaru00";
							speak.SetActive(true);
							speaktext.text = "なんだかダメージ受けたら\n下着姿になりそうな衣装だね\n魔界の村で戦ってそうな感じの…";
							sc.animation.CrossFade("chara_runaru@speak",0.3f);
						}
						
						if(js.equipitem[11]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_runaru00";
							speak.SetActive(true);
							speaktext.text = "和風！って感じの衣装だね\nいいな…私も変身能力に選ばれたかったよ";
							sc.animation.CrossFade("chara_runaru@speak",0.3f);
						}
					}
				}
				
				// kaicyo plays the clip named "chara_runaru@sit2" on its own model. SpeakFalse
				// later returns it with "chara_runaru@sit" because chara_val is 3.
				if (sc.name == "chara_kaicyo") {
					BGMplay(0);
					chara_val = 3;
					if (change_val == 0) {
						if(js.equipitem[0]){
							CHARASTOP();
							charapic2.SetActive(true);
							picturesprite_chara2.spriteName = "chara_kaicyo00";
							speak.SetActive(true);
							speaktext.text = "たしかミコさん…でよかったですね？\nあなたのお力を拝見させてもらいます";
							sc.animation.CrossFade("chara_runaru@sit2",0.3f);
						}
						
						if(js.equipitem[1]){
							CHARASTOP();
							charapic2.SetActive(true);
							picturesprite_chara2.spriteName = "chara_kaicyo00";
							speak.SetActive(true);
							speaktext.text = "私はあまり体は強い方ではないので…\nでも体育会系にみえるあなたが\nレトロゲーム部所属なのは何故ですかね";
							sc.animation.CrossFade("chara_runaru@sit2",0.3f);
						}
						
						if(js.equipitem[2]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_kaicyo00";
							picturesprite_chara_face.spriteName = "chara_kaicyo03";
							speak.SetActive(true);
							speaktext.text = "猫…ですか…そういえば何かの光景に\n違和感を覚えたのですが\nちょっと忘れてしまいました…";
							sc.animation.CrossFade("chara_runaru@sit2",0.3f);
						}
						
						if(js.equipitem[3]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_kaicyo00";
							picturesprite_chara_face.spriteName = "chara_kaicyo02";
							speak.SetActive(true);
							speaktext.text = "ん？手に持っているそれはおもちゃです？\nそんなもの学校に持ってきてたら\n真っ先に取り上げて\nしかるべき処分をするところですよ";
							sc.animation.CrossFade("chara_runaru@sit2",0.3f);
						}
						
						if(js.equipitem[4]){
							CHARASTOP();
							charapic2.SetActive(true);
							picturesprite_chara2.spriteName = "chara_kaicyo00";
							speak.SetActive(true);
							speaktext.text = "私は仏教ですので宗教勧誘は…\nあ…違うんですね";
							sc.animation.CrossFade("chara_runaru@sit2",0.3f);
						}
					}else {
						if(js.equipitem[6]){
							CHARASTOP();
							charapic2.SetActive(true);
							picturesprite_chara2.spriteName = "chara_kaicyo00";
							speak.SetActive(true);
							speaktext.text = "私たちはまだ互いのチーム間で\n起こってたことをまだはっきり\n把握してないですからね…\n集まって話し合う必要はあるでしょうね";
							sc.animation.CrossFade("chara_runaru@sit2",0.3f);
						}
						if(js.equipitem[7]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_kaicyo00";
							picturesprite_chara_face.spriteName = "chara_kaicyo03";
							speak.SetActive(true);
							speaktext.text = "結構その衣装役に立ってるようですね\nメガネが本体なような気もしますが…\n…私も早く帰ってメガネをかけたいです";
							sc.animation.CrossFade("chara_runaru@sit2",0.3f);
						}
						
						if(js.equipitem[8]){
							CHARASTOP();
							charapic2.SetActive(true);
							picturesprite_chara2.spriteName = "chara_kaicyo00";
							speak.SetActive(true);
							speaktext.text = "廃村ではお金を持ってても\nやはり役に立たないものですね\n渡す相手がいないですから";
							sc.animation.CrossFade("chara_runaru@sit2",0.3f);
						}
						if(js.equipitem[9]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_kaicyo00";
							picturesprite_chara_face.spriteName = "chara_kaicyo02";
							speak.SetActive(true);
							speaktext.text = "え？私が実は腐女子なんじゃないかって？\nな…なにをバカなことをッ！？\n君もあんな部にいるから\n毒されてしまうんです！";
							sc.animation.CrossFade("chara_runaru@sit2",0.3f);
						}
						
						if(js.equipitem[10]){
							CHARASTOP();
							charapic2.SetActive(true);
							picturesprite_chara2.spriteName = "chara_kaicyo00";
							speak.SetActive(true);
							speaktext.text = "しかしなんでそんな衣装がここに…？\nといったようなものが多いですね\nそこは深く気にしちゃ駄目なんでしょうけど";
							sc.animation.CrossFade("chara_runaru@sit2",0.3f);
						}
						
						if(js.equipitem[11]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_kaicyo00";
							picturesprite_chara_face.spriteName = "chara_kaicyo03";
							speak.SetActive(true);
							speaktext.text = "おや？新しい衣装ですね？\n犯人見つけという最終局面でも\nまだ手に入るのですね";
							sc.animation.CrossFade("chara_runaru@sit2",0.3f);
						}
					}
				}
				
				if (sc.name == "chara_homare") {
					BGMplay(0);
					chara_val = 4;
					if (change_val == 0) {
						if(js.equipitem[0]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_homare00";
							speak.SetActive(true);
							speaktext.text = "ミコ君か…\nそっちでも色々あった様子だな\nタロウマル君に聞いたかもしれんが\nこちらでも色々あってな";
							
							sc.animation.CrossFade("chara_homare@speak",0.3f);
						}
						if(js.equipitem[1]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_homare00";
							speak.SetActive(true);
							speaktext.text = "それにしても服を着替えるだけで\n不思議な力が発揮されるというのは\n…いったいどういうことやら";
							
							sc.animation.CrossFade("chara_homare@speak",0.3f);
						}
						if(js.equipitem[2]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_homare00";
							speak.SetActive(true);
							speaktext.text = "ふむ…猫か\n私は犬派だがね";
							
							sc.animation.CrossFade("chara_homare@speak",0.3f);
						}
						if(js.equipitem[3]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_homare00";
							speak.SetActive(true);
							speaktext.text = "ミコ君…[DF5464]それモデルガンだったのだな…\nそれの出す大きな音には\n流石の私もびっくりしたぞ…\nいやもう分かれば怖くはないが[FFFFFF]";
							
							sc.animation.CrossFade("chara_homare@speak",0.3f);
						}
						if(js.equipitem[4]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_homare00";
							speak.SetActive(true);
							speaktext.text = "そう日頃から祈るなんてことはあるまい\n人は都合がいいときくらいしか\n神様に思いを馳せないものだからな";
							
							sc.animation.CrossFade("chara_homare@speak",0.3f);
						}
					}else {
						if(js.equipitem[6]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_homare00";
							speak.SetActive(true);
							speaktext.text = "ラジオがあんなことを伝えるとはな\nともあれタロウマル君\n我々の命運は君にかかっているぞ\nむろん協力は惜しまないつもりだが…";
							sc.animation.CrossFade("chara_homare@speak",0.3f);
						}
						if(js.equipitem[7]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_homare00";
							speak.SetActive(true);
							speaktext.text = "白衣は男でも女でも\n老若男女問わず着こなせる\nまさに万能ファッションだとは思うぞ";
							sc.animation.CrossFade("chara_homare@speak",0.3f);
						}
						if(js.equipitem[8]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_homare00";
							speak.SetActive(true);
							speaktext.text = "商いというのは売る者と\n買う者がいて初めて成り立つのだ\nここではそう役に立つまい";
							sc.animation.CrossFade("chara_homare@speak",0.3f);
						}
						if(js.equipitem[9]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_homare00";
							speak.SetActive(true);
							speaktext.text = "水が出せるのは便利だな\nそれだけで生存率はあがるものだ…\nおっと…これは縁起でもないな";
							sc.animation.CrossFade("chara_homare@speak",0.3f);
						}
						if(js.equipitem[10]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_homare00";
							speak.SetActive(true);
							speaktext.text = "とにかく重そうだな…その姿は…\nあまり無茶してはいかんぞ";
							sc.animation.CrossFade("chara_homare@speak",0.3f);
						}
						if(js.equipitem[11]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_homare00";
							speak.SetActive(true);
							speaktext.text = "ほう…また新しい服が増えたのかね\nいったいこの異変は我々に\n何をさせようとしているのだろうな…";
							sc.animation.CrossFade("chara_homare@speak",0.3f);
						}
					}
				}
				
				if (sc.name == "chara_bucyo") {
					BGMplay(0);
					chara_val = 5;
					if (change_val == 0) {
						if(js.equipitem[0]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_bucyo00";
							speak.SetActive(true);
							speaktext.text = "無事合流できてよかったわ\nしかしまた厄介なことになったな\n…とにかく色々歩き回るしかないか\n広いから大変やろうけど";
							sc.animation.CrossFade("chara_bucyo@speak",0.3f);
						}
						if(js.equipitem[1]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_bucyo00";
							speak.SetActive(true);
							speaktext.text = "「チャイナ服」やな\nキックで一部のモノは破壊できそうや\n外見的特徴はおだんごと真っ赤な色やろか";
							sc.animation.CrossFade("chara_bucyo@speak",0.3f);
						}
						
						if(js.equipitem[2]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_bucyo00";
							speak.SetActive(true);
							speaktext.text = "「着ぐるみ」やな\n身も心も猫で猫の気持ちが分かるとか？\nしかしそれにしても真っ白やなぁ～";
							sc.animation.CrossFade("chara_bucyo@speak",0.3f);
						}
						
						if(js.equipitem[3]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_bucyo00";
							picturesprite_chara_face.spriteName = "chara_bucyo01";
							speak.SetActive(true);
							speaktext.text = "「ミリタリー服」やな\n迷彩カモフラージュ率があがりそうやな\nモデルガンもついとるんか空砲くらいは\n撃てそうやなぁ…やかましそうやけど";
							sc.animation.CrossFade("chara_bucyo@speak",0.3f);
						}
						
						if(js.equipitem[4]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_bucyo00";
							picturesprite_chara_face.spriteName = "chara_bucyo01";
							speak.SetActive(true);
							speaktext.text = "お！「修道服」やな\n黒やなくて青なんやなー\n祈れそうやけど祈る対象なんか\nどっかにあるんかな？";
							sc.animation.CrossFade("chara_bucyo@speak",0.3f);
						}
					}else {
						if(js.equipitem[6]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_bucyo00";
							speak.SetActive(true);
							speaktext.text = "タロウマル君もコスプレできるんか！\n君は老け顔の俺と違って童顔でええな…\nよし衣装の説明は任せときや";
							sc.animation.CrossFade("chara_bucyo@speak",0.3f);
						}
						
						if(js.equipitem[7]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_bucyo00";
							speak.SetActive(true);
							speaktext.text = "「学者白衣」やな\n文字が見えるようになるはずや\n本とか黒板とかで役立つんやないか？\n前回の白衣もそうやったしな";
							sc.animation.CrossFade("chara_bucyo@speak",0.3f);
						}
						
						if(js.equipitem[8]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_bucyo00";
							picturesprite_chara_face.spriteName = "chara_bucyo01";
							speak.SetActive(true);
							speaktext.text = "へぇ「商人服」か\nその財布から小銭を出して\n正面のものに使えるみたいやな\nどやさ！";
							sc.animation.CrossFade("chara_bucyo@speak",0.3f);
						}
						
						if(js.equipitem[9]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_bucyo00";
							speak.SetActive(true);
							speaktext.text = "「ウェイター制服」やな\n手に持った銀の水差しから\n水を出せるみたいやな\n制服だけあって整った服装やな";
							sc.animation.CrossFade("chara_bucyo@speak",0.3f);
						}
						
						if(js.equipitem[10]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_bucyo00";
							picturesprite_chara_face.spriteName = "chara_bucyo01";
							speak.SetActive(true);
							speaktext.text = "「西洋甲冑」やないか\nとにかく重い！堅い！ってとこか？\nまさに全身鉄の塊で出来とるナイトやな";
							sc.animation.CrossFade("chara_bucyo@speak",0.3f);
						}
						if(js.equipitem[11]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_bucyo00";
							picturesprite_chara_face.spriteName = "chara_bucyo03";
							speak.SetActive(true);
							speaktext.text = "「山伏衣装」か…修験者ってやつやろな\n修行のせいかか身軽になってそうや\nそれに霊感というか…第六感というか\nそういうのに特化してる気がするわ";
							sc.animation.CrossFade("chara_bucyo@speak",0.3f);
						}
					}
				}
				
				// Neo's lines are overridden for both characters once js.gameflag[3] is true.
				// speaknext2 sets that flag at its second step, after which costume lines are no
				// longer reachable.
				if (sc.name == "chara_neo") {
					BGMplay(0);
					chara_val = 7;
					if (change_val == 0) {
						if(js.gameflag[3]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_neo00";
							picturesprite_chara_face.spriteName = "chara_neo06";
							speak.SetActive(true);
							speaktext.text = "ミコ…私は…私は…";
							sc.animation.CrossFade("chara_neo@speak",0.3f);
						}else {
							if(js.equipitem[0]){
								CHARASTOP();
								charapic2.SetActive(true);
								picturesprite_chara2.spriteName = "chara_neo00";
								speak.SetActive(true);
								speaktext.text = "とりあえず散らかってた椅子は\n掃除しておいたぜ？\n本当はテーブルゲームとかする\n空間なんだろうなァ";
								sc.animation.CrossFade("chara_neo@speak",0.3f);
							}
							if(js.equipitem[1]){
								CHARASTOP();
								charapic2.SetActive(true);
								charapic_face.SetActive(true);
								picturesprite_chara2.spriteName = "chara_neo00";
								picturesprite_chara_face.spriteName = "chara_neo01";
								speak.SetActive(true);
								speaktext.text = "へへ…その姿みてると\nやっぱり格闘ゲーム連想しちゃうよな\nこんな状況じゃなかったらお前とまた\nゲームしたかった…かな";
								sc.animation.CrossFade("chara_neo@speak",0.3f);
							}
							if(js.equipitem[2]){
								CHARASTOP();
								charapic2.SetActive(true);
								charapic_face.SetActive(true);
								picturesprite_chara2.spriteName = "chara_neo00";
								picturesprite_chara_face.spriteName = "chara_neo01";
								speak.SetActive(true);
								speaktext.text = "お前って可愛いよなー";
								sc.animation.CrossFade("chara_neo@speak",0.3f);
							}
							if(js.equipitem[3]){
								CHARASTOP();
								charapic2.SetActive(true);
								charapic_face.SetActive(true);
								picturesprite_chara2.spriteName = "chara_neo00";
								picturesprite_chara_face.spriteName = "chara_neo01";
								speak.SetActive(true);
								speaktext.text = "へへっ目覚ましにはよかったけど\n流石にその音には慣れたんだぜ";
								sc.animation.CrossFade("chara_neo@speak",0.3f);
							}
							if(js.equipitem[4]){
								CHARASTOP();
								charapic2.SetActive(true);
								picturesprite_chara2.spriteName = "chara_neo00";
								speak.SetActive(true);
								speaktext.text = "ゲームではよく見るよなシスターっての\n現実世界では私はみたことねぇや";
								sc.animation.CrossFade("chara_neo@speak",0.3f);
							}
						}
					}else {
						if(js.gameflag[3]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_neo00";
							picturesprite_chara_face.spriteName = "chara_neo06";
							speak.SetActive(true);
							speaktext.text = "私はひょっとしてもう…";
							sc.animation.CrossFade("chara_neo@speak",0.3f);
						}else {
							if(js.equipitem[6]){
								CHARASTOP();
								charapic2.SetActive(true);
								charapic_face.SetActive(true);
								picturesprite_chara2.spriteName = "chara_neo00";
								picturesprite_chara_face.spriteName = "chara_neo03";
								speak.SetActive(true);
								speaktext.text = "お前もミコの友達か？\nふーん…男…か\nまアイツとよくしてやってくれよ？";
								sc.animation.CrossFade("chara_neo@speak",0.3f);
							}
							
							if(js.equipitem[7]){
								CHARASTOP();
								charapic2.SetActive(true);
								picturesprite_chara2.spriteName = "chara_neo00";
								speak.SetActive(true);
								speaktext.text = "白衣ってのは賢そうに見えるよな\nそういうのちょっと憧れるぜ\n私はあまり頭良くないからさ\n不良みたいなもんだし…";
								sc.animation.CrossFade("chara_neo@speak",0.3f);
							}
							
							if(js.equipitem[8]){
								CHARASTOP();
								charapic2.SetActive(true);
								picturesprite_chara2.spriteName = "chara_neo00";
								speak.SetActive(true);
								speaktext.text = "うちの親が自営業なんだけどさ\nそんなような恰好してるぜ\n働くってのは大変なことなんだろな";
								sc.animation.CrossFade("chara_neo@speak",0.3f);
							}
							
							if(js.equipitem[9]){
								CHARASTOP();
								charapic2.SetActive(true);
								picturesprite_chara2.spriteName = "chara_neo00";
								speak.SetActive(true);
								speaktext.text = "ふーん…喫茶店かなにかか？\nそんな恰好をした給仕さんがいる\nようなお店に縁はないけどなー";
								sc.animation.CrossFade("chara_neo@speak",0.3f);
							}
							
							if(js.equipitem[10]){
								CHARASTOP();
								charapic2.SetActive(true);
								picturesprite_chara2.spriteName = "chara_neo00";
								speak.SetActive(true);
								speaktext.text = "こりゃあ重そうな衣装だな\n[FFFD77]ふんばりゃ私が乗っても動かなかった\nあのボタンみたいなのが動くかもな…\n動きゃ何か変化が起こるとは思うけど";
								sc.animation.CrossFade("chara_neo@speak",0.3f);
							}
							
							if(js.equipitem[11]){
								CHARASTOP();
								charapic2.SetActive(true);
								charapic_face.SetActive(true);
								picturesprite_chara2.spriteName = "chara_neo00";
								picturesprite_chara_face.spriteName = "chara_neo03";
								speak.SetActive(true);
								speaktext.text = "うっ…なんか変な力を感じる？\nあまり見て欲しくないぜ…";
								sc.animation.CrossFade("chara_neo@speak",0.3f);
							}
						}
					}
				}
				
				// miwa uses the "chara_taromaru@sit5" clip for talking, and SpeakFalse returns it
				// with "chara_taromaru@sit" for chara_val 8.
				if (sc.name == "chara_miwa") {
					BGMplay(0);
					chara_val = 8;
					
					if (change_val == 0) {
						if(js.equipitem[0]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_miwa00";
							picturesprite_chara_face.spriteName = "chara_miwa01";
							speak.SetActive(true);
							speaktext.text = "くひひ…ミコさんじゃないですか…\nふむふむ偽者探し…ですか？\nよくわかりませんが下準備は大事です\nまずは謎を解いて先に進みませう";
							sc.animation.CrossFade("chara_taromaru@sit5",0.3f);
						}
						
						if (js.equipitem[1]) {
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_miwa00";
							picturesprite_chara_face.spriteName = "chara_miwa02";
							speak.SetActive(true);
							speaktext.text = "くふふふふ…\nなんだか攻撃的な衣装ですね\n嫌な記憶がよみがえります\nあなたには色々と壊されましたからネ";
							sc.animation.CrossFade("chara_taromaru@sit5",0.3f);
						}
						
						if(js.equipitem[2]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_miwa00";
							speak.SetActive(true);
							speaktext.text = "ふ…うふふ…猫ですね\n魔女の使い魔とか神の使途とか…\n何かとオカルト要素のある生き物ですし\n嫌いじゃないですよ";
							sc.animation.CrossFade("chara_taromaru@sit5",0.3f);
						}
						
						if(js.equipitem[3]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_miwa00";
							picturesprite_chara_face.spriteName = "chara_miwa04";
							speak.SetActive(true);
							speaktext.text = "ひぃ…！\nう…撃たないでぇ！\nえ…？おもちゃなんですか…？";
							sc.animation.CrossFade("chara_taromaru@sit5",0.3f);
						}
						
						if(js.equipitem[4]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_miwa00";
							speak.SetActive(true);
							speaktext.text = "私は冒涜なことを数多くしましたし\n今更神に懺悔なんかしませんよ\nあ…でも邪神とかには興味あります";
							sc.animation.CrossFade("chara_taromaru@sit5",0.3f);
						}
					}else {
						if(js.equipitem[6]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_miwa00";
							picturesprite_chara_face.spriteName = "chara_miwa01";
							speak.SetActive(true);
							speaktext.text = "くふふ…タロウマルさん\nミコさんと合流できて嬉しそうですね…\nお二人を見てるといつもの学校の光景が\n浮かんで少し安心しますよ…";
							sc.animation.CrossFade("chara_taromaru@sit5",0.3f);
						}
						
						if(js.equipitem[7]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_miwa00";
							speak.SetActive(true);
							speaktext.text = "私もオカ研で使っている白衣を\n着ていれば本気を出せるのですが…\nな～んて冗談ですよ…ふひひ…";
							sc.animation.CrossFade("chara_taromaru@sit5",0.3f);
						}
						
						if(js.equipitem[8]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_miwa00";
							speak.SetActive(true);
							speaktext.text = "お金が無限に出せるのは便利ですねぇ\nそれがあれば部費にも困らないです…\nまぁどうせここから脱出できたら\n消えちゃうんでしょうけど";
							sc.animation.CrossFade("chara_taromaru@sit5",0.3f);
						}
						
						if(js.equipitem[9]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_miwa00";
							picturesprite_chara_face.spriteName = "chara_miwa03";
							speak.SetActive(true);
							speaktext.text = "タロウマルさんはいい子なんですが\nマナーとかに弱そうな気がします…";
							sc.animation.CrossFade("chara_taromaru@sit5",0.3f);
						}
						
						if(js.equipitem[10]){
							CHARASTOP();
							charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_miwa00";
							speak.SetActive(true);
							speaktext.text = "甲冑の類はホラー要素…ひいては\nオカルト要素高くて嫌いじゃないですよ";
							sc.animation.CrossFade("chara_taromaru@sit5",0.3f);
						}
						
						if(js.equipitem[11]){
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_miwa00";
							picturesprite_chara_face.spriteName = "chara_miwa01";
							speak.SetActive(true);
							speaktext.text = "おおおおお！これはこれは\n私たちに近い臭いのする衣装ですね\nタロウマル君も是非オカルト研究会へ！";
							sc.animation.CrossFade("chara_taromaru@sit5",0.3f);
						}
					}
				}
				
			}
		}
		
		// Polled every frame after click handling. Each flag is cleared before its coroutine
		// starts, so one set triggers exactly one start. Because of else-if, if both are set in
		// the same frame, gameflag[2] waits for the next frame.
		if(js.gameflag[1]) {
			js.gameflag[1] = false;
			val = 0;
			StartCoroutine(speaknext());	
		}else if(js.gameflag[2]) {
			js.gameflag[2] = false;
			val = 0;
			StartCoroutine(speaknext2());
		}
		
		
	}
	/// <summary>
	/// Advances val by one and runs that step. After Update resets val to 0, the first start runs
	/// step 1, the purification fade. A later start with val still at 1 runs step 2, Miko's
	/// follow-up line. Any further start does nothing visible.
	/// </summary>
	public virtual IEnumerator speaknext() {
		val++;
		// Logs val + 1, so step 1 prints 2 and step 2 prints 3.
		print(val+1);
		if(val == 1) {
			// The icons stay hidden from step 1 until step 2 shows them again. SpeakFalse restores
			// iconitem but not iconset.
			iconset.SetActive(false);
			iconitem.SetActive(false);
			ef3 = fadein2.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			// Fade timeline: forward tween covers the screen, 0.5 s later the ghosts are removed
			// unseen, the tween reverses, and 0.5 s after that the overlay is deactivated. Total
			// time is 1.0 s.
			ef3.Play(true);
			fadein2.SetActive(true);
			yield return new WaitForSeconds(0.5f);
			ghostobj1.SetActive(false);
			ghostobj2.SetActive(false);
			ghostobj3.SetActive(false);
			ef3.Play(false);
			yield return new WaitForSeconds(0.5f);
			fadein2.SetActive(false);
			CHARASTOP();
			speak.SetActive(true);
			flame03.SetActive(true);
			flame02.SetActive(false);
			speaktext.text = "\n不気味な気配が祈りによって浄化された";
		}
		
		// val 2 is only reached on a second start, because the single increment above runs once
		// per start.
		if(val == 2) {
			BGMplay(0);
			chara_miko.animation.CrossFade("chara_miko@speak",0.3f);
			speaktext.text = "お！ご丁寧に柵まで消えてくれたわ！\nともあれこれで先に進めるみたいね\nんじゃいきましょ";
			flame03.SetActive(false);
			flame02.SetActive(true);
			iconset.SetActive(true);
			iconitem.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Same two-step pattern as speaknext, but for ghostobj4 and ghostobj5 and the flame04 message.
	/// Its second step also advances story state.
	/// </summary>
	public virtual IEnumerator speaknext2() {
		val++;
		print(val+1);
		if(val == 1) {
			iconset.SetActive(false);
			iconitem.SetActive(false);
			ef3 = fadein2.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef3.Play(true);
			fadein2.SetActive(true);
			yield return new WaitForSeconds(0.5f);
			ghostobj4.SetActive(false);
			ghostobj5.SetActive(false);
			ef3.Play(false);
			yield return new WaitForSeconds(0.5f);
			fadein2.SetActive(false);
			CHARASTOP();
			speak.SetActive(true);
			flame04.SetActive(true);
			flame02.SetActive(false);
			speaktext.text = "\n不気味な気配が祈りによって浄化された";
		}
		
		if(val == 2) {
			// ANOTHER runs alongside this step: it plays clip 5 and shows anotheropen for three
			// seconds while Neo's portrait and line are already set.
			StartCoroutine(ANOTHER());
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_neo00";
			picturesprite_chara_face.spriteName = "chara_neo03";
			speaktext.text = "うう…ん…？\n何か思い出せそうな気がする…？\n少し私に時間をくれないか…";
			chara_neo.animation.CrossFade("chara_miko@think",0.3f);
			flame04.SetActive(false);
			flame02.SetActive(true);
			iconset.SetActive(true);
			iconitem.SetActive(true);
			
			// Saves progress in StageSaveFlag.stage00sio. Setting gameflag[3] switches Neo's click
			// dialogue in Update to the gameflag[3] lines for both characters.
			StageSaveFlag.stage00sio = 1;
			js.gameflag[3] = true;
		}
		
	}
	
	//hit
	public virtual GameObject CLICK() {
		// Casts from Camera.main through the cursor up to 100 world units and returns the
		// GameObject owning the first collider hit, which may be a child rather than the
		// rigidbody's root. Camera.main needs a camera tagged MainCamera, otherwise this throws
		// NullReferenceException.
		Ray ray = new Ray();
		RaycastHit hit = new RaycastHit();
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit, 100)) {
			return hit.collider.gameObject;
		}
		else
			return null;
	}
	
	/// <summary>
	/// Freezes only the active character. Its puniCon component is disabled, flg is cleared, its
	/// spawned insObj and insObj2 are destroyed, clickstop is shown and item selection is hidden.
	/// The inactive character's controller is left as it is.
	/// </summary>
	public virtual void CHARASTOP() {
		giveup_icon.SetActive(false);
		action_icon.SetActive(false);
		twitter_icon.SetActive(false);
		change_icon.SetActive(false);
		// The same change_val split as in SpeakFalse. The two methods must stay symmetric, or
		// input will not come back after a dialogue closes.
		if(change_val == 0){
			((puniCon)UIcamera2_miko.GetComponent(typeof(puniCon))).enabled = false;
			((puniCon)UIcamera2_miko.GetComponent(typeof(puniCon))).flg = false;
			UnityEngine.Object.Destroy(((puniCon)UIcamera2_miko.GetComponent(typeof(puniCon))).insObj);
			UnityEngine.Object.Destroy(((puniCon)UIcamera2_miko.GetComponent(typeof(puniCon))).insObj2);
			clickstop_miko.SetActive(true);
			itemselect_miko.SetActive(false);
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		}else {
			((puniCon_taro)UIcamera2_taro.GetComponent(typeof(puniCon_taro))).enabled = false;
			((puniCon_taro)UIcamera2_taro.GetComponent(typeof(puniCon_taro))).flg = false;
			UnityEngine.Object.Destroy(((puniCon_taro)UIcamera2_taro.GetComponent(typeof(puniCon_taro))).insObj);
			UnityEngine.Object.Destroy(((puniCon_taro)UIcamera2_taro.GetComponent(typeof(puniCon_taro))).insObj2);
			clickstop_taro.SetActive(true);
			itemselect_taro.SetActive(false);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		}
	}
	
	/// <summary>
	/// Unity runs a trigger message that returns IEnumerator as a coroutine, so the waits below
	/// work. Timeline: fade starts, 0.6 s later the clear panel and clip 6 appear, 1.4 s later
	/// stage10 is saved and "stageselect" loads, 2.0 s in total.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other) {
		if(other.gameObject.name == "chara_miko2"){
			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			StageSaveFlag.stage10 = 1;
			Application.LoadLevel("stageselect");
		}
		
		// The same sequence for Taromaru. The name checks are exact and distinct, so only one
		// block runs per contact.
		if(other.gameObject.name == "chara_taro2"){
			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			StageSaveFlag.stage10 = 1;
			Application.LoadLevel("stageselect");
		}
	}
	
	/// <summary>
	/// Closes any dialogue. It clears the text, hides every picture and the window, restores the
	/// four icons and iconitem, re-enables the active character's controller, then returns the
	/// last-talked-to model (chara_val) to its idle clip.
	/// </summary>
	public virtual void SpeakFalse(){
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
		iconitem.SetActive(true);
		if(change_val == 0){
			//ミコ
			clickstop_miko.SetActive(false);
			((puniCon)UIcamera2_miko.GetComponent(typeof(puniCon))).enabled = true;
			itemselect_miko.SetActive(true);
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		}else{
			//タロウマル
			clickstop_taro.SetActive(false);
			((puniCon_taro)UIcamera2_taro.GetComponent(typeof(puniCon_taro))).enabled = true;
			itemselect_taro.SetActive(true);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		}
		
		// chara_val 6 is the only case that drives several models: the four cats.
		if(chara_val == 0)
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		if(chara_val == 1)
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		if(chara_val == 2)
			chara_runaru.animation.CrossFade("chara_runaru@idel",0.3f);
		if(chara_val == 3)
			chara_kaicyo.animation.CrossFade("chara_runaru@sit",0.3f);
		if(chara_val == 4)
			chara_homare.animation.CrossFade("chara_homare@idel",0.3f);
		if(chara_val == 5)
			chara_bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		if(chara_val == 6){
			chara_cat.animation.CrossFade("chara_cat@idel",0.3f);
			chara_cat1.animation.CrossFade("chara_cat@idel",0.3f);
			chara_cat2.animation.CrossFade("chara_cat@idel",0.3f);
			chara_cat3.animation.CrossFade("chara_cat@idel",0.3f);
		}
		if(chara_val == 7)
			chara_neo.animation.CrossFade("chara_neo@idel",0.3f);
		if(chara_val == 8)
			chara_miwa.animation.CrossFade("chara_taromaru@sit",0.3f);
	}
	
	/// <summary>
	/// Shows the give-up confirmation and freezes the active character. GiveupOK or GiveupNG ends
	/// that state.
	/// </summary>
	public virtual void GiveupSel() {
		BGMplay(0);
		giveup.SetActive(true);
		CHARASTOP();
	}
	
	/// <summary>
	/// Leaves for stage select without writing any StageSaveFlag progress, unlike the clear path in
	/// OnTriggerEnter.
	/// </summary>
	public virtual void GiveupOK() {
		BGMplay(0);
		Application.LoadLevel("stageselect");
	}
	
	/// <summary>
	/// Plays clip 7, hides the confirmation and hands control back through SpeakFalse.
	/// </summary>
	public virtual void GiveupNG() {
		BGMplay(7);
		giveup.SetActive(false);
		SpeakFalse();
	}
	
	public virtual void TWT() {
		Application.OpenURL("http://twitter.com/share?url=http://game-studio.example/regebu_app.htm&text="+WWW.EscapeURL("現在９面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"));
	}
	
	/// <summary>
	/// Toggles the active character. Any value other than 1 counts as Miko active and switches to
	/// Taromaru. This method does not call CHARASTOP.
	/// </summary>
	public virtual void CHANGE () {
		if (change_val == 1) {
			itemselect_taro.SetActive(false);
			itemselect_miko.SetActive(true);
			// Only the active character's rigidbody is non-kinematic, so physics moves just that
			// one while the other stays put.
			chara_taromaru.rigidbody.isKinematic = true;
			chara_miko.rigidbody.isKinematic = false;
			((puniCon_taro)UIcamera_taro.GetComponent(typeof(puniCon_taro))).flg = false;
			// The outgoing character's controller on the UIcamera object has flg cleared and its
			// spawned objects destroyed.
			UnityEngine.Object.Destroy(((puniCon_taro)UIcamera_taro.GetComponent(typeof(puniCon_taro))).insObj);
			UnityEngine.Object.Destroy(((puniCon_taro)UIcamera_taro.GetComponent(typeof(puniCon_taro))).insObj2);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
			taro_set.SetActive(false);
			miko_set.SetActive(true);
			// change_val is written last, after the swap.
			change_val = 0;
		}else {
			itemselect_taro.SetActive(true);
			itemselect_miko.SetActive(false);
			chara_taromaru.rigidbody.isKinematic = false;
			chara_miko.rigidbody.isKinematic = true;
			((puniCon)UIcamera_miko.GetComponent(typeof(puniCon))).flg = false;
			UnityEngine.Object.Destroy(((puniCon)UIcamera_miko.GetComponent(typeof(puniCon))).insObj);
			UnityEngine.Object.Destroy(((puniCon)UIcamera_miko.GetComponent(typeof(puniCon))).insObj2);
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
			miko_set.SetActive(false);
			taro_set.SetActive(true);
			change_val = 1;
		}
	}
	
	/// <summary>
	/// Shows the anotheropen notice with clip 5 for three seconds and then hides it, independent of
	/// the dialogue state.
	/// </summary>
	public virtual IEnumerator ANOTHER(){
		BGMplay(5);
		anotheropen.SetActive(true);
		yield return new WaitForSeconds(3);
		anotheropen.SetActive(false);
	}
	
	/// <summary>
	/// Performs the active costume's action in a fixed pattern: freeze, animation wind-up, optional
	/// sound, enable action_col[i] for 0.1 s, wait, idle, then SpeakFalse. Each costume is a
	/// separate if, so several set flags would run back to back.
	/// </summary>
	public virtual IEnumerator ACTION () {
		if (change_val == 0) {
			if (js.equipitem[0]) {
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@action01",0.3f);
				yield return new WaitForSeconds(0.5f);
				// WakeUp makes the object's rigidbody active as soon as it is enabled, so contacts
				// during the 0.1 s window are processed. Example for index 0: 0.1 + 0.5 before the
				// collider, 0.1 active, 0.3 + 0.3 after, giving SpeakFalse at 1.3 s.
				action_col[0].SetActive(true);
				action_col[0].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[0].SetActive(false);
				yield return new WaitForSeconds(0.3f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[1]) {//チャイナドレス
				
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@china",0.3f);
				yield return new WaitForSeconds(0.5f);
				BGMplay(9);
				action_col[1].SetActive(true);
				action_col[1].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[1].SetActive(false);
				yield return new WaitForSeconds(0.3f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[2]) {//着ぐるみ
				
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@cat",0.3f);
				yield return new WaitForSeconds(0.1f);
				BGMplay(8);
				yield return new WaitForSeconds(0.3f);
				action_col[2].SetActive(true);
				action_col[2].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[2].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[3]) {//ミリタリー服
				
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@gun",0.3f);
				yield return new WaitForSeconds(0.3f);
				BGMplay(10);
				yield return new WaitForSeconds(0.1f);
				action_col[3].SetActive(true);
				action_col[3].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[3].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[4]) {//修道服
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@god",0.3f);
				yield return new WaitForSeconds(0.2f);
				BGMplay(11);
				yield return new WaitForSeconds(0.2f);
				action_col[4].SetActive(true);
				action_col[4].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[4].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			// Index 5 plays "chara_miko@kime" with no sound. Its two back-to-back waits add up to
			// 0.4 s before the collider.
			if (js.equipitem[5]) {
				
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@kime",0.3f);
				yield return new WaitForSeconds(0.1f);
				yield return new WaitForSeconds(0.3f);
				action_col[5].SetActive(true);
				action_col[5].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[5].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
		}else {
			// Taromaru's costume 6 reuses the "chara_miko@think" clip on his model and plays no
			// sound.
			if (js.equipitem[6]) {
				
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_miko@think",0.3f);
				yield return new WaitForSeconds(0.5f);
				
				action_col[6].SetActive(true);
				action_col[6].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[6].SetActive(false);
				yield return new WaitForSeconds(0.3f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			
			if (js.equipitem[7]) {
				
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_taro@docter",0.3f);
				yield return new WaitForSeconds(0.5f);
				BGMplay(1);
				action_col[7].SetActive(true);
				action_col[7].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[7].SetActive(false);
				yield return new WaitForSeconds(0.3f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			
			if (js.equipitem[8]) {//商人
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_taro@money",0.3f);
				yield return new WaitForSeconds(0.4f);
				BGMplay(12);
				action_col[8].SetActive(true);
				action_col[8].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[8].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			
			if (js.equipitem[9]) {//ウェイター
				
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_taro@waiter",0.3f);
				yield return new WaitForSeconds(0.1f);
				BGMplay(13);
				yield return new WaitForSeconds(0.3f);
				action_col[9].SetActive(true);
				action_col[9].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[9].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			
			if (js.equipitem[10]) {//西洋甲冑
				
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_taro@guard",0.3f);
				// Unlike the others, the sound here starts together with the animation, before the
				// 0.4 s wait.
				BGMplay(14);
				yield return new WaitForSeconds(0.4f);
				action_col[10].SetActive(true);
				action_col[10].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[10].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			
			// Timeline: 0.1 + 0.4 before the collider, 0.1 active, 0.6 + 0.3 after, giving
			// SpeakFalse at 1.5 s.
			if (js.equipitem[11]) {//山伏装束
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_taro@jump",0.3f);
				yield return new WaitForSeconds(0.4f);
				BGMplay(15);
				action_col[11].SetActive(true);
				action_col[11].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[11].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
		}
	}
	
	/// <summary>
	/// Replaces the clip and restarts the single audioSource, so each call cuts off whatever was
	/// playing. Every dialogue click uses index 0.
	/// </summary>
	public virtual void BGMplay(int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	/// <summary>
	/// The same as BGMplay, but on audioSource2 and the BGM2 array.
	/// </summary>
	public virtual void BGM2play(int BGMno) {
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	/// <summary>
	/// Resets the three state counters: Miko active (change_val 0), last companion Miko (chara_val
	/// 0), purification step 0.
	/// </summary>
	public virtual void Main () {
		chara_val = 0;
		val = 0;
		change_val = 0;
	}
}
