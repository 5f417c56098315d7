/*
 * Runs a one-time warp scene for whichever of three named characters first enters this trigger. It
 * fades out, freezes that character's controls through CHARASTOP, teleports it to warp facing
 * turn, fades back in, plays a pose and shows its line in the speech label. charaval is written
 * before CHARASTOP so that it stops the right camera controller and character. After the line
 * appears the component removes itself, so the trigger never fires again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]//実行中確認用の記述（なくてもいい）
public class Warpstop_string1 : MonoBehaviour {

	public UILabel speaktext;//しゃべるテキストラベル
	public GameObject UIcamera;
	public GameObject UIcamera2;
	public GameObject UIcamera3;

	public GameObject mainchara;
	public GameObject mainchara2;
	public GameObject mainchara3;
	public GameObject speak; //しゃべるテキスト
	public GameObject clickstop;//クリック、ラベルをOFF
	
	/// <summary>
	/// World-space point copied into the character's position.
	/// </summary>
	public Vector3 warp ;//ワープ先
	/// <summary>
	/// Degrees for Quaternion.Euler; (0, 90, 0) faces the character a quarter turn about the y
	/// axis.
	/// </summary>
	public Vector3 turn ;//ワープ先での向き

	public GameObject fadein;
	/// <summary>
	/// Taken again from fadein on every entry, so its Inspector value never stays in use.
	/// </summary>
	public TweenAlpha ef2;
	
	public GameObject itemselect;
	public GameObject giveup_icon;
	public GameObject action_icon;
	public GameObject twitter_icon;
	public GameObject change_icon;

	public string serifu;//みこが話す内容
	public string serifu2;//たろまるが話す内容
	public string serifu3;//ネオが話す内容
	
	/// <summary>
	/// Holds 0, 1 or 2; any other value makes CHARASTOP skip every branch.
	/// </summary>
	public int charaval ;//キャラクターを切り替えるため
	
	/// <summary>
	/// Zeroes match the Vector3 default; serialized values set in the Inspector replace them when
	/// the object loads.
	/// </summary>
	public Warpstop_string1 () {
		//ワープ先の変数初期化（なくてもいい）
		warp =new Vector3(0, 0, 0);
		turn =new Vector3(0, 0, 0);
	}
	
	/// <summary>
	/// Unity starts this as a coroutine because it returns IEnumerator, so each yield below pauses
	/// only this sequence. The name tests are independent ifs that cannot both match one collider.
	/// </summary>
	public  IEnumerator OnTriggerEnter(Collider other) {//oter当たり判定したキャラクター
		if (other.gameObject.name == "chara_miko2") {
			
			// Read by CHARASTOP two lines down, so it has to come first.
			charaval =0;
			
			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			// The forward tween starts before the object is switched on, and both happen in the
			// same frame.
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();
			
			// Teleport waits half a second so it falls inside the faded-out period.
			yield return new WaitForSeconds(0.5f);//速度を緩やかにする
			mainchara.transform.position = warp;
			mainchara.transform.rotation = Quaternion.Euler(turn);
			yield return new WaitForSeconds(0.1f);//速度を緩やかにする
			// Reverses the tween to fade the screen back in.
			ef2.Play(false);
			yield return new WaitForSeconds(0.5f);//速度を緩やかにする
			mainchara.animation.CrossFade ("chara_miko@action01", 0.3f);//しゃがみ姿勢のアニメーション
			
			// Turned off only after the reverse fade has had 0.5 seconds.
			fadein.SetActive(false);
			speak.SetActive(true);//(UIラベル)しゃべるテキストをオンに
			speaktext.text = serifu;//しゃべる内容をセリフに変更
			// Removes this component once this sequence ends, so later entries into the trigger
			// start nothing; other components on the object stay.
			Destroy(this);
		}
		
		if (other.gameObject.name == "chara_taro2") {
			charaval =1;
			
			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();
			
			yield return new WaitForSeconds(0.5f);//速度を緩やかにする
			mainchara2.transform.position = warp;
			mainchara2.transform.rotation = Quaternion.Euler(turn);
			yield return new WaitForSeconds(0.1f);//速度を緩やかにする
			ef2.Play(false);
			yield return new WaitForSeconds(0.5f);//速度を緩やかにする
			mainchara2.animation.CrossFade ("chara_miko@think", 0.3f);//しゃがみ姿勢のアニメーション
			
			fadein.SetActive(false);
			speak.SetActive(true);//(UIラベル)しゃべるテキストをオンに
			speaktext.text = serifu2;//しゃべる内容をセリフに変更
			Destroy(this);
		}
		if (other.gameObject.name == "chara_neo") {
			charaval =2;
			
			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();
			
			yield return new WaitForSeconds(0.5f);//速度を緩やかにする
			mainchara3.transform.position = warp;
			mainchara3.transform.rotation = Quaternion.Euler(turn);
			yield return new WaitForSeconds(0.1f);//速度を緩やかにする
			ef2.Play(false);
			yield return new WaitForSeconds(0.5f);//速度を緩やかにする
			mainchara3.animation.CrossFade ("chara_miko@yareyare", 0.3f);//しゃがみ姿勢のアニメーション
			
			fadein.SetActive(false);
			speak.SetActive(true);//(UIラベル)しゃべるテキストをオンに
			speaktext.text = serifu3;//しゃべる内容をセリフに変更
			Destroy(this);
		}
		
	}
	
	/// <summary>
	/// Uses charaval to pick one camera and character. It disables that camera's controller and
	/// clears flg, destroys the controller's insObj and insObj2, hides the icons and item
	/// selection, turns on clickstop and blends the character to idle. For example, charaval 2 uses
	/// UIcamera3's puniCon_taro and mainchara3. If the component is absent, the cast gives null and
	/// the next member access throws.
	/// </summary>
	public   void CHARASTOP (){
		if (charaval ==0) {
			((puniCon)UIcamera.GetComponent(typeof(puniCon))).enabled = false;//puniCon.csを切る
			((puniCon)UIcamera.GetComponent(typeof(puniCon))).flg = false;//puniCon.csを切る puniCon.csを途中でstartできるように
			Destroy(((puniCon)UIcamera.GetComponent(typeof(puniCon))).insObj); //生成したアイテムを破壊
			Destroy(((puniCon)UIcamera.GetComponent(typeof(puniCon))).insObj2); //生成したアイテムを破壊

			giveup_icon.SetActive(false);
			action_icon.SetActive(false);
			twitter_icon.SetActive(false);
			// Only the charaval 0 branch hides change_icon.
			change_icon.SetActive(false);
			clickstop.SetActive(true);//クリックボリュームオン
			itemselect.SetActive(false);//アイテム選択非表示
			mainchara.animation.CrossFade ("chara_miko@idel", 0.3f);//動きを止める
		} else if (charaval ==1) {
			((puniCon_taro)UIcamera2.GetComponent(typeof(puniCon_taro))).enabled = false;//puniCon.csを切る
			((puniCon_taro)UIcamera2.GetComponent(typeof(puniCon_taro))).flg = false;//puniCon.csを切る puniCon.csを途中でstartできるように
			Destroy(((puniCon_taro)UIcamera2.GetComponent(typeof(puniCon_taro))).insObj); //生成したアイテムを破壊
			Destroy(((puniCon_taro)UIcamera2.GetComponent(typeof(puniCon_taro))).insObj2); //生成したアイテムを破壊

			giveup_icon.SetActive(false);
			action_icon.SetActive(false);
			twitter_icon.SetActive(false);
			clickstop.SetActive(true);//クリックボリュームオン
			itemselect.SetActive(false);//アイテム選択非表示
			mainchara2.animation.CrossFade ("chara_taromaru@idel", 0.3f);//動きを止める
		} else if (charaval ==2) {
			((puniCon_taro)UIcamera3.GetComponent(typeof(puniCon_taro))).enabled = false;//puniCon.csを切る
			((puniCon_taro)UIcamera3.GetComponent(typeof(puniCon_taro))).flg = false;//puniCon.csを切る puniCon.csを途中でstartできるように
			Destroy(((puniCon_taro)UIcamera3.GetComponent(typeof(puniCon_taro))).insObj); //生成したアイテムを破壊
			Destroy(((puniCon_taro)UIcamera3.GetComponent(typeof(puniCon_taro))).insObj2); //生成したアイテムを破壊

			giveup_icon.SetActive(false);
			action_icon.SetActive(false);
			twitter_icon.SetActive(false);
			clickstop.SetActive(true);//クリックボリュームオン
			itemselect.SetActive(false);//アイテム選択非表示
			mainchara3.animation.CrossFade ("chara_neo@idel", 0.3f);//動きを止める
		}
	}
	
	public  void Main (){
	}
}
