/*
 * When one of three named characters enters this trigger, the screen fades out and that
 * character's control stops. The character then moves to warp facing turn, the screen fades back
 * in, a pose animation plays and the character's line shows in the speech label. OnTriggerEnter
 * picks the character by object name and writes charaval, then calls CHARASTOP, which reads
 * charaval to choose which camera controller and which character to stop. The waits add up to 1.1
 * seconds. The component stays in place afterwards, so entering again repeats the whole sequence.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]//実行中確認用の記述（なくてもいい）
public class Warpstop_string : MonoBehaviour {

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
	/// Assigned straight to the character's transform position, so it is a world-space point.
	/// </summary>
	public Vector3 warp ;//ワープ先
	/// <summary>
	/// Euler angles in degrees passed to Quaternion.Euler; for example (0, 180, 0) turns the
	/// character half a turn about the vertical axis.
	/// </summary>
	public Vector3 turn ;//ワープ先での向き

	public GameObject fadein;
	/// <summary>
	/// Fetched again from fadein at the start of every warp, so any value set in the Inspector is
	/// replaced.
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
	/// Set to 0, 1 or 2 by OnTriggerEnter; CHARASTOP acts only on these three values and does
	/// nothing for any other.
	/// </summary>
	public int charaval ;//キャラクターを切り替えるため

    /// <summary>
    /// Both vectors get zero, which is already a Vector3 field's default; serialized Inspector
    /// values are applied after construction and win.
    /// </summary>
    public Warpstop_string () {
		//ワープ先の変数初期化（なくてもいい）
		warp =new Vector3(0, 0, 0);
		turn =new Vector3(0, 0, 0);
    }

    /// <summary>
    /// Returns IEnumerator so Unity runs it as a coroutine, letting the waits pause the sequence
    /// without stalling the frame. The three checks are separate ifs, but the names differ, so at
    /// most one branch runs per entry.
    /// </summary>
    public  IEnumerator OnTriggerEnter(Collider other) {//oter当たり判定したキャラクター
		if (other.gameObject.name == "chara_miko2") {

			// Must be set before CHARASTOP, which branches on it.
			charaval =0;

			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			// Play(true) runs the alpha tween forward, and the object is activated right after so
			// the fade is seen.
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();

			// The move waits until the fade has had half a second, so the jump happens while the
			// screen is covered.
			yield return new WaitForSeconds(0.5f);//速度を緩やかにする
			mainchara.transform.position = warp;
			mainchara.transform.rotation = Quaternion.Euler(turn);
			yield return new WaitForSeconds(0.1f);//速度を緩やかにする
			// Play(false) runs the same tween backwards to reveal the scene again.
			ef2.Play(false);
			yield return new WaitForSeconds(0.5f);//速度を緩やかにする
			mainchara.animation.CrossFade ("chara_miko@action01", 0.3f);//しゃがみ姿勢のアニメーション

			// Hidden only after the reverse tween has had 0.5 seconds to finish.
			fadein.SetActive(false);
			speak.SetActive(true);//(UIラベル)しゃべるテキストをオンに
			speaktext.text = serifu;//しゃべる内容をセリフに変更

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

		}

    }
	
	/// <summary>
	/// Freezes the character chosen by charaval: it turns off the controller on the matching UI
	/// camera, clears flg, destroys insObj and insObj2, hides the icons and item selection, shows
	/// clickstop and blends to idle. Example: charaval 1 uses UIcamera2's puniCon_taro and
	/// mainchara2. A missing component makes the cast null, and the property access then throws.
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
			// change_icon is hidden only in this branch.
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
