/*
 * Runs one stage from a single MonoBehaviour. Start seeds inventory and costume flags in the
 * shared Game_item_twin component and shows the goal message. Update raycasts each left click and
 * dispatches on the hit object's name to a scenery line, the box unlock or a companion
 * conversation chosen by the active character and the equipped costume. Almost every handler first
 * calls CHARASTOP to freeze the active character's input and hide the HUD, and SpeakFalse later
 * reverses it, so the two must stay paired. change_val says which character is in control and
 * chara_val which companion was spoken to, and both are read again when dialogue closes. Flags in
 * js.gameflag start the ghost-removal coroutines, ACTION plays costume moves through short-lived
 * colliders, and either playable character entering this object's trigger clears the stage.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Click_Stage09 : MonoBehaviour {
	//サウンド
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// BGM2 and audioSource2 carry the background track: Start plays or stops it from the sound
	/// setting, and BGM2play swaps its clip.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	
	//BGM音楽ボックス
	public GameObject BGMBOX;
	
	//UI
	public UILabel speaktext;
	/// <summary>
	/// speak is the dialogue panel and speaktext its label. Every handler shows it, and only
	/// SpeakFalse hides it and clears the text.
	/// </summary>
	public GameObject speak;
	/// <summary>
	/// flame is hidden when the box yields its costume. flame02 is the frame shown normally, and
	/// flame03 or flame04 replace it only for the ghost message of speaknext or speaknext2.
	/// </summary>
	public GameObject flame;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame04;
	public GameObject flame_tuto1;
	
	//ゲーム用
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
	
	//会話で使うフラグ
	public int chara_val;
	public int val;
	
	//会話時の画像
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
	
	//本編
	public GameObject mainchara;
	public GameObject ghostobj1;
	public GameObject ghostobj2;
	public GameObject ghostobj3;
	public GameObject ghostobj4;
	public GameObject ghostobj5;
	public GameObject stageclear;
	public GameObject stageclear2;
	
	//特殊演出用
	public GameObject anotheropen;
	public GameObject simbol;
	
	//ギブアップ
	public GameObject giveup;
	public GameObject giveup_icon;
	public GameObject action_icon;
	
	//行動
	public GameObject[] action_col = new GameObject[6];
	
	//Twitter
	public GameObject twitter_icon;
	
	//UIカメラ
	public GameObject UIcamera_miko;
	public GameObject UIcamera_taro;
	public GameObject UIcamera2_miko;
	public GameObject UIcamera2_taro;
	
	//移動
	public GameObject clickstop_miko;
	public GameObject clickstop_taro;
	
	/// <summary>
	/// The item-select object of the active character is shown. CHARASTOP hides it, and SpeakFalse
	/// and CHANGE show it again.
	/// </summary>
	public GameObject itemselect_miko;
	public GameObject itemselect_taro;
	
	/// <summary>
	/// CHANGE swaps miko_set and taro_set. change_val is 0 while Miko is in control and 1 while
	/// Taro is, and nearly every branch in this class reads it.
	/// </summary>
	public GameObject miko_set;
	public GameObject taro_set;
	public int change_val;
	
	public GameObject change_icon;
	
	//演出用
	public GameObject iconset;
	public GameObject iconitem;
	
	/// <summary>
	/// fadein covers the exit sequence and fadein2 the ghost removal. ef2 and ef3 are re-fetched
	/// from them each time they are used.
	/// </summary>
	public GameObject fadein;
	public GameObject fadein2;
	public TweenAlpha ef2;
	public TweenAlpha ef3;
	
	//フラグ＆イベント
	
	public GameObject aa;
	public Game_item_twin js;
	public GameObject sc;
	
	public void Start () {
		
		// js has to be found before any flag is touched. If aa lacks the component, js is null and
		// the writes below throw.
		js = aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;
		
		// A setting of 0 turns the music on and 1 turns it off. Any other value leaves BGMBOX and
		// audioSource2 as the scene left them.
		if(StageSaveFlag.soundONOFF == 0){
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
		}
		if(StageSaveFlag.soundONOFF == 1){
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
		}
		
		// Locking input here keeps the goal message below on screen until SpeakFalse closes it.
		CHARASTOP();
		BGMplay(0);
		
		// Grants inventory entries 0 to 3 and 5 to 8. item[9] stays false until the box is opened,
		// which the obj_box branch relies on.
		js.item[0] = true;
		js.item[1] = true;
		js.item[2] = true;
		js.item[3] = true;
		js.item[5] = true;
		js.item[6] = true;
		js.item[7] = true;
		js.item[8] = true;
		
		// One costume per character starts equipped: index 0 in Miko's range 0 to 5 and index 6 in
		// Taro's range 6 to 11. These are the ranges the conversation and ACTION branches test.
		js.equipitem[0] = true;
		js.equipitem[6] = true;
		
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]ステージ09　クリア条件\n「進める道がないか探そう」";
		
		
	}
	
	public void Update () {
		
		// Both second UI cameras are turned on every frame, so switching them off further down
		// lasts only until the next Update.
		UIcamera2_miko.SetActive(true);
		UIcamera2_taro.SetActive(true);
		
		// A click is resolved by a physics raycast. A click that hits nothing returns at once,
		// which also postpones the gameflag check at the end of Update by one frame.
		if(Input.GetMouseButtonDown(0)) {
			sc = CLICK();
			if(!sc) return;
			
			// A hit on Sel_col switches the second UI cameras off for the rest of this frame. No
			// return follows, but no later name matches, so only the gameflag check still runs.
			if(sc.name=="Sel_col"){
				UIcamera2_miko.SetActive(false);
				UIcamera2_taro.SetActive(false);
			}
			
			// The box has three outcomes: empty once item[9] is set, opened now if equipitem[8] is
			// worn, and locked otherwise. The return keeps the later name checks from running.
			if(sc.name=="obj_box"){
				if(js.item[9]){
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "\n　からっぽ！";
				}else{
					// Only equipitem[8] opens the box, and change_val is not tested.
					if(js.equipitem[8]){
						CHARASTOP();
						flame.SetActive(false);
						itempic.SetActive(true);
						picturesprite_item.spriteName = "Get_icon10";
						speak.SetActive(true);
						BGMplay(2);
						speaktext.text = "　\n[FFFF00]　　山伏装束を手に入れた！\n[FFFFFF]　霊験あらたかな感じがする…";
					
						// Setting item[9] both grants the costume and routes every later click on
						// the box to the empty message.
						js.item[9] = true;
					
						// The box's own Animation plays its open clip, so the collider it was
						// clicked through must carry that Animation.
						sc.animation.CrossFade("box@open");
					
						// chara_miko is activated once the box opens.
						chara_miko.SetActive(true);
					
					}else{
						CHARASTOP();
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "　がっちり閉じてて開かない\n　[FFFD77]割り算の答えとなる者が開けられる\n　[FFFFFF]…とよくわからないことが書いてある";
					}
				}
				return;

			}

			//ここから自由クリック
			
			//button
			if(sc.name=="button"){
				
				// From here each scenery name plays the click sound, locks input and picks one of
				// two lines by change_val (0 for Miko, anything else for Taro). Each handler ends
				// with return, so one click runs at most one of them.
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\n錆びついているのかしら\n簡単に動かなそうなボタンね";
				}else{
					speaktext.text = "\n女の子が乗っても動かないなら\n僕がのれば…軽いからダメかな？";
				}
				return;
				
			}
			
			//gamehouse_Game01
			if(sc.name=="gamehouse_Game01"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\nちょっと古い型のアーケードゲームね\n電源は…入ってないみたい";
				}else{
					speaktext.text = "\n僕は格闘ゲームよりシューティングかな\nあぁ…ゲームやりたかったなぁ";
				}
				return;
				
			}
			
			//gamehouse_Game02
			if(sc.name=="gamehouse_Game02"){
				
				// gamehouse_Game02 uses the same two lines as gamehouse_Game01, but the two
				// objects are matched by separate name checks.
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\nちょっと古い型のアーケードゲームね\n電源は…入ってないみたい";
				}else{
					speaktext.text = "\n僕は格闘ゲームよりシューティングかな\nあぁ…ゲームやりたかったなぁ";
				}
				return;
				
			}
			
			//gamehouse_TV
			if(sc.name=="gamehouse_TV"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\nこれブラウン管テレビだっけ？\n電源は入っていないっぽいわね";
				}else{
					speaktext.text = "\nあ…部室で使ってるのと同じ型だ\nレトロゲームにはこっちの方が合うよね";
				}
				return;
				
			}

			//gamehouse_Slot
			if(sc.name=="gamehouse_Slot"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\nメダルを入れて動かすタイプの\n古いルーレットのゲームよ";
				}else{
					speaktext.text = "\nメダルのルーレットだ…\nお金をいれても意味ないみたいだね";
				}
				return;
				
			}

			//plaza2_Beverages
			if(sc.name=="plaza2_Beverages"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\nこれまた古い自動販売機ね\n電源は入ってないみたいね";
				}else{
					speaktext.text = "\n古い自動販売機だなぁ…\nこっちは電源は入ってないんだね";
				}
				return;
				
			}
			
			//plaza_Board
			if(sc.name=="plaza_Board"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\n共同掲示板みたいなものかしら\n特に何か書かれてるわけでもないわね";
				}else{
					speaktext.text = "\n共同掲示板のようなものかな\n黒板のようなタイプみたい";
				}
				return;
				
			}
			
			//plaza_Stop
			if(sc.name=="plaza_Stop"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\nしっかりした板で封鎖されているわ\nなんだか先へは進めなさそうよ…";
				}else{
					speaktext.text = "\nしっかりした板で封鎖されているよ\n先へは進めなさそうだね…";
				}
				return;
				
			}
			
			//plaza_Busstop
			if(sc.name=="plaza_Busstop"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\n随分古びたバス停の標識柱ね\n「現在運行は休止しています」だって";
				}else{
					speaktext.text = "\nうわ…古いバス停の標識柱だ\n「現在運行は休止しています」だって";
				}
				return;
				
			}
			
			//plaza_Poster
			if(sc.name=="plaza_Poster"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\n時代を感じるポスターだわ\nもう何年もそのままなんでしょうね";
				}else{
					speaktext.text = "\n古い広告とかって面白いよね\nゲームのチラシとか好きだよ";
				}
				return;
				
			}
			
			//platform_Signboard01
			if(sc.name=="platform_Signboard01"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\nすっかり錆びついた駅名標ね…\n「きさらぎ」と書かれているわ";
				}else{
					speaktext.text = "\nすっかり錆びついた駅名標だね\nそれにしても「きさらぎ」ってどこ？";
				}
				return;
				
			}
			
			//platform_Signboard02
			if(sc.name=="platform_Signboard02"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\n随分ボロボロの駅名標ねぇ…\n「きさらぎ駅」ってどこよそれ";
				}else{
					speaktext.text = "\n随分ボロボロの駅名標だよね\n「きさらぎ駅」と書かれているよ";
				}
				return;
				
			}
			
			//Beverages
			if(sc.name=="Beverages"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\nへぇ…この自販機生きてるのね…\nでも全部売り切れになってるわ";
				}else{
					speaktext.text = "\n自動販売機だよ\nもう売り切れ状態みたい";
				}
				return;
				
			}
			
			//光
			if(sc.name=="Particle System"){
				
				// Matches any collider named Particle System and gives the same line whichever
				// character is active.
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n　なんだか禍々しい気を感じる…\n　[FFFD77]浄化でもできればいいのだが…";
				return;
				
			}
			
			//woodbox
			if(sc.name=="woodbox"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\n年季の入った木箱があるわね\n[FFFD77]ちょっとした衝撃で壊れそうだけど？";
				}else{
					speaktext.text = "\n年季の入った木箱だ…\n[FFFD77]ミコちゃんなら壊せるだろうね";
				}
				return;
				
			}
			
			//station_Dustbox
			if(sc.name=="station_Dustbox"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\n木製のゴミ箱みたいね…\n何年前から放置されてるのかしら";
				}else{
					speaktext.text = "\n木製のゴミ箱だ…何年もここで\nゴミを食べ続けてきたんだろうね";
				}
				return;
				
			}
			
			//station_Watch
			if(sc.name=="station_Watch"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\n仕事しなくなった時計ね\n壊れてるのか針はもう動いてないわ";
				}else{
					speaktext.text = "\nたぶん壊れてるんだと思う\n既に時を刻むのをやめているよ";
				}
				return;
				
			}
			
			//station_Poster04
			if(sc.name=="station_Poster04"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\n時刻表が貼られているけど\n機能しているかは怪しいものね";
				}else{
					speaktext.text = "\n時刻表が貼られてるけど\nそもそもこの駅って機能してるのかな";
				}
				return;
				
			}
			
			//Poster
			if(sc.name=="Poster"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\n相変わらず派手なポスターだけど\nもうこれに用事はないわよ";
				}else{
					speaktext.text = "\n色とりどりのポスターだ…\nとりあえずは関係なさそうかな";
				}
				return;
				
			}
			
			//office_radio
			if(sc.name=="office_radio"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\nラジオよね…\nノイズのようなものが聞こえるわ";
				}else{
					speaktext.text = "\nさっき謎の言葉を発したラジオだよ\n…今はノイズ音しか聞こえない";
				}
				return;
				
			}
			
			//office_bookstand
			if(sc.name=="office_bookstand"){
				
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				
				if(change_val == 0){
					speaktext.text = "\n随分ほこりをかぶった本棚ね\nでも特に用事はないわよ";
				}else{
					speaktext.text = "\n色々な本が入っているね\nもう動く気配はなさそうだよ";
				}
				return;
				
			}

			
			//会話
			
			//会話1
			if(sc.name=="chara_miko2"){
				// Miko's collider can be talked to only while Taro is in control. With change_val
				// 0 the click records chara_val and does nothing else.
				chara_val = 0;
				if(change_val == 0)return;
				BGMplay(0);
				// Each costume flag is tested with its own if, not else-if. If more than one flag
				// is true, every matching block runs and the last one's text, sprites and
				// animation remain. A costume with no block leaves only the click sound playing.
				if(js.equipitem[6]){
					CHARASTOP();
					charapic2.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara2.spriteName = "chara_miko+00";
					picturesprite_chara_face.spriteName = "chara_miko+01";
					speak.SetActive(true);
					speaktext.text = "さー！頑張って探索開始よ！\nそれにしても話しかけられる側に\n回るのは新鮮だわー";
					// The clicked object itself is animated through sc, so its collider must sit
					// on the object carrying the Animation.
					sc.animation.CrossFade("chara_miko@speak");
				}
				if(js.equipitem[7]){
					CHARASTOP();
					charapic2.SetActive(true);
					picturesprite_chara2.spriteName = "chara_miko+00";
					speak.SetActive(true);
					speaktext.text = "白衣ね私も着たことあるわよ\nどうよ？それ役に立つでしょ";
					sc.animation.CrossFade("chara_miko@speak");
				}
				if(js.equipitem[8]){
					CHARASTOP();
					charapic2.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara2.spriteName = "chara_miko+00";
					picturesprite_chara_face.spriteName = "chara_miko+01";
					speak.SetActive(true);
					speaktext.text = "あはははは！\n何よタロマルその恰好！その衣装が\n私の担当じゃなくてよかったわ";
					sc.animation.CrossFade("chara_miko@speak");
				}
				if(js.equipitem[9]){
					CHARASTOP();
					charapic2.SetActive(true);
					picturesprite_chara2.spriteName = "chara_miko+00";
					speak.SetActive(true);
					speaktext.text = "ふーん…悪くないんじゃない？\nでもちょっと狙いすぎっていうか\nあんまり恰好つけた感じはちょっとねぇ";
					sc.animation.CrossFade("chara_miko@speak");
				}
				if(js.equipitem[10]){
					CHARASTOP();
					charapic2.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara2.spriteName = "chara_miko+00";
					picturesprite_chara_face.spriteName = "chara_miko+04";
					speak.SetActive(true);
					speaktext.text = "び…びっくりした…\nなんつー恰好してんのよアンタ\nモンスターとかいるならともかく\n…って縁起でもないわね";
					sc.animation.CrossFade("chara_miko@speak");
				}
				if(js.equipitem[11]){
					CHARASTOP();
					charapic2.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara2.spriteName = "chara_miko+00";
					picturesprite_chara_face.spriteName = "chara_miko+01";
					speak.SetActive(true);
					speaktext.text = "やったわね！新しい衣装ゲットね\n今回アンタ大活躍じゃん\nでもそれどこでどう使うのかしら？";
					sc.animation.CrossFade("chara_miko@speak");
				}

			}
			
			//会話2
			if(sc.name=="chara_taro2"){
				// Taro's collider answers only while Miko is in control. With Taro active the
				// click just sets chara_val to 1.
				chara_val = 1;
				if(change_val == 0){
					BGMplay(0);
					if(js.equipitem[0]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_taromaru00";
						picturesprite_chara_face.spriteName = "chara_taromaru01";
						speak.SetActive(true);
						speaktext.text = "僕も一緒に頑張るよ！\n[FFFD77]僕の力が必要なときは画面上の\nCHANGEボタンで交代してね\n[FFFFFF]…なんかメタいこと言ってる気がする";
						sc.animation.CrossFade("chara_taromaru@speak");
					}
					if(js.equipitem[1]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_taromaru00";
						speak.SetActive(true);
						speaktext.text = "ちょっと離れてただけなのに\nなんだか久しぶりに感じるよ";
						sc.animation.CrossFade("chara_taromaru@speak");
					}
					if(js.equipitem[2]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_taromaru00";
						picturesprite_chara_face.spriteName = "chara_taromaru03";
						speak.SetActive(true);
						speaktext.text = "猫かぁ…\nそういえばミコちゃんと別れてから\nこっち側では猫は見なかったなぁ…\nいや…いたかも？んー…";
						sc.animation.CrossFade("chara_taromaru@speak");
					}
					if(js.equipitem[3]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_taromaru00";
						speak.SetActive(true);
						speaktext.text = "あ！それが新しく手に入れた衣装？\nへぇ…銃までおまけでついてるんだね";
						sc.animation.CrossFade("chara_taromaru@speak");
					}
					if(js.equipitem[4]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_taromaru00";
						picturesprite_chara_face.spriteName = "chara_taromaru01";
						speak.SetActive(true);
						speaktext.text = "そんな服も手に入れたんだ\nよく似合ってるよ！\nでもアニメとかゲームの聖職者って\n何故か結構戦ってるイメージが…";
						sc.animation.CrossFade("chara_taromaru@speak");
					}
				}
			}
			
			//会話3
			if(sc.name=="chara_runaru"){
				BGMplay(0);
				chara_val = 2;
				// Miko's lines cover costumes 0 to 4 and Taro's lines cover 6 to 11. With
				// equipitem[5] worn, the Miko branch shows nothing.
				if(change_val == 0){
					if(js.equipitem[0]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_runaru00";
						picturesprite_chara_face.spriteName = "chara_runaru03";
						speak.SetActive(true);
						speaktext.text = "偽者かぁ…ってことはそっくりに\n変身する力を持ってるのかな\nでもそういうのって大抵は内面までは\n上手く化けられないものだよね";
						sc.animation.CrossFade("chara_runaru@speak");
					}
					if(js.equipitem[1]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_runaru00";
						speak.SetActive(true);
						speaktext.text = "チャイナドレスって一言に言っても\nミコちゃんの着てるミニのタイプもあれば\nロングタイプのとかもあるんだよね";
						sc.animation.CrossFade("chara_runaru@speak");
					}
					if(js.equipitem[2]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_runaru00";
						speak.SetActive(true);
						speaktext.text = "見た感じここに住みついてる猫は\nどうやら４匹みたいだね\n…たぶん…だけど";
						sc.animation.CrossFade("chara_runaru@speak");
					}
					if(js.equipitem[3]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_runaru00";
						picturesprite_chara_face.spriteName = "chara_runaru04";
						speak.SetActive(true);
						speaktext.text = "え？さっきの謎の道で\n何かを銃声でおっぱらった？\n何かいたのかな？でもあの爆音は\n誰でも最初はびっくりするよ";
						sc.animation.CrossFade("chara_runaru@speak");
					}
					if(js.equipitem[4]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_runaru00";
						picturesprite_chara_face.spriteName = "chara_runaru01";
						speak.SetActive(true);
						speaktext.text = "祈る以外にも悪霊払いとかできそうだね\nなんというか聖属性っ！…って感じ？\nほら…前は巫女服でそんなことできたから";
						sc.animation.CrossFade("chara_runaru@speak");
					}
				}else{
					if(js.equipitem[6]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_runaru00";
						speak.SetActive(true);
						speaktext.text = "そうだね…情報取集は大事だよ\n何気ない雑談が後々謎解きの鍵に\nなったりするかもしれないし";
						sc.animation.CrossFade("chara_runaru@speak");
					}
					if(js.equipitem[7]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_runaru00";
						speak.SetActive(true);
						speaktext.text = "白衣といえば前回を思い出すね\nさっきのネオさんと細目の生徒会長以外は\nみんな前回巻き込まれてるからついつい\n前の思い出話をしちゃうんじゃないかな";
						sc.animation.CrossFade("chara_runaru@speak");
					}
					if(js.equipitem[8]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_runaru00";
						picturesprite_chara_face.spriteName = "chara_runaru03";
						speak.SetActive(true);
						speaktext.text = "うーん…その服はちょっと…\nタロウマル君にはもっと可愛い服の方が\n似合うと思うんだけど…\nえ？生徒会長も似たようなこと言ってた？";
						sc.animation.CrossFade("chara_runaru@speak");
					}
					if(js.equipitem[9]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_runaru00";
						picturesprite_chara_face.spriteName = "chara_runaru01";
						speak.SetActive(true);
						speaktext.text = "いいねいいね！\nウェイターさん？執事さん？\nどちらにしても私みたいな女子の\n大好物な衣装だと思うよ";
						sc.animation.CrossFade("chara_runaru@speak");
					}
					if(js.equipitem[10]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_runaru00";
						speak.SetActive(true);
						speaktext.text = "なんだかダメージ受けたら\n下着姿になりそうな衣装だね\n魔界の村で戦ってそうな感じの…";
						sc.animation.CrossFade("chara_runaru@speak");
					}
					if(js.equipitem[11]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_runaru00";
						speak.SetActive(true);
						speaktext.text = "和風！って感じの衣装だね\nいいな…私も変身能力に選ばれたかったよ";
						sc.animation.CrossFade("chara_runaru@speak");
					}
				}
			}
			
			//会話4
			if(sc.name=="chara_kaicyo"){
				
				BGMplay(0);
				// chara_val 3 makes SpeakFalse later return this character to the clip named
				// chara_runaru@sit. That matches the chara_runaru@sit2 clips used below, so the
				// Animation here must hold clips under those names.
				chara_val = 3;
				
				if(change_val == 0){
					if(js.equipitem[0]){
						CHARASTOP();
						// This companion's portrait goes to the second body slot, charapic2 and
						// picturesprite_chara2, rather than charapic.
						charapic2.SetActive(true);
						picturesprite_chara2.spriteName = "chara_kaicyo00";
						speak.SetActive(true);
						speaktext.text = "たしかミコさん…でよかったですね？\nあなたのお力を拝見させてもらいます";
						sc.animation.CrossFade("chara_runaru@sit2");
					}
					if(js.equipitem[1]){
						CHARASTOP();
						charapic2.SetActive(true);
						picturesprite_chara2.spriteName = "chara_kaicyo00";
						speak.SetActive(true);
						speaktext.text = "私はあまり体は強い方ではないので…\nでも体育会系にみえるあなたが\nレトロゲーム部所属なのは何故ですかね";
						sc.animation.CrossFade("chara_runaru@sit2");
					}
					if(js.equipitem[2]){
						CHARASTOP();
						charapic2.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara2.spriteName = "chara_kaicyo00";
						picturesprite_chara_face.spriteName = "chara_kaicyo03";
						speak.SetActive(true);
						speaktext.text = "猫…ですか…そういえば何かの光景に\n違和感を覚えたのですが\nちょっと忘れてしまいました…";
						sc.animation.CrossFade("chara_runaru@sit2");
					}
					if(js.equipitem[3]){
						CHARASTOP();
						charapic2.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara2.spriteName = "chara_kaicyo00";
						picturesprite_chara_face.spriteName = "chara_kaicyo02";
						speak.SetActive(true);
						speaktext.text = "ん？手に持っているそれはおもちゃです？\nそんなもの学校に持ってきてたら\n真っ先に取り上げて\nしかるべき処分をするところですよ";
						sc.animation.CrossFade("chara_runaru@sit2");
					}
					if(js.equipitem[4]){
						CHARASTOP();
						charapic2.SetActive(true);
						picturesprite_chara2.spriteName = "chara_kaicyo00";
						speak.SetActive(true);
						speaktext.text = "私は仏教ですので宗教勧誘は…\nあ…違うんですね";
						sc.animation.CrossFade("chara_runaru@sit2");
					}
				}else{
					if(js.equipitem[6]){
						CHARASTOP();
						charapic2.SetActive(true);
						picturesprite_chara2.spriteName = "chara_kaicyo00";
						speak.SetActive(true);
						speaktext.text = "私たちはまだ互いのチーム間で\n起こってたことをまだはっきり\n把握してないですからね…\n集まって話し合う必要はあるでしょうね";
						sc.animation.CrossFade("chara_runaru@sit2");
					}
					if(js.equipitem[7]){
						CHARASTOP();
						charapic2.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara2.spriteName = "chara_kaicyo00";
						picturesprite_chara_face.spriteName = "chara_kaicyo03";
						speak.SetActive(true);
						speaktext.text = "結構その衣装役に立ってるようですね\nメガネが本体なような気もしますが…\n…私も早く帰ってメガネをかけたいです";
						sc.animation.CrossFade("chara_runaru@sit2");
					}
					if(js.equipitem[8]){
						CHARASTOP();
						charapic2.SetActive(true);
						picturesprite_chara2.spriteName = "chara_kaicyo00";
						speak.SetActive(true);
						speaktext.text = "廃村ではお金を持ってても\nやはり役に立たないものですね\n渡す相手がいないですから";
						sc.animation.CrossFade("chara_runaru@sit2");
					}
					if(js.equipitem[9]){
						CHARASTOP();
						charapic2.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara2.spriteName = "chara_kaicyo00";
						picturesprite_chara_face.spriteName = "chara_kaicyo02";
						speak.SetActive(true);
						speaktext.text = "え？私が実は腐女子なんじゃないかって？\nな…なにをバカなことをッ！？\n君もあんな部にいるから\n毒されてしまうんです！";
						sc.animation.CrossFade("chara_runaru@sit2");
					}
					if(js.equipitem[10]){
						CHARASTOP();
						charapic2.SetActive(true);
						picturesprite_chara2.spriteName = "chara_kaicyo00";
						speak.SetActive(true);
						speaktext.text = "しかしなんでそんな衣装がここに…？\nといったようなものが多いですね\nそこは深く気にしちゃ駄目なんでしょうけど";
						sc.animation.CrossFade("chara_runaru@sit2");
					}
					if(js.equipitem[11]){
						CHARASTOP();
						charapic2.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara2.spriteName = "chara_kaicyo00";
						picturesprite_chara_face.spriteName = "chara_kaicyo03";
						speak.SetActive(true);
						speaktext.text = "おや？新しい衣装ですね？\n犯人見つけという最終局面でも\nまだ手に入るのですね";
						sc.animation.CrossFade("chara_runaru@sit2");
					}
				}
			}
			
			//会話5
			if(sc.name=="chara_homare"){
				
				BGMplay(0);
				chara_val = 4;
				
				if(change_val == 0){
					if(js.equipitem[0]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_homare00";
						speak.SetActive(true);
						speaktext.text = "ミコ君か…\nそっちでも色々あった様子だな\nタロウマル君に聞いたかもしれんが\nこちらでも色々あってな";
						sc.animation.CrossFade("chara_homare@speak");
					}
					if(js.equipitem[1]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_homare00";
						speak.SetActive(true);
						speaktext.text = "それにしても服を着替えるだけで\n不思議な力が発揮されるというのは\n…いったいどういうことやら";
						sc.animation.CrossFade("chara_homare@speak");
					}
					if(js.equipitem[2]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_homare00";
						speak.SetActive(true);
						speaktext.text = "ふむ…猫か\n私は犬派だがね";
						sc.animation.CrossFade("chara_homare@speak");
					}
					if(js.equipitem[3]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_homare00";
						speak.SetActive(true);
						speaktext.text = "ミコ君…[DF5464]それモデルガンだったのだな…\nそれの出す大きな音には\n流石の私もびっくりしたぞ…\nいやもう分かれば怖くはないが[FFFFFF]";
						sc.animation.CrossFade("chara_homare@speak");
					}
					if(js.equipitem[4]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_homare00";
						speak.SetActive(true);
						speaktext.text = "そう日頃から祈るなんてことはあるまい\n人は都合がいいときくらいしか\n神様に思いを馳せないものだからな";
						sc.animation.CrossFade("chara_homare@speak");
					}
				}else{
					if(js.equipitem[6]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_homare00";
						speak.SetActive(true);
						speaktext.text = "ラジオがあんなことを伝えるとはな\nともあれタロウマル君\n我々の命運は君にかかっているぞ\nむろん協力は惜しまないつもりだが…";
						sc.animation.CrossFade("chara_homare@speak");
					}
					if(js.equipitem[7]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_homare00";
						speak.SetActive(true);
						speaktext.text = "白衣は男でも女でも\n老若男女問わず着こなせる\nまさに万能ファッションだとは思うぞ";
						sc.animation.CrossFade("chara_homare@speak");
					}
					if(js.equipitem[8]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_homare00";
						speak.SetActive(true);
						speaktext.text = "商いというのは売る者と\n買う者がいて初めて成り立つのだ\nここではそう役に立つまい";
						sc.animation.CrossFade("chara_homare@speak");
					}
					if(js.equipitem[9]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_homare00";
						speak.SetActive(true);
						speaktext.text = "水が出せるのは便利だな\nそれだけで生存率はあがるものだ…\nおっと…これは縁起でもないな";
						sc.animation.CrossFade("chara_homare@speak");
					}
					if(js.equipitem[10]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_homare00";
						speak.SetActive(true);
						speaktext.text = "とにかく重そうだな…その姿は…\nあまり無茶してはいかんぞ";
						sc.animation.CrossFade("chara_homare@speak");
					}
					if(js.equipitem[11]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_homare00";
						speak.SetActive(true);
						speaktext.text = "ほう…また新しい服が増えたのかね\nいったいこの異変は我々に\n何をさせようとしているのだろうな…";
						sc.animation.CrossFade("chara_homare@speak");
					}
				}
			}
			
			//会話6
			if(sc.name=="chara_bucyo"){
				
				BGMplay(0);
				chara_val = 5;
				
				if(change_val == 0){
					if(js.equipitem[0]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_bucyo00";
						speak.SetActive(true);
						speaktext.text = "無事合流できてよかったわ\nしかしまた厄介なことになったな\n…とにかく色々歩き回るしかないか\n広いから大変やろうけど";
						sc.animation.CrossFade("chara_bucyo@speak");
					}
					if(js.equipitem[1]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_bucyo00";
						speak.SetActive(true);
						speaktext.text = "「チャイナ服」やな\nキックで一部のモノは破壊できそうや\n外見的特徴はおだんごと真っ赤な色やろか";
						sc.animation.CrossFade("chara_bucyo@speak");
					}
					if(js.equipitem[2]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_bucyo00";
						speak.SetActive(true);
						speaktext.text = "「着ぐるみ」やな\n身も心も猫で猫の気持ちが分かるとか？\nしかしそれにしても真っ白やなぁ～";
						sc.animation.CrossFade("chara_bucyo@speak");
					}
					if(js.equipitem[3]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_bucyo00";
						picturesprite_chara_face.spriteName = "chara_bucyo01";
						speak.SetActive(true);
						speaktext.text = "「ミリタリー服」やな\n迷彩カモフラージュ率があがりそうやな\nモデルガンもついとるんか空砲くらいは\n撃てそうやなぁ…やかましそうやけど";
						sc.animation.CrossFade("chara_bucyo@speak");
					}
					if(js.equipitem[4]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_bucyo00";
						picturesprite_chara_face.spriteName = "chara_bucyo01";
						speak.SetActive(true);
						speaktext.text = "お！「修道服」やな\n黒やなくて青なんやなー\n祈れそうやけど祈る対象なんか\nどっかにあるんかな？";
						sc.animation.CrossFade("chara_bucyo@speak");
					}
				}else{
					if(js.equipitem[6]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_bucyo00";
						speak.SetActive(true);
						speaktext.text = "タロウマル君もコスプレできるんか！\n君は老け顔の俺と違って童顔でええな…\nよし衣装の説明は任せときや";
						sc.animation.CrossFade("chara_bucyo@speak");
					}
					if(js.equipitem[7]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_bucyo00";
						speak.SetActive(true);
						speaktext.text = "「学者白衣」やな\n文字が見えるようになるはずや\n本とか黒板とかで役立つんやないか？\n前回の白衣もそうやったしな";
						sc.animation.CrossFade("chara_bucyo@speak");
					}
					if(js.equipitem[8]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_bucyo00";
						picturesprite_chara_face.spriteName = "chara_bucyo01";
						speak.SetActive(true);
						speaktext.text = "へぇ「商人服」か\nその財布から小銭を出して\n正面のものに使えるみたいやな\nどやさ！";
						sc.animation.CrossFade("chara_bucyo@speak");
					}
					if(js.equipitem[9]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_bucyo00";
						speak.SetActive(true);
						speaktext.text = "「ウェイター制服」やな\n手に持った銀の水差しから\n水を出せるみたいやな\n制服だけあって整った服装やな";
						sc.animation.CrossFade("chara_bucyo@speak");
					}
					if(js.equipitem[10]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_bucyo00";
						picturesprite_chara_face.spriteName = "chara_bucyo01";
						speak.SetActive(true);
						speaktext.text = "「西洋甲冑」やないか\nとにかく重い！堅い！ってとこか？\nまさに全身鉄の塊で出来とるナイトやな";
						sc.animation.CrossFade("chara_bucyo@speak");
					}
					if(js.equipitem[11]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_bucyo00";
						picturesprite_chara_face.spriteName = "chara_bucyo03";
						speak.SetActive(true);
						speaktext.text = "「山伏衣装」か…修験者ってやつやろな\n修行のせいかか身軽になってそうや\nそれに霊感というか…第六感というか\nそういうのに特化してる気がするわ";
						sc.animation.CrossFade("chara_bucyo@speak");
					}
				}
			}
			
			//会話7
			if(sc.name=="chara_neo"){
				
				BGMplay(0);
				// The value 6 is skipped here. SpeakFalse uses 6 to reset all four cats at once.
				chara_val = 7;
				
				if(change_val == 0){
					// gameflag[3] is set only in the second step of speaknext2. Once it is true,
					// one fixed line per character replaces all of this companion's costume lines.
					if(js.gameflag[3]){
						CHARASTOP();
						charapic2.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara2.spriteName = "chara_neo00";
						picturesprite_chara_face.spriteName = "chara_neo06";
						speak.SetActive(true);
						speaktext.text = "ミコ…私は…私は…";
						sc.animation.CrossFade("chara_neo@speak");
					}else{
						if(js.equipitem[0]){
							CHARASTOP();
							charapic2.SetActive(true);
							picturesprite_chara2.spriteName = "chara_neo00";
							speak.SetActive(true);
							speaktext.text = "とりあえず散らかってた椅子は\n掃除しておいたぜ？\n本当はテーブルゲームとかする\n空間なんだろうなァ";
							sc.animation.CrossFade("chara_neo@speak");
						}
						if(js.equipitem[1]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_neo00";
							picturesprite_chara_face.spriteName = "chara_neo01";
							speak.SetActive(true);
							speaktext.text = "へへ…その姿みてると\nやっぱり格闘ゲーム連想しちゃうよな\nこんな状況じゃなかったらお前とまた\nゲームしたかった…かな";
							sc.animation.CrossFade("chara_neo@speak");
						}
						if(js.equipitem[2]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_neo00";
							picturesprite_chara_face.spriteName = "chara_neo01";
							speak.SetActive(true);
							speaktext.text = "お前って可愛いよなー";
							sc.animation.CrossFade("chara_neo@speak");
						}
						if(js.equipitem[3]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_neo00";
							picturesprite_chara_face.spriteName = "chara_neo01";
							speak.SetActive(true);
							speaktext.text = "へへっ目覚ましにはよかったけど\n流石にその音には慣れたんだぜ";
							sc.animation.CrossFade("chara_neo@speak");
						}
						if(js.equipitem[4]){
							CHARASTOP();
							charapic2.SetActive(true);
							picturesprite_chara2.spriteName = "chara_neo00";
							speak.SetActive(true);
							speaktext.text = "ゲームではよく見るよなシスターっての\n現実世界では私はみたことねぇや";
							sc.animation.CrossFade("chara_neo@speak");
						}
					}
				}else{
					if(js.gameflag[3]){
						CHARASTOP();
						charapic2.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara2.spriteName = "chara_neo00";
						picturesprite_chara_face.spriteName = "chara_neo06";
						speak.SetActive(true);
						speaktext.text = "私はひょっとしてもう…";
						sc.animation.CrossFade("chara_neo@speak");
					}else{
						if(js.equipitem[6]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_neo00";
							picturesprite_chara_face.spriteName = "chara_neo03";
							speak.SetActive(true);
							speaktext.text = "お前もミコの友達か？\nふーん…男…か\nまアイツとよくしてやってくれよ？";
							sc.animation.CrossFade("chara_neo@speak");
						}
						if(js.equipitem[7]){
							CHARASTOP();
							charapic2.SetActive(true);
							picturesprite_chara2.spriteName = "chara_neo00";
							speak.SetActive(true);
							speaktext.text = "白衣ってのは賢そうに見えるよな\nそういうのちょっと憧れるぜ\n私はあまり頭良くないからさ\n不良みたいなもんだし…";
							sc.animation.CrossFade("chara_neo@speak");
						}
						if(js.equipitem[8]){
							CHARASTOP();
							charapic2.SetActive(true);
							picturesprite_chara2.spriteName = "chara_neo00";
							speak.SetActive(true);
							speaktext.text = "うちの親が自営業なんだけどさ\nそんなような恰好してるぜ\n働くってのは大変なことなんだろな";
							sc.animation.CrossFade("chara_neo@speak");
						}
						if(js.equipitem[9]){
							CHARASTOP();
							charapic2.SetActive(true);
							picturesprite_chara2.spriteName = "chara_neo00";
							speak.SetActive(true);
							speaktext.text = "ふーん…喫茶店かなにかか？\nそんな恰好をした給仕さんがいる\nようなお店に縁はないけどなー";
							sc.animation.CrossFade("chara_neo@speak");
						}
						if(js.equipitem[10]){
							CHARASTOP();
							charapic2.SetActive(true);
							picturesprite_chara2.spriteName = "chara_neo00";
							speak.SetActive(true);
							speaktext.text = "こりゃあ重そうな衣装だな\n[FFFD77]ふんばりゃ私が乗っても動かなかった\nあのボタンみたいなのが動くかもな…\n動きゃ何か変化が起こるとは思うけど";
							sc.animation.CrossFade("chara_neo@speak");
						}
						if(js.equipitem[11]){
							CHARASTOP();
							charapic2.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara2.spriteName = "chara_neo00";
							picturesprite_chara_face.spriteName = "chara_neo03";
							speak.SetActive(true);
							speaktext.text = "うっ…なんか変な力を感じる？\nあまり見て欲しくないぜ…";
							sc.animation.CrossFade("chara_neo@speak");
						}
					}
				}
			}
			
			//会話8
			if(sc.name=="chara_miwa"){
				
				BGMplay(0);
				// chara_val 8 makes SpeakFalse use the clip named chara_taromaru@sit, in line with
				// the chara_taromaru@sit5 clips played here.
				chara_val = 8;
				
				if(change_val == 0){
					if(js.equipitem[0]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_miwa00";
						picturesprite_chara_face.spriteName = "chara_miwa01";
						speak.SetActive(true);
						speaktext.text = "くひひ…ミコさんじゃないですか…\nふむふむ偽者探し…ですか？\nよくわかりませんが下準備は大事です\nまずは謎を解いて先に進みませう";
						sc.animation.CrossFade("chara_taromaru@sit5");
					}
					if(js.equipitem[1]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_miwa00";
						picturesprite_chara_face.spriteName = "chara_miwa02";
						speak.SetActive(true);
						speaktext.text = "くふふふふ…\nなんだか攻撃的な衣装ですね\n嫌な記憶がよみがえります\nあなたには色々と壊されましたからネ";
						sc.animation.CrossFade("chara_taromaru@sit5");
					}
					if(js.equipitem[2]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_miwa00";
						speak.SetActive(true);
						speaktext.text = "ふ…うふふ…猫ですね\n魔女の使い魔とか神の使途とか…\n何かとオカルト要素のある生き物ですし\n嫌いじゃないですよ";
						sc.animation.CrossFade("chara_taromaru@sit5");
					}
					if(js.equipitem[3]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_miwa00";
						picturesprite_chara_face.spriteName = "chara_miwa04";
						speak.SetActive(true);
						speaktext.text = "ひぃ…！\nう…撃たないでぇ！\nえ…？おもちゃなんですか…？";
						sc.animation.CrossFade("chara_taromaru@sit5");
					}
					if(js.equipitem[4]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_miwa00";
						speak.SetActive(true);
						speaktext.text = "私は冒涜なことを数多くしましたし\n今更神に懺悔なんかしませんよ\nあ…でも邪神とかには興味あります";
						sc.animation.CrossFade("chara_taromaru@sit5");
					}
				}else{
					if(js.equipitem[6]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_miwa00";
						picturesprite_chara_face.spriteName = "chara_miwa01";
						speak.SetActive(true);
						speaktext.text = "くふふ…タロウマルさん\nミコさんと合流できて嬉しそうですね…\nお二人を見てるといつもの学校の光景が\n浮かんで少し安心しますよ…";
						sc.animation.CrossFade("chara_taromaru@sit5");
					}
					if(js.equipitem[7]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_miwa00";
						speak.SetActive(true);
						speaktext.text = "私もオカ研で使っている白衣を\n着ていれば本気を出せるのですが…\nな～んて冗談ですよ…ふひひ…";
						sc.animation.CrossFade("chara_taromaru@sit5");
					}
					if(js.equipitem[8]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_miwa00";
						speak.SetActive(true);
						speaktext.text = "お金が無限に出せるのは便利ですねぇ\nそれがあれば部費にも困らないです…\nまぁどうせここから脱出できたら\n消えちゃうんでしょうけど";
						sc.animation.CrossFade("chara_taromaru@sit5");
					}
					if(js.equipitem[9]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_miwa00";
						picturesprite_chara_face.spriteName = "chara_miwa03";
						speak.SetActive(true);
						speaktext.text = "タロウマルさんはいい子なんですが\nマナーとかに弱そうな気がします…";
						sc.animation.CrossFade("chara_taromaru@sit5");
					}
					if(js.equipitem[10]){
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_miwa00";
						speak.SetActive(true);
						speaktext.text = "甲冑の類はホラー要素…ひいては\nオカルト要素高くて嫌いじゃないですよ";
						sc.animation.CrossFade("chara_taromaru@sit5");
					}
					if(js.equipitem[11]){
						CHARASTOP();
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_miwa00";
						picturesprite_chara_face.spriteName = "chara_miwa01";
						speak.SetActive(true);
						speaktext.text = "おおおおお！これはこれは\n私たちに近い臭いのする衣装ですね\nタロウマル君も是非オカルト研究会へ！";
						sc.animation.CrossFade("chara_taromaru@sit5");
					}
				}

			}
			
		}
		
		// Each flag is cleared as soon as it is seen, so its coroutine starts once per raise.
		// Resetting val to 0 makes the first call run step 1. Because of the else-if, if both
		// flags are true in the same frame, gameflag[2] is handled on the next frame.
		if(js.gameflag[1]){
			js.gameflag[1] = false;
			val = 0;
			StartCoroutine(speaknext());
			
		}else if(js.gameflag[2]){
			js.gameflag[2] = false;
			val = 0;
			StartCoroutine(speaknext2());
		}
		
	}
	
	/// <summary>
	/// Each call advances val by one and runs the matching step. The call from Update, with val at
	/// 0, runs the fade. A later call made with val at 1 runs the closing line, and calls past that
	/// match no step. The print logs val+1.
	/// </summary>
	public IEnumerator speaknext(){
		val++;
		print(val+1);
		if(val == 1){
			iconset.SetActive(false);
			iconitem.SetActive(false);
			
			// The overlay fades in, and at 0.5 s the ghosts are hidden while it covers the view.
			// The tween then plays backward, and after another 0.5 s the overlay is switched off,
			// so the whole swap takes one second.
			ef3 = fadein2.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef3.Play(true);
			fadein2.SetActive(true);
			
			yield return new WaitForSeconds(0.5F);
			ghostobj1.SetActive(false);
			ghostobj2.SetActive(false);
			ghostobj3.SetActive(false);
			ef3.Play(false);
			yield return new WaitForSeconds(0.5F);
			fadein2.SetActive(false);
			
			// Input is locked only after the fade, so the message that follows stays until the
			// next step or SpeakFalse.
			CHARASTOP();
			speak.SetActive(true);
			flame03.SetActive(true);
			flame02.SetActive(false);
			speaktext.text = "\n不気味な気配が祈りによって浄化された";
			
		}
		// The second step keeps the panel open, swaps the frame back to flame02 and restores the
		// icons that the first step hid.
		if(val == 2){
			BGMplay(0);
			chara_miko.animation.CrossFade("chara_miko@speak");
			speaktext.text = "お！ご丁寧に柵まで消えてくれたわ！\nともあれこれで先に進めるみたいね\nんじゃいきましょ";
			flame03.SetActive(false);
			flame02.SetActive(true);
			iconset.SetActive(true);
			iconitem.SetActive(true);
		}
	}
	

	/// <summary>
	/// Works like speaknext, but removes ghostobj4 and ghostobj5, uses flame04 and ends in a
	/// different second step.
	/// </summary>
	public IEnumerator speaknext2(){
		val++;
		print(val+1);
		if(val == 1){
			iconset.SetActive(false);
			iconitem.SetActive(false);
			
			ef3 = fadein2.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef3.Play(true);
			fadein2.SetActive(true);
			
			yield return new WaitForSeconds(0.5F);
			ghostobj4.SetActive(false);
			ghostobj5.SetActive(false);
			ef3.Play(false);
			yield return new WaitForSeconds(0.5F);
			fadein2.SetActive(false);
			
			CHARASTOP();
			speak.SetActive(true);
			flame04.SetActive(true);
			flame02.SetActive(false);
			speaktext.text = "\n不気味な気配が祈りによって浄化された";
			
		}
		if(val == 2){
			// ANOTHER runs as its own coroutine, so this step goes on without waiting for its
			// three seconds.
			StartCoroutine(ANOTHER());
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_neo00";
			picturesprite_chara_face.spriteName = "chara_neo03";
			speaktext.text = "うう…ん…？\n何か思い出せそうな気がする…？\n少し私に時間をくれないか…";
			chara_neo.animation.CrossFade("chara_miko@think");
			flame04.SetActive(false);
			flame02.SetActive(true);
			iconset.SetActive(true);
			iconitem.SetActive(true);
			
			// Persists stage00sio as 1 in StageSaveFlag. It also raises gameflag[3], which
			// switches the companion named Neo to its fixed lines from the next click on.
			StageSaveFlag.stage00sio = 1;
			js.gameflag[3] = true;
		}
	}

	/// <summary>
	/// Casts a ray from the main camera through the mouse position, up to 100 units, and returns
	/// the GameObject of the first collider hit, or null. Camera.main needs a camera tagged
	/// MainCamera in the scene.
	/// </summary>
	public GameObject CLICK(){
		Ray ray = new Ray();
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		
		if(Physics.Raycast(ray, out hit, 100)){
			return hit.collider.gameObject;
		}else{
			return null;
		}
	}
	
	/// <summary>
	/// Locks the active character and hides the HUD. Because the branch follows change_val, it has
	/// to run while change_val still names the character in control; CHANGE does not call it.
	/// </summary>
	public void CHARASTOP(){

		giveup_icon.SetActive(false);
		action_icon.SetActive(false);
		twitter_icon.SetActive(false);
		
		change_icon.SetActive(false);
		
		if(change_val == 0){
			(UIcamera2_miko.GetComponent(typeof(puniCon)) as puniCon).enabled = false;
			(UIcamera2_miko.GetComponent(typeof(puniCon)) as puniCon).flg = false;
			// Destroys the two objects spawned by the drag controller, so nothing it created stays
			// on screen while input is off.
			Destroy((UIcamera2_miko.GetComponent(typeof(puniCon)) as puniCon).insObj);
			Destroy((UIcamera2_miko.GetComponent(typeof(puniCon)) as puniCon).insObj2);
			// The clickstop object is activated here and deactivated only by SpeakFalse.
			clickstop_miko.SetActive(true);
			
			itemselect_miko.SetActive(false);
			
			chara_miko.animation.CrossFade("chara_miko@idel");
			
		}else{
			(UIcamera2_taro.GetComponent(typeof(puniCon_taro)) as puniCon_taro).enabled = false;
			(UIcamera2_taro.GetComponent(typeof(puniCon_taro)) as puniCon_taro).flg = false;
			Destroy((UIcamera2_taro.GetComponent(typeof(puniCon_taro)) as puniCon_taro).insObj);
			Destroy((UIcamera2_taro.GetComponent(typeof(puniCon_taro)) as puniCon_taro).insObj2);
			clickstop_taro.SetActive(true);
			
			itemselect_taro.SetActive(false);
			
			chara_taromaru.animation.CrossFade("chara_taromaru@idel");
		}

	}
	
	/// <summary>
	/// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine. When either playable
	/// character's collider enters, the screen fades and input locks. After 0.6 s the clear banner
	/// and sound 6 appear, and after a further 1.4 s, two seconds in all, the next stage is
	/// unlocked and the stage select loads. Colliders with other names are ignored.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other) {
		
		if(other.gameObject.name == "chara_miko2"){
			
			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			fadein.SetActive(true);
			
			CHARASTOP();
			
			yield return new WaitForSeconds(0.6F);
			stageclear.SetActive(true);
			
			BGMplay(6);
			
			yield return new WaitForSeconds(1.4F);
			// stage10 is set only on this path, so giving up never unlocks the next stage.
			StageSaveFlag.stage10 = 1;
			Application.LoadLevel("stageselect");
		}
		
		if(other.gameObject.name == "chara_taro2"){
			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			fadein.SetActive(true);
			
			CHARASTOP();
			
			yield return new WaitForSeconds(0.6F);
			stageclear.SetActive(true);
			BGMplay(6);
			
			yield return new WaitForSeconds(1.4F);
			StageSaveFlag.stage10 = 1;
			Application.LoadLevel("stageselect");
		}
		
	}
	
	/// <summary>
	/// Closes any dialogue and reverses CHARASTOP: it clears the text, hides every portrait and
	/// item picture, shows the HUD icons and re-enables the active character's drag controller. The
	/// controller's flg is left as CHARASTOP set it.
	/// </summary>
	public void SpeakFalse(){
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
		
		// The clickstop object and controller handled here follow change_val, so they match the
		// ones CHARASTOP disabled only if no CHANGE happened in between.
		if(change_val == 0){
			clickstop_miko.SetActive(false);
			(UIcamera2_miko.GetComponent(typeof(puniCon)) as puniCon).enabled = true;
			
			itemselect_miko.SetActive(true);
			
			chara_miko.animation.CrossFade("chara_miko@idel");
			
		}else{
			clickstop_taro.SetActive(false);
			(UIcamera2_taro.GetComponent(typeof(puniCon_taro)) as puniCon_taro).enabled = true;
			
			itemselect_taro.SetActive(true);
			
			chara_taromaru.animation.CrossFade("chara_taromaru@idel");
		}
		// After the active character goes idle, the companion named by chara_val returns to its
		// resting clip. For example, 3 plays chara_runaru@sit on chara_kaicyo, and 6 resets all
		// four cats. A value without a block changes nothing, and 0 repeats Miko's idle.
		if(chara_val == 0){
			chara_miko.animation.CrossFade("chara_miko@idel");
		}
		if(chara_val == 1){
			chara_taromaru.animation.CrossFade("chara_taromaru@idel");
		}
		if(chara_val == 2){
			chara_runaru.animation.CrossFade("chara_runaru@idel");
		}
		if(chara_val == 3){
			chara_kaicyo.animation.CrossFade("chara_runaru@sit");
		}
		if(chara_val == 4){
			chara_homare.animation.CrossFade("chara_homare@idel");
		}
		if(chara_val == 5){
			chara_bucyo.animation.CrossFade("chara_bucyo@idel");
		}
		if(chara_val == 6){
			chara_cat.animation.CrossFade("chara_cat@idel");
			chara_cat1.animation.CrossFade("chara_cat@idel");
			chara_cat2.animation.CrossFade("chara_cat@idel");
			chara_cat3.animation.CrossFade("chara_cat@idel");
		}
		if(chara_val == 7){
			chara_neo.animation.CrossFade("chara_neo@idel");
		}
		if(chara_val == 8){
			chara_miwa.animation.CrossFade("chara_taromaru@sit");
		}
	}
	

	/// <summary>
	/// Plays the click sound, opens the give-up panel and locks input, which GiveupNG later undoes.
	/// </summary>
	public void GiveupSel(){
		
		BGMplay(0);
		
		giveup.SetActive(true);
		
		CHARASTOP();
		
	}
	
	/// <summary>
	/// Leaves for the stage select without writing any stage flag.
	/// </summary>
	public void GiveupOK(){
		BGMplay(0);
		Application.LoadLevel("stageselect");
	}
	
	/// <summary>
	/// Plays sound 7, closes the panel and restores control through SpeakFalse.
	/// </summary>
	public void GiveupNG(){
		BGMplay(7);
		
		giveup.SetActive(false);
		
		SpeakFalse();
	}
	
	public void TWT(){
		Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text=" + WWW.EscapeURL("現在９面攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"));
	}
	
	/// <summary>
	/// Toggles control between the two characters. Only the active character keeps a non-kinematic
	/// rigidbody, so physics moves just that one. The outgoing character's controller on the
	/// UIcamera pair gets flg cleared and its spawned objects destroyed, and then idles. change_val
	/// flips last.
	/// </summary>
	public void CHANGE(){
		if(change_val == 1){
			
			itemselect_taro.SetActive(false);
			itemselect_miko.SetActive(true);
			
			chara_taromaru.rigidbody.isKinematic = true;
			chara_miko.rigidbody.isKinematic = false;
			(UIcamera_taro.GetComponent(typeof(puniCon_taro)) as puniCon_taro).flg = false;
			Destroy((UIcamera_taro.GetComponent(typeof(puniCon_taro)) as puniCon_taro).insObj);
			Destroy((UIcamera_taro.GetComponent(typeof(puniCon_taro)) as puniCon_taro).insObj2);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel");
			
			taro_set.SetActive(false);
			miko_set.SetActive(true);
			
			change_val = 0;
		}else{
			
			itemselect_taro.SetActive(true);
			itemselect_miko.SetActive(false);
			
			chara_taromaru.rigidbody.isKinematic = false;
			chara_miko.rigidbody.isKinematic = true;
			(UIcamera_miko.GetComponent(typeof(puniCon)) as puniCon).flg = false;
			Destroy((UIcamera_miko.GetComponent(typeof(puniCon)) as puniCon).insObj);
			Destroy((UIcamera_miko.GetComponent(typeof(puniCon)) as puniCon).insObj2);
			chara_miko.animation.CrossFade("chara_miko@idel");
			
			miko_set.SetActive(false);
			taro_set.SetActive(true);
			
			change_val = 1;
		}
	}

	/// <summary>
	/// Plays sound 5 and shows anotheropen for three seconds. It is started from the second step of
	/// speaknext2.
	/// </summary>
	public IEnumerator ANOTHER(){
		BGMplay(5);
		anotheropen.SetActive(true);
		
		yield return new WaitForSeconds(3);
		anotheropen.SetActive(false);
	}
	
	/// <summary>
	/// Plays the equipped costume's move for the character in control. Each block locks input,
	/// starts an animation, plays a sound, enables action_col[i] for 0.1 s and then idles and calls
	/// SpeakFalse. For costume 0 the waits are 0.1 + 0.5 + 0.1 + 0.3 + 0.3 = 1.3 s. Separate ifs
	/// mean several set flags would play back to back.
	/// </summary>
	public IEnumerator ACTION(){
		if(change_val == 0){
			if(js.equipitem[0]){
				CHARASTOP();
				yield return new WaitForSeconds(0.1F);
				chara_miko.animation.CrossFade("chara_miko@action01");
				yield return new WaitForSeconds(0.5F);
				action_col[0].SetActive(true);
				// WakeUp puts the collider's rigidbody back into simulation, so the brief enable
				// can register contacts even if the body had gone to sleep.
				action_col[0].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1F);
				action_col[0].SetActive(false);
				yield return new WaitForSeconds(0.3F);
				chara_miko.animation.CrossFade("chara_miko@idel");
				yield return new WaitForSeconds(0.3F);
				// SpeakFalse hands control back, so the move ends in the same state a closed
				// dialogue does.
				SpeakFalse();
			}
			if(js.equipitem[1]){
				CHARASTOP();
				yield return new WaitForSeconds(0.1F);
				chara_miko.animation.CrossFade("chara_miko@china");
				yield return new WaitForSeconds(0.5F);
				BGMplay(9);
				action_col[1].SetActive(true);
				action_col[1].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1F);
				action_col[1].SetActive(false);
				yield return new WaitForSeconds(0.3F);
				chara_miko.animation.CrossFade("chara_miko@idel");
				yield return new WaitForSeconds(0.3F);
				SpeakFalse();
			}
			// For the cat costume the sound comes 0.1 s after the animation, and the collider
			// opens at 0.5 s. The whole block runs 0.1 + 0.1 + 0.3 + 0.1 + 0.6 + 0.3 = 1.5 s.
			if(js.equipitem[2]){
				CHARASTOP();
				yield return new WaitForSeconds(0.1F);
				chara_miko.animation.CrossFade("chara_miko@cat");
				yield return new WaitForSeconds(0.1F);
				BGMplay(8);
				yield return new WaitForSeconds(0.3F);
				action_col[2].SetActive(true);
				action_col[2].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1F);
				action_col[2].SetActive(false);
				yield return new WaitForSeconds(0.6F);
				chara_miko.animation.CrossFade("chara_miko@idel");
				yield return new WaitForSeconds(0.3F);
				SpeakFalse();
			}
			if(js.equipitem[3]){
				CHARASTOP();
				yield return new WaitForSeconds(0.1F);
				chara_miko.animation.CrossFade("chara_miko@gun");
				yield return new WaitForSeconds(0.3F);
				BGMplay(10);
				yield return new WaitForSeconds(0.1F);
				action_col[3].SetActive(true);
				action_col[3].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1F);
				action_col[3].SetActive(false);
				yield return new WaitForSeconds(0.6F);
				chara_miko.animation.CrossFade("chara_miko@idel");
				yield return new WaitForSeconds(0.3F);
				SpeakFalse();
			}
			if(js.equipitem[4]){
				CHARASTOP();
				yield return new WaitForSeconds(0.1F);
				chara_miko.animation.CrossFade("chara_miko@god");
				yield return new WaitForSeconds(0.2F);
				BGMplay(11);
				yield return new WaitForSeconds(0.2F);
				action_col[4].SetActive(true);
				action_col[4].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1F);
				action_col[4].SetActive(false);
				yield return new WaitForSeconds(0.6F);
				chara_miko.animation.CrossFade("chara_miko@idel");
				yield return new WaitForSeconds(0.3F);
				SpeakFalse();
			}
			// Costume 5 plays no sound, and its two waits of 0.1 s and 0.3 s act as one 0.4 s
			// pause before the collider opens.
			if(js.equipitem[5]){
				CHARASTOP();
				yield return new WaitForSeconds(0.1F);
				chara_miko.animation.CrossFade("chara_miko@kime");
				yield return new WaitForSeconds(0.1F);
				yield return new WaitForSeconds(0.3F);
				action_col[5].SetActive(true);
				action_col[5].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1F);
				action_col[5].SetActive(false);
				yield return new WaitForSeconds(0.6F);
				chara_miko.animation.CrossFade("chara_miko@idel");
				yield return new WaitForSeconds(0.3F);
				SpeakFalse();
			}

		}else{
			if(js.equipitem[6]){
				CHARASTOP();
				yield return new WaitForSeconds(0.1F);
				// Taro's first costume cross-fades to a clip named chara_miko@think on Taro's own
				// Animation component.
				chara_taromaru.animation.CrossFade("chara_miko@think");
				yield return new WaitForSeconds(0.5F);
				action_col[6].SetActive(true);
				action_col[6].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1F);
				action_col[6].SetActive(false);
				yield return new WaitForSeconds(0.3F);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel");
				yield return new WaitForSeconds(0.3F);
				SpeakFalse();
			}
			if(js.equipitem[7]){
				CHARASTOP();
				yield return new WaitForSeconds(0.1F);
				chara_taromaru.animation.CrossFade("chara_taro@docter");
				yield return new WaitForSeconds(0.5F);
				BGMplay(1);
				action_col[7].SetActive(true);
				action_col[7].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1F);
				action_col[7].SetActive(false);
				yield return new WaitForSeconds(0.3F);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel");
				yield return new WaitForSeconds(0.3F);
				SpeakFalse();
			}
			if(js.equipitem[8]){
				CHARASTOP();
				yield return new WaitForSeconds(0.1F);
				chara_taromaru.animation.CrossFade("chara_taro@money");
				yield return new WaitForSeconds(0.4F);
				BGMplay(12);
				action_col[8].SetActive(true);
				action_col[8].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1F);
				action_col[8].SetActive(false);
				yield return new WaitForSeconds(0.6F);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel");
				yield return new WaitForSeconds(0.3F);
				SpeakFalse();
			}
			if(js.equipitem[9]){
				CHARASTOP();
				yield return new WaitForSeconds(0.1F);
				chara_taromaru.animation.CrossFade("chara_taro@waiter");
				yield return new WaitForSeconds(0.1F);
				BGMplay(13);
				yield return new WaitForSeconds(0.3F);
				action_col[9].SetActive(true);
				action_col[9].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1F);
				action_col[9].SetActive(false);
				yield return new WaitForSeconds(0.6F);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel");
				yield return new WaitForSeconds(0.3F);
				SpeakFalse();
			}
			if(js.equipitem[10]){
				CHARASTOP();
				yield return new WaitForSeconds(0.1F);
				chara_taromaru.animation.CrossFade("chara_taro@guard");
				// This costume's sound starts together with the animation rather than after a
				// wait.
				BGMplay(14);
				yield return new WaitForSeconds(0.4F);
				action_col[10].SetActive(true);
				action_col[10].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1F);
				action_col[10].SetActive(false);
				yield return new WaitForSeconds(0.6F);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel");
				yield return new WaitForSeconds(0.3F);
				SpeakFalse();
			}
			if(js.equipitem[11]){
				CHARASTOP();
				yield return new WaitForSeconds(0.1F);
				chara_taromaru.animation.CrossFade("chara_taro@jump");
				yield return new WaitForSeconds(0.4F);
				BGMplay(15);
				action_col[11].SetActive(true);
				action_col[11].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1F);
				action_col[11].SetActive(false);
				yield return new WaitForSeconds(0.6F);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel");
				yield return new WaitForSeconds(0.3F);
				SpeakFalse();
			}
		}
	}
	
    /// <summary>
    /// Puts BGM[BGMno] on audioSource and restarts it, so each call cuts off whatever that source
    /// was playing. BGMno must be a valid index into the Inspector-sized array, or the lookup
    /// throws.
    /// </summary>
    public void BGMplay(int BGMno){
    	audioSource.clip = BGM[BGMno];
    	audioSource.Play();
    }
    
    /// <summary>
    /// Works like BGMplay, but on the music source and the BGM2 array, so it replaces the
    /// background track.
    /// </summary>
    public void BGM2play(int BGMno){
    	audioSource2.clip = BGM2[BGMno];
    	audioSource2.Play();
    }
	
	

	/// <summary>
	/// Resets control to Miko (change_val 0), chara_val to 0 and the coroutine step counter to 0.
	/// Unity does not call a method by this name, so it runs only when invoked.
	/// </summary>
	public void Main () {
		chara_val = 0;
		val = 0;
		change_val = 0;
	}
}
