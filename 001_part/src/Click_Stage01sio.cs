/*
 * Runs one escape-game stage. Mouse clicks become raycast hits, and a clicked object starts
 * dialogue or shows a description. The stage ends with a fade when the player character enters a
 * trigger or when the box dialogue reaches its last step. CHARASTOP and SpeakFalse work as a pair:
 * the first freezes character control and hides the icons while text plays, and the second clears
 * the text and gives control back. Item and flag state comes from the Game_item_sio component on
 * aa. Both clear paths set StageSaveFlag.stage02sio to 1 before loading stageselect.
 */
using UnityEngine;
using System.Collections;

public class Click_Stage01sio : MonoBehaviour {
	// BGM
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource; 
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;

	public UILabel speaktext;
	public GameObject speak;	//speakに対応するGameObjectを入れる
	public GameObject flame; //キャラセリフの枠
	public GameObject flame02; //タイトル下部分の枠
	public GameObject flame03; //タイトルの枠
	public GameObject flame_tuto1; //ガイド用枠
	public GameObject UIcamera; //クリックを感知するカメラ
	public GameObject UIcamera2; //クリックを感知するカメラ

	//キャラクター一覧 
	public GameObject chara_taromaru; //キャラデータ
	public GameObject chara_runaru; //キャラデータ
	public GameObject chara_kaicyo; //キャラデータ
	public GameObject chara_homare; //キャラデータ
	public GameObject chara_bucyo; //キャラデータ
	public GameObject chara_neo; //キャラデータ
	public GameObject chara_cat; //キャラデータ
	public GameObject chara_cat1; //キャラデータ
	public GameObject chara_cat2; //キャラデータ
	public GameObject chara_cat3; //キャラデータ
	/// <summary>
	/// SpeakFalse reads this to choose which character returns to idle: 1 to 7, where 6 covers all
	/// four cats.
	/// </summary>
	public int chara_val; //そのキャラクターが何を調べたら反応するか

	/// <summary>
	/// Step counter for speaknext; a box click resets it to 0 so the next call shows step 1.
	/// </summary>
	public int val; //何週目か
	public UISprite picturesprite_memo;	//クリックしたobjectによってUISpriteに渡す画像を変える
	public UISprite picturesprite_item;	//クリックしたobjectによってUISpriteに渡す画像を変える
	public UISprite picturesprite_item_mini;	//クリックしたobjectによってUISpriteに渡す画像を変える
	public UISprite picturesprite_chara;	//クリックしたobjectによってUISpriteに渡す画像を変える
	public UISprite picturesprite_chara2;	//クリックしたobjectによってUISpriteに渡す画像を変える
	public UISprite picturesprite_chara_face;	//クリックしたobjectによってUISpriteに渡す画像を変える
	public GameObject memopic;	//メモuipane
	public GameObject itempic;	//アイテムuipane
	public GameObject itempic_mini;	//アイテムuipane
	public GameObject charapic;	//キャラ画像uipane
	public GameObject charapic2;	//キャラ画像uipane
	public GameObject charapic_face;	//キャラ画像uipane
	public GameObject clickstop;	//クリック制御uipane
	public GameObject mainchara;	//メインキャラクターを格納する
 	public GameObject itemselect;	//アイテムselectpane

	//モニタ用テクスチャ
	public Texture monitaTexture0;//ステージ画面用
	public Texture monitaTexture1;//クイズ失神画面用
	public Texture monitaTexture2;//エンディング画面用

	//モニタ用テクスチャ
	public Texture TVTexture0;//ステージ画面用
	public Texture TVTexture1;//クイズ失神画面用
	public Texture TVTexture2;//エンディング画面用

	//脱出ゲーム用素体
	public GameObject box;		// 脱出ゲーム用素体格納用
	public GameObject none;		// 脱出ゲーム用素体格納用
	public GameObject stageclear;		// 脱出ゲーム用素体格納用
	public GameObject anotheropen;		// 脱出ゲーム用素体格納用
	public GameObject simbol;		// 脱出ゲーム用素体格納用
	public GameObject simbol2;		// 脱出ゲーム用素体格納用
	public GameObject giveup; 		// 脱出ゲーム用素体格納用（てづけるの操作）
	public GameObject giveup_icon; 		// 脱出ゲーム用素体格納用（てづけるの操作）
	public GameObject action_icon; 		// 脱出ゲーム用素体格納用（てづけるの操作）
	public GameObject[] action_col = new GameObject[6];
	public GameObject twitter_icon; 	// twitterボタン追加
	public GameObject fadein;

	public TweenAlpha ef2; // アルファを制御するスクリプト

	public GameObject aa;	//スクリプトがアタッチしてあるオブジェクRを入れる
	public Game_item_sio js;
	public GameObject sc;	//クリックしたGameobjectを格納する
	// Use this for initialization
	void Start () {
		// Must be set before Update runs, since Update reads js.item and js.gameflag every frame.
		js  = aa.GetComponent (typeof(Game_item_sio)) as Game_item_sio;
		
		//音量設定
		if (StageSaveFlag.soundONOFF == 0)
		{
			// soundONOFF 0 unmutes and starts the second source. 1 mutes and stops it and hides
			// BGMBOX. Any other value leaves the scene's setup unchanged.
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
		}
		
		if (StageSaveFlag.soundONOFF == 1)
		{
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
		}


		// The stage opens with controls frozen and the goal text shown; control comes back only
		// when SpeakFalse runs.
		CHARASTOP ();
		BGMplay (0);
		speak.SetActive (true);
		speaktext.text = "\n[FFFF00]ステージ01neo　クリア条件\n「脱出の手がかりを探そう」";		
	}
	
	// Update is called once per frame
	void Update () {
		// This is switched back on at the start of every frame, so turning it off for a Sel_col
		// click lasts only for the rest of that frame.
		UIcamera2.SetActive (true);
		if(Input.GetMouseButtonDown(0)){
			sc = CLICK();
			// A click that hits nothing within 100 units returns here, which also skips the box
			// check at the end of this frame.
			if(!sc){return;	}
			if(sc.name =="Sel_col"){
				UIcamera2.SetActive (false);
			}
			if(sc.name == "obj_box") {
				// Once item slot 3 is held, clicking the box does nothing.
				if(js.item[3]){return;
				}
				CHARASTOP ();
				speak.SetActive (true);
				flame03.SetActive (true);
				flame02.SetActive (false);
				// Reset before starting so that speaknext's increment lands on step 1.
				val=0;
				StartCoroutine (speaknext());
				return;
			}
			if(sc.name == "gamehouse_Slot") {
				CHARASTOP ();
				BGMplay (0);
				speak.SetActive (true);
				speaktext.text = "\n　小銭を入れて動かすタイプの\n　古いルーレットのゲームだ";
				return;}
		}
		// The box appears once game flags 1 and 2 are both set; this method only activates it and
		// never hides it.
		if (js.gameflag [1] && js.gameflag [2])box.SetActive (true);
	}

	/// <summary>
	/// Shows one dialogue step per call by incrementing val and picking the text and animation for
	/// that value, so calls past step 6 show nothing new. Step 3 opens the box and changes the
	/// sound. Step 6 hides the panels, fades in, shows the clear screen after 0.6 s, then after
	/// another 1.4 s unlocks the next stage and loads stageselect.
	/// </summary>
	IEnumerator speaknext() {
		val++;
		print (val + 1);
		BGMplay (0);
		if (val == 1) {
			speaktext.text = "なんだこりゃ？";
			mainchara.animation.CrossFade ("chara_neo@speak",0.3f);
		}
		if (val == 2) {
			speaktext.text = "うーん…気味が悪いぜ\nでもさっきまでなかった箱だし\nなにかあるかもな…";
			mainchara.animation.CrossFade ("chara_miko@think",0.3f);

		}
		if (val == 3) {
			BGMplay (2);
			box.animation.CrossFade ("box@open",0.3f);
			speaktext.text = "　\n[FFFF00]　　色々な衣類が入っている\n[FFFFFF]　これが謎解きのヒントになるのか？";
			    	
		}
		if (val == 4) {
			speaktext.text = "コスプレ…か？\nこういうの嫌いじゃねぇけど\n場所を選んでほしいよな…";
			mainchara.animation.CrossFade ("chara_neo@speak",0.3f);
			    	
		}
		if (val == 5) {
			speaktext.text = "ま…いいか…\nさて…もうひと頑張りしてみるか\n…ちょっと疲れてきたけどな\n空気が薄いせいか…？";
			mainchara.animation.CrossFade ("chara_miko@yareyare",0.3f);
		}
		if (val == 6) {
			speak.SetActive (false);
			charapic.SetActive (false);
			charapic_face.SetActive (false);
		ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
		ef2.Play (true);
		fadein.SetActive (true);
		yield return new WaitForSeconds(0.6f);
		stageclear.SetActive (true);
		BGMplay (6);
		yield return new WaitForSeconds(1.4f);
		StageSaveFlag.stage02sio = 1;
		Application.LoadLevel ("stageselect");
 	}
	}
	//クリックしたオブジェクトのGameObjectを返す
	public GameObject CLICK(){
		Ray ray = new Ray();
		RaycastHit hit = new RaycastHit();
		// Casts from the main camera through the cursor; anything farther than 100 units counts as
		// a miss and yields null.
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		return (Physics.Raycast (ray, out hit, 100)) ? hit.collider.gameObject : null;
	}

	/// <summary>
	/// Freezes player control while text or an animation plays. It disables the puniCon_sio
	/// controller, clears its flg, destroys its two spawned objects, raises clickstop to block
	/// clicks, and hides the item, give-up, action and share icons.
	/// </summary>
	public void CHARASTOP(){
		//キャラカメラ管制を止める
		UIcamera2.GetComponent<puniCon_sio> ().enabled = false;
		UIcamera2.GetComponent<puniCon_sio> ().flg = false;

		Destroy(UIcamera2.GetComponent<puniCon_sio> ().insObj);
		Destroy(UIcamera2.GetComponent<puniCon_sio> ().insObj2);
		clickstop.SetActive (true);
		itemselect.SetActive (false);
		giveup_icon.SetActive (false);
		action_icon.SetActive (false);
	    twitter_icon.SetActive (false); 
		mainchara.animation.CrossFade ("chara_neo@idel",0.3f);
	}
	

	/// <summary>
	/// Unity runs this as a coroutine when a collider enters this object's trigger. Only an object
	/// named chara_neo ends the stage, with the same 0.6 s plus 1.4 s timing as the last box
	/// dialogue step.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "chara_neo") {
		ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
		ef2.Play (true);
		fadein.SetActive (true);
		CHARASTOP ();
		yield return new WaitForSeconds(0.6f);
		stageclear.SetActive (true);
		BGMplay (6);
		yield return new WaitForSeconds(1.4f);
		StageSaveFlag.stage02sio = 1;
		Application.LoadLevel ("stageselect");
		}
	}

	/// <summary>
	/// Undoes CHARASTOP. It clears the text, drops clickstop, re-enables the controller and shows
	/// the icons again, and it also closes every character, item and memo picture panel.
	/// </summary>
	public void SpeakFalse(){
		speaktext.text = string.Empty;
		clickstop.SetActive (false);
		UIcamera2.GetComponent<puniCon_sio> ().enabled = true;
		charapic.SetActive (false);
		charapic2.SetActive (false);
		charapic_face.SetActive (false);
		itempic.SetActive (false);
		itempic_mini.SetActive (false);
		memopic.SetActive (false);
		speak.SetActive (false);
		itemselect.SetActive (true);
		giveup_icon.SetActive (true);
		action_icon.SetActive (true);
		twitter_icon.SetActive (true);
		// The main character always returns to idle; below, only the character matching chara_val
		// does, so 0 or a value above 7 leaves the others as they are.
		mainchara.animation.CrossFade ("chara_neo@idel",0.3f);
		//下で調べたすべてのキャラクターを静止状態にしておく
		if(chara_val == 1)chara_taromaru.animation.CrossFade ("chara_taromaru@idel",0.3f);
		if(chara_val == 2)chara_runaru.animation.CrossFade ("chara_runaru@idel",0.3f);
		if(chara_val == 3)chara_kaicyo.animation.CrossFade ("chara_kaicyo@idel",0.3f);
		if(chara_val == 4)chara_homare.animation.CrossFade ("chara_homare@idel",0.3f);
		if(chara_val == 5)chara_bucyo.animation.CrossFade ("chara_bucyo@idel",0.3f);
		if(chara_val == 6){
			chara_cat.animation.CrossFade ("chara_cat@idel",0.3f);
			chara_cat1.animation.CrossFade ("chara_cat@idel",0.3f);
			chara_cat2.animation.CrossFade ("chara_cat@idel",0.3f);
			chara_cat3.animation.CrossFade ("chara_cat@idel",0.3f);
		}
		if(chara_val == 7)chara_neo.animation.CrossFade ("chara_neo@idel",0.3f);
	}
	//諦めるを選択した
	public void GiveupSel(){
		// Opens the confirmation panel with control frozen until GiveupOK leaves the scene or
		// GiveupNG restores it.
		BGMplay (0);
		giveup.SetActive(true);
		CHARASTOP ();
	}
	//諦めるのOKを選択した
	public void GiveupOK(){
		BGMplay (0);
		// Leaves without setting any stage flag, unlike the two clear paths.
		Application.LoadLevel ("stageselect");
	}
//諦めるのNGを選択した
	public void GiveupNG(){
		BGMplay (7);
		giveup.SetActive(false);
		// Restores the control that GiveupSel froze.
		SpeakFalse ();
	}

	public void TWT(){
		// The message is URL-escaped so its Japanese characters survive in the query string.
		Application.OpenURL("http://twitter.com/share?url=http://regebu-game.example/regebu_app.htm&text=" + WWW.EscapeURL("現在１面neo攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"));
	}
	// アクション処理
	IEnumerator ACTION(){

		// Runs the move for each equipped slot from 0 to 5 in order, so if several slots are true
		// their sequences play back to back. Each move freezes control, plays a pose, and enables
		// its action_col collider for 0.1 s with the rigidbody woken so physics picks up the
		// contact. It then returns the character to idle and calls SpeakFalse.
		if(js.equipitem [0]) {
			CHARASTOP ();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade ("chara_miko@action01",0.3f);
			yield return new WaitForSeconds(0.5f);
			action_col [0].SetActive (true);
			action_col [0].rigidbody.WakeUp ();		
			yield return new WaitForSeconds(0.1f);
			action_col [0].SetActive (false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade ("chara_miko@idel",0.3f);

			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
		
		if(js.equipitem [1]) {
			CHARASTOP ();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade ("chara_miko@china",0.3f);
			yield return new WaitForSeconds(0.5f);
		BGMplay(9);
			action_col [1].SetActive (true);
			action_col [1].rigidbody.WakeUp ();		
			yield return new WaitForSeconds(0.1f);
			action_col [1].SetActive (false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade ("chara_miko@idel",0.3f);

		yield return new WaitForSeconds(0.3f);
		SpeakFalse ();
		}
		if(js.equipitem [2]) 
		{
			CHARASTOP ();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade ("chara_miko@cat",0.3f);
			yield return new WaitForSeconds(0.1f);
					BGMplay(8);

			yield return new WaitForSeconds(0.3f);
			action_col [2].SetActive (true);
			action_col [2].rigidbody.WakeUp ();		
			yield return new WaitForSeconds(0.1f);
			action_col [2].SetActive (false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade ("chara_miko@idel",0.3f);

			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
		
		if(js.equipitem [3]) 
		{
			CHARASTOP ();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade ("chara_miko@gun",0.3f);
			yield return new WaitForSeconds(0.3f);
			BGMplay(10);
			
					yield return new WaitForSeconds(0.1f);
			action_col [3].SetActive (true);
			action_col [3].rigidbody.WakeUp ();		
			yield return new WaitForSeconds(0.1f);
			action_col [3].SetActive (false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade ("chara_miko@idel",0.3f);

			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
		
		
		if(js.equipitem [4]) 
		{
			CHARASTOP ();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade ("chara_miko@god",0.3f);
			yield return new WaitForSeconds(0.2f);
					BGMplay(11);
			yield return new WaitForSeconds(0.2f);
			action_col [4].SetActive (true);
			action_col [4].rigidbody.WakeUp ();		
			yield return new WaitForSeconds(0.1f);
			action_col [4].SetActive (false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade ("chara_miko@idel",0.3f);

			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}
		
		if(js.equipitem [5]) 
		{
			CHARASTOP ();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade ("chara_miko@kime",0.3f);
			// These two waits add up to 0.4 s before the collider appears, and unlike the other
			// slots this one plays no sound.
			yield return new WaitForSeconds(0.1f);
			yield return new WaitForSeconds(0.3f);
						
			
			action_col [5].SetActive (true);
			action_col [5].rigidbody.WakeUp ();		
			yield return new WaitForSeconds(0.1f);
			action_col [5].SetActive (false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade ("chara_miko@idel",0.3f);

			yield return new WaitForSeconds(0.3f);
			SpeakFalse ();
		}

	}

	//BGMだよ
	public void BGMplay(int BGMno) { //BGM1を流す
		// BGMno indexes BGM directly, so it must be below the array size set in the inspector.
		audioSource.clip = BGM[BGMno]; //何個目のBGMか格納
		audioSource.Play();
	}
	public void BGM2play(int BGMno) { //BGM2を流す
		// Plays through audioSource2, the source that Start mutes and stops when soundONOFF is 1.
		audioSource2.clip = BGM2[BGMno]; //何個目のBGMか格納
		audioSource2.Play();
	}

	public void Main() {
		// Resets chara_val so SpeakFalse idles no extra character, and val so speaknext starts
		// over at step 1.
		chara_val = 0;
		val = 0;
	}
}
