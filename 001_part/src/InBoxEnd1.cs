/*
 * Plays the scripted end-of-stage dialogue once the player reaches this trigger. The trigger locks
 * player control through CHARASTOP, moves the main character to a fixed spot, opens the speech box
 * and starts speaknext2. Each speaknext2 run advances val2 and sets that step's animations,
 * portrait and text. Step 10 closes the box, starts the fadein alpha tween, shows stage clear with
 * its music, records stage10 as cleared and loads stage selection.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InBoxEnd1 : MonoBehaviour {

	public AudioClip[]	BGM = new AudioClip[7];
	public AudioSource audioSource;

	public UILabel	speaktext;
	public GameObject speak;
	public GameObject UIcamera;

	public GameObject cicon;
	public GameObject flame01;
	public GameObject flame02;
	public GameObject flame03;

	public GameObject chara_taromaru;
	public GameObject chara_runaru;
	public GameObject chara_miwa;
	public GameObject chara_homare;
	public GameObject chara_bucyo;

	public int val2;

	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	
	public GameObject itempic;
	public GameObject charapic;
	public GameObject stageclear;
	public GameObject anotheropen;
	public GameObject clickstop;
	public GameObject mainchara;
	public GameObject itemselect;
	public GameObject giveup_icon;
	public GameObject fadein;
	public TweenAlpha ef2;

	/// <summary>
	/// Unity calls this for each physics step while a collider stays inside. Only while val2 is
	/// still 0 does it reset val2 and start speaknext2, which shows step 1.
	/// </summary>
	public virtual void OnTriggerStay ()
	{
		if (val2 != 0) return;
		CHARASTOP ();
		mainchara.transform.position = new Vector3 (43.7f,0,-1.6f);
		speak.SetActive (true);
		flame03.SetActive (true);
		flame02.SetActive (false);
		val2 = 0;
		StartCoroutine(speaknext2());
	}

	/// <summary>
	/// Each run advances the shared counter val2 by one and applies only the matching step, so
	/// repeated calls walk through the dialogue. It also restarts BGM clip 0 every time.
	/// </summary>
	public virtual IEnumerator speaknext2 ()
	{
		val2++;
		print(val2+1);
		BGMplay (0);
		if (val2 == 1){
			mainchara.animation.CrossFade("chara_miko@action01",0.3f);	
			speaktext.text="あれ？\nなんかあっさり戻ってこれたわ";
		}
		if(val2 == 2){
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);	
			chara_taromaru.animation.CrossFade("chara_taromaru@speak",0.3f);	
			charapic.SetActive(true);
			picturesprite_chara.spriteName="chara_taromaru00";
			speaktext.text="ミコちゃん！お帰り！\n無事でよかったよぉ…";
		}
		if(val2 == 3){
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
			chara_homare.animation.CrossFade("chara_homare@speak",0.3f);	
			picturesprite_chara.spriteName="chara_homare00";
			speaktext.text="どうやらこの奥での衣装は\n手に入れられたようだな";
		}
		if(val2 == 4){
			chara_homare.animation.CrossFade("chara_homare@idel",0.3f);
			mainchara.animation.CrossFade("chara_miko@speak",0.3f);	
			charapic.SetActive(false);
			speaktext.text="まぁね…なんか拍子抜けだったけど\nでもこれでたぶん決着がつけられるはずよ\nみんな生徒会室に集まって！";
		}
		if(val2 == 5){
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);	
			chara_miwa.animation.CrossFade("chara_miwa@speak",0.3f);	
			charapic.SetActive(true);
			picturesprite_chara.spriteName="chara_miwa00";
			speaktext.text="おお…？どうしたんです？ミコさん\nなんだかどこぞの探偵モノの\nクライマックスみたいですよ";
		}
		if(val2 == 6){
			chara_miwa.animation.CrossFade("chara_miwa@idel",0.3f);	
			mainchara.animation.CrossFade("chara_miko@speak",0.3f);	
			charapic.SetActive(false);
			speaktext.text="そりゃまあちょっと恥ずかしいけど…\nとにかく！謎を解かせてもらうわ！";
		}
		if(val2 == 7){
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);	
			chara_bucyo.animation.CrossFade("chara_bucyo@speak",0.3f);	
			charapic.SetActive(true);
			picturesprite_chara.spriteName="chara_bucyo00";
			speaktext.text="よっしゃ！ここはミコちゃんに従おか\nここまで頑張ってくれたんはミコちゃんや\n俺らの運命預けたろやないか！";
		}
		if(val2 == 8){
			chara_bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);	
			chara_runaru.animation.CrossFade("chara_runaru@speak",0.3f);	
			picturesprite_chara.spriteName="chara_runaru00";
			speaktext.text="おお…盛り上がってきたね\nこの現実ではまず立ち会えないシーン…\nなんかドキドキしてきたよ\n頑張ってねミコちゃん！";
		}
		if(val2 == 9){
			chara_runaru.animation.CrossFade("chara_runaru@idel",0.3f);	
			mainchara.animation.CrossFade("chara_miko@speak",0.3f);	
			charapic.SetActive(false);
			speaktext.text="んじゃすぐそこよ\nみんな行きましょ！";
		}
		// In the final step, the coroutine plays the fadein tween forward, waits 0.6 s, then shows
		// the clear banner with clip 6. After 1.4 s more it sets stage10 and loads stage
		// selection, so the save happens two seconds after this step begins.
		if (val2 == 10) {

			speak.SetActive (false);
			
			ef2 = (TweenAlpha)fadein.GetComponent (typeof(TweenAlpha));
			ef2.Play (true);

			fadein.SetActive(true);


			CHARASTOP();
			yield return new WaitForSeconds(0.6f);
			
			stageclear.SetActive (true);
			
			BGMplay(6);
			
			yield return new WaitForSeconds(1.4f);
			
			StageSaveFlag.stage10 = 1;
			
			Application.LoadLevel ("stageselect");
		}	
	}


	/// <summary>
	/// Locks player control: it disables the puniCon on UIcamera, clears its flg and destroys its
	/// insObj and insObj2. It then shows clickstop and hides the give-up and item-select UI.
	/// </summary>
	public virtual void CHARASTOP ()
	{
		((puniCon)UIcamera.GetComponent(typeof(puniCon))).enabled=false;
		((puniCon)UIcamera.GetComponent(typeof(puniCon))).flg=false;
		
		Destroy(((puniCon)UIcamera.GetComponent(typeof(puniCon))).insObj);
		Destroy(((puniCon)UIcamera.GetComponent(typeof(puniCon))).insObj2);
		clickstop.SetActive (true);
		
		giveup_icon.SetActive(false);
		itemselect.SetActive (false);
		mainchara.animation.CrossFade("chara_miko@idel",0.3f);
	}

	public virtual void BGMplay (int BGMno)
	{
		// BGMno must be a valid index into BGM, and only 0 and 6 are used here.
		audioSource.clip = BGM [BGMno];
		audioSource.Play ();
	}

	/// <summary>
	/// Resets the step counter so the next speaknext2 run shows step 1.
	/// </summary>
	public virtual void Main ()
	{
		val2=0;
	}
}
