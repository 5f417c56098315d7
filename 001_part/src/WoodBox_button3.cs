/*
 * Cues clips by index through BGMplay on audioSource and, at Start, caches the Game_item_twin
 * found on aa into js. While a collider stays in its trigger, OnTriggerStay tests the collider's
 * object for the itemtag tag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]//実行中確認用の記述（なくてもいい）
public class WoodBox_button3 : MonoBehaviour {

	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;

	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject button4;
	public GameObject giveup_icon;
	public GameObject action_icon;
	public GameObject twitter_icon;
	public GameObject change_icon;
	public GameObject UIcamera2_miko;
	public GameObject clickstop_miko;
	public GameObject itemselect_miko;
	public UILabel speaktext;
	public GameObject speak; //しゃべるテキスト
	public GameObject aa; //Game_item スクリプト
	public Game_item_twin js;

	/// <summary>
	/// js becomes null, with no exception, if aa has no Game_item_twin component.
	/// </summary>
	void Start (){
		// 使いやすいように変数へ入れます。
		js = aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;
	}

	/* 押しボタンスイッチ == OnTriggerStay == OnTriggerEnter - OnTriggerExit  */
	public IEnumerator OnTriggerStay(Collider other) {//一回目に反応するスクリプト注意
		if (other.gameObject.tag == "itemtag") {

		}
		yield break;
	}

	/// <summary>
	/// BGM starts with six empty slots, and the Inspector may resize it; the index must be below
	/// its current length or the lookup throws.
	/// </summary>
	public   void BGMplay (int BGMno){//引数：再生する音源
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	public  void Main (){
	}
}
