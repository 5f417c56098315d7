/*
 * Runs one escape-game stage: it reacts to clicks on scene objects with dialogue, animations,
 * short sounds and fades, and it ends the stage by saving a progress flag and loading the
 * stage-select scene. Update raycasts each left click and picks an action by the hit object's
 * name. Nearly every action first calls CHARASTOP, which freezes player control and hides the HUD
 * icons. SpeakFalse undoes that when a message closes. Coroutines (UP, DOWN, speaknext, ACTION,
 * OnTriggerEnter) chain timed steps with the shared fade tween ef2. The fields val and chara_val
 * carry dialogue progress and the last character spoken to between these calls.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Click_Stage02if : MonoBehaviour
{
	/// <summary>
	/// Clips played on audioSource by BGMplay, picked by index; most calls use index 0 as a click
	/// sound.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;

	/// <summary>
	/// Clips for the second source, audioSource2, which Start plays or silences from the saved
	/// sound setting.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;


	//character basic behaviour
	
	//文字コメント
	public UILabel speaktext;
	
	//指（スピーク）
	public GameObject speak;
	
	//エフェクト	
	public GameObject flame;
	
	//エフェクト	
	public GameObject flame02;

	//エフェクト	
	public GameObject flame03;

	//エフェクト	
	public GameObject flame_tuto1;

	//カメラ []	
	public GameObject UIcamera;
	
	//カメラ []	
	public GameObject UIcamera2;

	//クリックエフェクト	
	public GameObject cicon;
	
	//パスワード
	public GameObject passbord01;


	//キャラ
	public GameObject chara_miko;

	//キャラ
	public GameObject chara_miko2;

	//キャラ
	public GameObject chara_taromaru;

	//キャラ
	public GameObject chara_taro2;

	//キャラ
	public GameObject chara_runaru;

	//キャラ発言フラグ
	public int chara_val = 0;

	//状況を判断する(すすめる要素)
	public int val = 0;







	//UI WIDGET(オブジェクト)
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_item_mini;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara2;
	public UISprite picturesprite_chara_face;

	//画像処理
	public GameObject memopic;
	public GameObject itempic;
	public GameObject itempic_mini;
	public GameObject itempic_get;
	public GameObject charapic;
	public GameObject charapic2;
	public GameObject charapic_face;




	//キャラ動かすか動かさないか
	public GameObject clickstop;


	//メインキャラメッシュ
	public GameObject mainchara;

	
	//アイテム選択
	public GameObject itemselect;
	
	//ドア
	public GameObject door;
	
	//ドア
	public GameObject door2;

	//ステージクリア
	public GameObject stageclear;

	//おまけロック解除
	public GameObject anotheropen;

	//ギブアップ
	public GameObject giveup;
	
	//ギブアップ
	public GameObject giveup_icon;
	
	//アクション
	public GameObject action_icon;
	
	//アクション
	public GameObject[] action_col = new GameObject[6];

	//TWT
	public GameObject twitter_icon;

	//シンボル
	public GameObject simbol;
	
	//フェードイン
	public GameObject fadein;
	
	/// <summary>
	/// TweenAlpha on fadein, fetched again before each fade; Play(true) fades in and Play(false)
	/// plays it back out.
	/// </summary>
	public TweenAlpha ef2;
	


	//エフェクト発動
	public GameObject aa;
	/// <summary>
	/// Item and flag state read from the component on aa: item, gameflag[1] (marks that the
	/// password step is done) and equipitem (picks the ACTION branch).
	/// </summary>
	public Game_item_miko js;
	/// <summary>
	/// Object hit by the latest click, as returned by CLICK; null when the ray hit nothing.
	/// </summary>
	public GameObject sc;








	/// <summary>
	/// Must run before any click handling, since Update, speaknext and ACTION all read js.
	/// </summary>
	public virtual void  Start ()
	{
		js = (Game_item_miko) aa.GetComponent(typeof(Game_item_miko));
	
		// soundONOFF 0 turns the second audio source on and 1 turns it off; any other value leaves
		// both as they are.
		if(StageSaveFlag.soundONOFF == 0){
			BGMBOX.SetActive (true);
			audioSource2.mute = false;
			audioSource2.Play();
		}
		
		if(StageSaveFlag.soundONOFF == 1){
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive (false);
		}



		CHARASTOP();
		BGMplay(0);
		// Marks the first item slot in js as held from the start of the stage.
		js.item[0] = true;
		


		
		//流れ説明（題名）
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]ステージ02if　クリア条件\n「嫌な予感を止めよう」";
		
	}
	
	/// <summary>
	/// Re-enabled on every frame, so a click on Sel_col turns UIcamera2 off only for the rest of
	/// that frame.
	/// </summary>
	public virtual void  Update (){



		//クリックイネーブル
		UIcamera2.SetActive(true);



			// On each left click, handlers are matched by exact GameObject name; most of them show
			// a line and return, so later checks never run for that click.
			if(Input.GetMouseButtonDown(0)){
			sc = CLICK();

			//カメラ回転をoFFにする
			//条件を明確にして行う。
			if(!sc)
				return;

			if(sc.name == "Sel_col")
				UIcamera2.SetActive(false);
				
				
			//オブジェクトNAMEの一致でピックアップ
			//アイテムクリック説明
			if(sc.name == "platform_Signboard01"){
			CHARASTOP();
			BGMplay(0);

		
			//流れ説明（説明）
			speak.SetActive(true);
			speaktext.text = "\nきさらぎ駅といえば\nオカルトマニアの聖地っすよねー";
			return;
			}
		
			//流れ説明
			if(sc.name == "platform_Signboard02"){
			CHARASTOP();
			BGMplay(0);

		
				speak.SetActive(true);
				speaktext.text = "\nおお！きさらぎ駅だったんすか！\nこれは色々やばい匂いがするっす";
				return;
			}
		
		
			//流れ説明
			if(sc.name == "woodbox"){
			CHARASTOP();
			BGMplay(0);

				speak.SetActive(true);
				speaktext.text = "\nぼろっちい木箱っすねー\nミコっちがどうにかしそうっす";
				return;
			}
				
			//流れ説明
			if(sc.name == "platform_Train"){
			CHARASTOP();
			BGMplay(0);

				speak.SetActive(true);
				speaktext.text = "\n電車から人の気配が消えてるっすね\nでも謎を解けばこれが帰る鍵になるっす";
				return;
			}
			
			//流れ説明
			if(sc.name == "platform_Door01"){
			CHARASTOP();
			BGMplay(0);

				speak.SetActive(true);
				speaktext.text = "\n扉はがっちりしまっているっす\nまあ開けることもないっすね";
				return;
			}
			
			//流れ説明
			if(sc.name == "station_Dustbox"){
			CHARASTOP();
			BGMplay(0);

				speak.SetActive(true);
				speaktext.text = "\nゴミ箱みたいっすね\n本来なら重要な役目を果たしそうっす";
				return;
			}
			
			//流れ説明
			if(sc.name == "station_Watch"){
			CHARASTOP();
			BGMplay(0);

				speak.SetActive(true);
				speaktext.text = "\n壊れた時計っす\nこの空間は本当に時間間隔が狂うっす";
				return;
			}
			
			//流れ説明
			if(sc.name == "station_Poster04"){
			CHARASTOP();
			BGMplay(0);

				speak.SetActive(true);
				speaktext.text = "　カタカナで五十音図が書かれている\n　[FFFF00]赤文字は一つ次の字を参照すること\n　例：イカはウキ、カキはキク\n　[FFFFFF]と謎の付け加えも書かれている";
				return;
			}
			
			//流れ説明
			if(sc.name == "platform_PosterT"){
			CHARASTOP();
			BGMplay(0);

				speak.SetActive(true);
				speaktext.text = "\n車体広告板っすかね？キウシテ？\n意味不明な赤文字がかかれているっす";
				return;
			}

			//流れ説明
			if(sc.name == "PassTV"){
			// Once gameflag[1] is set, the screen stops reacting; otherwise it locks control and
			// opens the password board. There is no return, but no later name can match.
			if(js.gameflag[1]) return;
				BGMplay(0);

				CHARASTOP();
				speak.SetActive(true);
				cicon.SetActive(false);
				flame.SetActive(true);
				flame02.SetActive(false);
				speaktext.text = "\n[FFFF00]　人狼システムを停止させるには\n　パスワードを入力してください";


				passbord01.SetActive(true);
			}






			//キャラクリック説明
			if(sc.name == "chara_miko2"){
			BGMplay(0);
				
			// chara_val records who was spoken to, so SpeakFalse can return that character to its
			// idle animation later.
			chara_val = 0;
				
				// After the password step, this starts the closing dialogue: val is reset to 0 so
				// the first speaknext call shows step 1. Before it, the character helps the player
				// up via UP.
				if(js.gameflag[1]){
				CHARASTOP();
					speak.SetActive(true);

					flame03.SetActive(true);
					flame02.SetActive(false);
					val = 0;
					StartCoroutine(speaknext());
				return;
				}
				else{
				// 流れ基本
					CHARASTOP();
					charapic2.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara2.spriteName = "chara_miko+00";
					picturesprite_chara_face.spriteName = "chara_miko+01";
	
					speak.SetActive(true);
					speaktext.text = "ほらミナミ…危ないわよ\n引っ張ってあげるから上がりなさいよ";
				
					sc.animation.CrossFade("chara_miko@sit2",0.3f);
					StartCoroutine(UP());
				}

			}
				
				
			if(sc.name == "chara_miko2+"){
			BGMplay(0);
			
			// Value 4 makes SpeakFalse idle chara_miko2 rather than chara_miko.
			chara_val = 4;
			CHARASTOP();
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_miko+00";
			picturesprite_chara_face.spriteName = "chara_miko+04";
	
			speak.SetActive(true);
			speaktext.text = "え？下に降りるって…？\n分かったわよ…手を貸してあげるけど\n気を付けんのよ？";
				
				sc.animation.CrossFade("chara_miko@speak",0.3f);
				StartCoroutine(DOWN());
			}




			if(sc.name == "chara_taromaru"){
			BGMplay(0);

			chara_val = 1;
			CHARASTOP();
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru03";
	
			speak.SetActive(true);
			speaktext.text = "線路側には入ろうと思わないから\n確かになにか新しい発見は\nあるかもだけど…注意してね？";
			sc.animation.CrossFade("chara_taromaru@speak",0.3f);
			}
			
			if(sc.name == "chara_taromaru+"){
			BGMplay(0);

			chara_val = 5;
			CHARASTOP();
			charapic.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";

	
			speak.SetActive(true);
			speaktext.text = "ミナミさんも迷子？\n女の子なんだし一人は危険だよ…\nあまりフラフラしないでね";
			sc.animation.CrossFade("chara_taromaru@sit5",0.3f);
			}



			if(sc.name == "chara_runaru"){
			BGMplay(0);
			chara_val = 2;
			CHARASTOP();
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru04";
	
			speak.SetActive(true);
			speaktext.text = "あ…ミナミちゃんも一緒かぁ\nみ…皆で頑張ろうね！\n（この子悪い子じゃないけど苦手…かな）";
			
			sc.animation.CrossFade("chara_taromaru@action01",0.3f);
			}
			


		}


		// Checked every frame, so once gameflag[1] is true the closing cross-fade is requested
		// again each frame.
		if(js.gameflag[1])
		simbol.animation.CrossFade("simbol_close",0.3f);


		}



/// <summary>
/// Casts a ray from the main camera through the mouse position, up to 100 units; returns the
/// collider's GameObject, or null on a miss.
/// </summary>
public virtual GameObject CLICK (){
			var ray = new Ray();
			var hit = new RaycastHit();
			//マウスの位置を取得
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			//取得したrayが、オブジェクトに衝突した場合trueを返す
	if(Physics.Raycast(ray,out hit,100)){
	return hit.collider.gameObject;
	}
	return null;


}


/// <summary>
/// Locks player input: disables the puniCon_minami component, clears its flg, destroys its two
/// spawned objects, shows the clickstop blocker and hides the HUD icons. SpeakFalse restores the
/// component's enabled state and the icons, but not flg.
/// </summary>
public virtual void  CHARASTOP (){
//UIキャラ改修

			     ((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).enabled = false;
			     ((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).flg = false;
			     GameObject.Destroy(((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).insObj);
			     GameObject.Destroy(((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).insObj2);
			     
			clickstop.SetActive(true);
			itemselect.SetActive(false);
			giveup_icon.SetActive(false);
			action_icon.SetActive(false);
			twitter_icon.SetActive(false);
			
			mainchara.animation.CrossFade("chara_minami@idel",0.3f);
			
			
			}


 /// <summary>
 /// Runs as a coroutine when a collider enters. Only an object named chara_miko2 counts: it fades,
 /// shows the clear screen after 0.6 s, then after another 1.4 s sets stage04 and loads
 /// stageselect, 2 s in all.
 /// </summary>
 public virtual IEnumerator OnTriggerEnter (Collider other){

			if((other.gameObject.name == "chara_miko2")){
				// 流れ基本


				ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));
				ef2.Play (true);
				fadein.SetActive(true);
				CHARASTOP();
				yield return new WaitForSeconds(0.6f);
			
			
		
			stageclear.SetActive (true);
			BGMplay(6);
			
			
			yield return new WaitForSeconds(1.4f);
			

			StageSaveFlag.stage04 = 1;
			Application.LoadLevel("stageselect");
			}
			
	
		


}



 /// <summary>
 /// Moves the player up a level behind a fade: fade in, wait 1 s, teleport to (0.99, 0, -0.77),
 /// fade back out, wait 1 s, then restore the click icon and swap the effect frames back.
 /// </summary>
 public virtual IEnumerator UP (){
	flame.SetActive(true);
	flame02.SetActive(false);
	cicon.SetActive(false);
	BGMplay(10);
	
												
	ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));
	ef2.Play (true);
	fadein.SetActive(true);
	
	yield return new WaitForSeconds(1f);




	// The jump happens while the screen is faded, so the move is not seen.
	mainchara.transform.position = new Vector3(0.99f ,0f ,-0.77f );
	
	
	ef2.Play (false);
	yield return new WaitForSeconds(1f);
		fadein.SetActive(false);
		cicon.SetActive(true);
		flame.SetActive(false);
		flame02.SetActive(true);
}

 /// <summary>
 /// Same sequence as UP, but it places the player at (-19.7, 0, -1.7).
 /// </summary>
 public virtual IEnumerator DOWN (){
	flame.SetActive(true);
	flame02.SetActive(false);
	cicon.SetActive(false);
	BGMplay(10);
	
												
	ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));
	ef2.Play (true);
	fadein.SetActive(true);
	
	yield return new WaitForSeconds(1f);




	mainchara.transform.position =  new Vector3( -19.7f,0f,-1.7f);
	
	
	ef2.Play (false);
	yield return new WaitForSeconds(1f);
		fadein.SetActive(false);
		cicon.SetActive(true);
		flame.SetActive(false);
		flame02.SetActive(true);
}




 /// <summary>
 /// Advances the closing dialogue by one step for each call. val is raised first, so after the
 /// reset to 0 in Update, calls 1 to 5 show the lines and call 6 ends the stage. Calls past 6 only
 /// play the sound.
 /// </summary>
 public virtual IEnumerator speaknext (){


			val++;
			
			// Logs one more than the current step; with val at 2 it prints 3.
			print(val+1);
			BGMplay(0);


			if(val == 1){
				mainchara.animation.CrossFade("chara_minami@speak",0.3f);

			speaktext.text = "ミコっち！";

				}
			if(val == 2){
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_miko+00";
			picturesprite_chara_face.spriteName = "chara_miko+04";
			chara_miko.animation.CrossFade("chara_miko@sit3",0.3f);
				mainchara.animation.CrossFade("chara_minami@idel",0.3f);
			speaktext.text = "ミナミ…急に大きな声だして何よ？\nなにか見つかったりした？";

				}
				
			if(val == 3){
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			chara_miko.animation.CrossFade("chara_miko@sit",0.3f);
				mainchara.animation.CrossFade("chara_minami@speak",0.3f);
				speaktext.text = "いや～それがなんだか\n良くない感じのモノがあったから\nちょいと停止させてみたっすよ";
			}



			if(val == 4){
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_miko+00";
			picturesprite_chara_face.spriteName = "chara_miko+03";
			chara_miko.animation.CrossFade("chara_miko@sit2",0.3f);
			mainchara.animation.CrossFade("chara_minami@idel",0.3f);
			speaktext.text = "良くない感じのモノ…って何よ？\nあんま勝手なことしないでよ…\nまあアンタの勘は気持ち悪いくらい\n当たっちゃうからアレだけど";
			}
				
			if(val == 5){
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			chara_miko.animation.CrossFade("chara_miko@sit",0.3f);
			mainchara.animation.CrossFade("chara_minami@panic",0.3f);
			speaktext.text = "気持ち悪いは酷いっすよ～！\nそれはともかくまだもう一つ\n妙な気配を感じるんすよ…\n先に進もうっす！";
			}

			// Final step: hides the dialogue, fades, shows the clear screen after 0.6 s, and 1.4 s
			// later sets stage03if and returns to stage select.
			if(val == 6){
		speak.SetActive(false);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			
			
			
			ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play (true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.6f);
			
			
		stageclear.SetActive (true);
			BGMplay(6);
			
			
			yield return new WaitForSeconds(1.4f);
			

			StageSaveFlag.stage03if = 1;
			Application.LoadLevel("stageselect");

			

			
			
		}

}


/// <summary>
/// Closes a message and gives control back: clears the text, removes the blocker, re-enables
/// puniCon_minami, hides all portrait and item pictures and shows the HUD icons again.
/// </summary>
public virtual void  SpeakFalse (){

			speaktext.text = string.Empty;
			clickstop.SetActive(false);
			 ((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).enabled = true;
 
			charapic.SetActive(false);
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			itempic.SetActive(false);
			itempic_mini.SetActive(false);
			memopic.SetActive(false);
			speak.SetActive(false);
			itemselect.SetActive(true);
			giveup_icon.SetActive(true);
			action_icon.SetActive(true);
			twitter_icon.SetActive(true);
			
			

			mainchara.animation.CrossFade("chara_minami@idel",0.3f);
			


			// Chooses which character to return to idle from chara_val: 0, 1, 2, 4 or 5. Value 3
			// matches no branch and leaves every character's animation as it is.
			if(chara_val == 0){
			chara_miko.animation.CrossFade("chara_miko@sit",0.3f);
			
			}

			if(chara_val == 1){
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
			
			}
			if(chara_val == 2){
			chara_runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			
			}
			
			if(chara_val == 4){
			chara_miko2.animation.CrossFade("chara_miko@idel",0.3f);
			}
			
			if(chara_val == 5){
			chara_taro2.animation.CrossFade("chara_taromaru@sit",0.3f);
			}
			
			
			
		}



		//ギブアップ処理
 public virtual void  GiveupSel (){

			// Opens the give-up prompt and locks control until GiveupOK or GiveupNG answers it.
			BGMplay(0);
			giveup.SetActive(true);
			CHARASTOP();

		}

		//ギブアップ処理
 public virtual void  GiveupOK (){
			BGMplay(0);

			// Leaves without setting any progress flag, so the stage stays uncleared.
			Application.LoadLevel("stageselect");

		}
		
		//ギブアップ処理
 public virtual void  GiveupNG (){

 			// Closes the prompt and restores control through SpeakFalse.
 			BGMplay(7);
			giveup.SetActive(false);
			SpeakFalse();

		}
		
		
		//Twitter処理
 public virtual void  TWT (){
 
 // Opens a share page in the browser; the message text is URL-escaped so the Japanese characters
 // survive in the query string.
 Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text=" + WWW.EscapeURL("現在２面if攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"));

		}


 /// <summary>
 /// Plays the action for each equipped item slot that is set, in slot order; if several are set,
 /// their sequences run one after another. Each one locks control, plays a pose, turns on
 /// action_col[i] for 0.1 s so its collider can hit the scene, then returns to idle and calls
 /// SpeakFalse. Slot 0 takes 0.1+0.5+0.1+0.3+0.3 = 1.3 s.
 /// </summary>
 public virtual IEnumerator ACTION (){

//1
if(js.equipitem[0]){
			//通常の脱出処理
			CHARASTOP();
			
			yield return new WaitForSeconds(0.1f);	
			mainchara.animation.CrossFade("chara_miko@action01",0.3f);

			
			yield return new WaitForSeconds(0.5f);	
			
			action_col[0].SetActive(true);
			// Wakes the rigidbody so that physics checks the newly enabled collider at once,
			// instead of waiting while it sleeps.
			action_col[0].rigidbody.WakeUp();
			
			yield return new WaitForSeconds(0.1f);
			action_col[0].SetActive(false);
			yield return new WaitForSeconds(0.3f);	
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			
			
			
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
			
			}
//2
if(js.equipitem[1]){
			//通常の脱出処理
			CHARASTOP();
			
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
//3
if(js.equipitem[2]){
			//通常の脱出処理
			CHARASTOP();
			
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
			
//4
if(js.equipitem[3]){
			//通常の脱出処理
			CHARASTOP();
			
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
//5
if(js.equipitem[4]){
			//通常の脱出処理
			CHARASTOP();
			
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

//6
if(js.equipitem[5]){
			//通常の脱出処理
			CHARASTOP();
			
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
	/// Sets the clip from BGM by index and restarts audioSource; any sound already playing on that
	/// source is cut off.
	/// </summary>
	public virtual void BGMplay(int BGMno){
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	/// <summary>
	/// Same as BGMplay, but for audioSource2 and the BGM2 clips.
	/// </summary>
	public virtual void BGM2play(int BGMno){
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}

	/// <summary>
	/// Resets the dialogue step and the last-spoken character to 0.
	/// </summary>
	public virtual void Main (){
				chara_val = 0;
				val = 0;
		}
		
}
