/*
 * Runs an extra stage scene. On start it grants items 0 to 8 through the Game_item on aa, freezes
 * the player and shows the clear condition. CHARASTOP freezes the player by disabling puniCon on
 * UIcamera2 and hiding the menu icons, and SpeakFalse undoes it. DOOR and OnTriggerEnter are timed
 * coroutines that drive the fadein TweenAlpha and the shared gameflag array.
 */
using UnityEngine;
using System.Collections;

//クリックしたオブジェクトの方向とレイの方向が一致していれば反応をする
[System.Serializable]
public class Click_Stage11old : MonoBehaviour
{
	public AudioClip[] BGM = new AudioClip[6];			//	先頭にBGAMをつける	//BGM規定	0	-5 
	public AudioSource audioSource;	//audioSource
	public AudioSource audioSourceBGM;	//audioSource
	public UILabel speaktext;
	public GameObject speak;
	public GameObject UIcamera;
	public GameObject UIcamera2;
	public GameObject cicon;
	public GameObject flame01;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject chara_taromaru;
	public GameObject chara_runaru;
	public GameObject chara_miwa;
	public GameObject chara_homare;
	public GameObject chara_bucyo;
	public GameObject chara_miko2;
	/// <summary>
	/// Picks the character that SpeakFalse crossfades. Values 1 to 6 map to chara_taromaru through
	/// chara_miko2 in field order, and any other value animates none.
	/// </summary>
	public int chara_val = 0;
	public int val = 0;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara_face;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject charapic_face;
	public GameObject clickstop;
	public GameObject mainchara;
	public GameObject itemselect;
	public GameObject dark;
	public GameObject darkroombox;
	public GameObject door;
	public GameObject stop;
	public GameObject poizon;
	public GameObject stageclear;
	public GameObject stageclear2;
	public GameObject gamecaset;
	public GameObject gamecaset2;
	public GameObject simbol;
	public GameObject giveup;
	public GameObject giveup_icon;
	public GameObject twitter_icon;
	public GameObject fadein;
	public TweenAlpha ef2;
	
	public GameObject aa;
	public Game_item js;
	public GameObject sc;
	
	public virtual void  Start (){
		
		// Start, DOOR and OnTriggerEnter all share this component's item and gameflag arrays. If
		// aa has no Game_item, js is null and the next line throws.
		js = aa.GetComponent(typeof(Game_item)) as Game_item;
		
		js.item[0] = true;
		js.item[1] = true;
		js.item[2] = true;
		js.item[3] = true;
		js.item[4] = true;
		js.item[5] = true;
		js.item[6] = true;
		js.item[7] = true;
		js.item[8] = true;
		
		// The player stays frozen until SpeakFalse runs.
		CHARASTOP ();
		
		BGMplay (0);
		
		speak.SetActive (true);
		speaktext.text = "\n[FFFF00]ステージEX　クリア条件\n「みんなを探してゴールへ行こう」";
	}
	


//レイこの代理人
public virtual GameObject  CLICK (){
		
		Ray ray = new Ray ();
		RaycastHit hit = new RaycastHit ();
		
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);	//メインカメラの位置からマウスのポジションへレイが飛ぶ
		
		// Hits beyond 100 units are ignored, and a miss returns null, so callers must check the
		// result.
		if (Physics.Raycast (ray, out hit, 100)) {
			return hit.collider.gameObject;
		}else{
			return null; //エラー回避
  		}
	}

//大部分接写時の主人公停止
 public  void  CHARASTOP (){
		
		UIcamera2.GetComponent< puniCon >().enabled = false;
		UIcamera2.GetComponent< puniCon >().flg = false;
		
		Object.Destroy( UIcamera2.GetComponent< puniCon > ().insObj ); 			// インスタンスを削除
		Object.Destroy( UIcamera2.GetComponent< puniCon > ().insObj2 ); 			// インスタンスを削除
		clickstop.SetActive (true);
		
		giveup_icon.SetActive (false);
		twitter_icon.SetActive (false);
		
		itemselect.SetActive (false);
		
		mainchara.animation.CrossFade ("chara_miko@idel",0.3f);
	}

//トリガー反応 当たると発動
 public  IEnumerator  OnTriggerEnter ( Collider other  ){
		
		// Unity runs this trigger message as a coroutine. Only a collider named chara_miko starts
		// an ending, and both endings freeze the player and load stageselect.
		if (other.gameObject.name == "chara_miko") {
			// When gameflag[7] is set, stageclear2 and clip 2 play with the BGM source muted, and
			// the level loads after 0.6 + 5.7 = 6.3 s. Otherwise stageclear and clip 6 play, and
			// the level loads after 2.0 s.
			if (js.gameflag [7]) {
			
			audioSourceBGM.volume = 0.2f;
			ef2 = fadein.GetComponent (typeof(TweenAlpha)) as TweenAlpha;	//ゆっくりフェードを使うための代入
			ef2.Play (true);			//ゆっくりフェードの開始
			fadein.SetActive (true);
			CHARASTOP ();
			
			yield return new WaitForSeconds(0.6f);

			stageclear2.SetActive (true);
			audioSourceBGM.volume = 0;
			BGMplay (2);
			
			yield return new WaitForSeconds(5.7f);
			
			Application.LoadLevel ("stageselect");
			} else {
			ef2 = fadein.GetComponent (typeof(TweenAlpha)) as TweenAlpha;	//ゆっくりフェードを使うための代入
			ef2.Play (true);			//ゆっくりフェードの開始
			fadein.SetActive (true);
			CHARASTOP ();

			
		yield return new WaitForSeconds(0.6f);

			stageclear.SetActive (true);
			BGMplay (6);
			yield return new WaitForSeconds(1.4f);
			
			Application.LoadLevel ("stageselect");
			}
		}
	}
	
	
	
//看板を見た
  public virtual void  SpeakFalse (){
		
		// Restores control, the item menu and the icons, and hides the speech box and all picture
		// panels.
		speaktext.text = string.Empty;

		clickstop.SetActive (false);
		
			UIcamera2.GetComponent< puniCon >().enabled = true;

		charapic.SetActive (false);
		charapic_face.SetActive (false);
		itempic.SetActive (false);

		speak.SetActive (false);
		itemselect.SetActive (true);

		giveup_icon.SetActive (true);
		twitter_icon.SetActive (true);

		mainchara.animation.CrossFade("chara_miko@idel",0.3f);
		
		if (chara_val == 1) {
			chara_taromaru.animation.CrossFade("chara_taromaru@sitdown",0.3f);
		}
		if (chara_val == 2) {
			chara_runaru.animation.CrossFade("chara_taromaru@sitdown",0.3f);		}
		if (chara_val == 3) {
			chara_miwa.animation.CrossFade("chara_taromaru@sitdown",0.3f);		}
		if (chara_val == 4) {
			chara_homare.animation.CrossFade("chara_taromaru@sitdown",0.3f);
		}
		if (chara_val == 5) {
			chara_bucyo.animation.CrossFade("chara_taromaru@sitdown",0.3f);
		}
		if (chara_val == 6) {
			chara_miko2.animation.CrossFade("chara_taromaru@sitdown",0.3f);		}
	}

//ドアを使う
 public  IEnumerator  DOOR (){
		
		flame01.SetActive (true);
		flame02.SetActive (false);
		cicon.SetActive (false);
		
		speak.SetActive (true);
		speaktext.text = "そうね！\nいっそもう徹底的に排除しちゃいましょ";
		
		
		
		ef2 = fadein.GetComponent (typeof(TweenAlpha)) as TweenAlpha;	//ゆっくりフェードを使うための代入
		ef2.Play (true);			//ゆっくりフェードの開始
		fadein.SetActive (true);
		
		
		yield return new WaitForSeconds (0.5f);
		
		// The player is moved to a fixed spot, turned 20 degrees around Y, while the fade covers
		// the screen. ef2.Play(false) then runs the fade in reverse.
		mainchara.transform.position = new Vector3(-17.8f,0,-0.65f);
		mainchara.transform.rotation = Quaternion.Euler(new Vector3(0,20,0));
		
		yield return new WaitForSeconds (0.1f);

		
		ef2.Play (false);		//ゆっくりフェードの開始
		yield return new WaitForSeconds (0.5f);
		yield return new WaitForSeconds (2.0f);
		
		mainchara.animation.CrossFade("chara_miko@action02",0.4f);
		
		fadein.SetActive (false);
		
		yield return new WaitForSeconds (0.9f);
		
		BGMplay (3);
		
		// The door disappears 3.4 s after the fade reverses. The sequence ends 1.5 s later, 5.5 s
		// after it began.
		door.SetActive (false);
		
		yield return new WaitForSeconds (1.5f);
		
		
		mainchara.animation.CrossFade("chara_miko@idel",0.3f);
		
		speaktext.text = "これでよし！";
		flame01.SetActive (false);
		flame02.SetActive (true);
		cicon.SetActive (true);
		// The flag is set only at the very end, so it stays false if the coroutine is stopped
		// early.
		js.gameflag [0] = true;
	}

//ギブアップを選択
 public  void  GiveupSel (){
		BGMplay(0);
		// GiveupNG closes this dialog through SpeakFalse, and GiveupOK leaves for stageselect.
		giveup.SetActive (true);
		
		CHARASTOP();
		
	}	

//ギブアップを選択したら		タイトルに飛ぶ
 public  void  GiveupOK (){
		BGMplay(0);
		Application.LoadLevel ("stageselect");
	}

//ギブアップを選択したら		元に戻る
 public  void  GiveupNG (){
		BGMplay(7);
		giveup.SetActive(false);
		SpeakFalse();
	}
	
	public  void  TWT (){
		Application.OpenURL("http://twitter.com/share?url=http://game-site.example/regebu_app.htm&text=" + WWW.EscapeURL("現在ＥＸ面攻略中！ コスプレ系脱出ゲーム「れげぶ！」"));			//ツイートURL直接入力
	}

//スタート時にループさせるBGMのナンバーを代入
  public  void  BGMplay ( int BGMno  ){
		// Replaces the clip on audioSource and restarts it. audioSourceBGM is left alone, so both
		// sources can play at once.
		audioSource.clip = BGM [BGMno];
		audioSource.Play ();
		
	}
	
	public virtual void  Main (){
		// With chara_val at 0, SpeakFalse animates no extra character.
		chara_val = 0;
		val = 0;
	}
	
}
