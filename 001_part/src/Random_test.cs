/*
 * Runs a three-tier random character draw. Start turns the background source on or off from
 * StageSaveFlag.soundONOFF. gacya is a coroutine, so it must be started with StartCoroutine; it
 * plays the open and flash animations and reveals one character with its label. SpeakFalse goes
 * with the OK button that gacya shows last: it hides everything and brings back the draw button
 * for the next draw.
 */
using UnityEngine;
using System.Collections;

public class Random_test : MonoBehaviour {
	public AudioClip[] BGM = new AudioClip[6];//Audioの配列
	public AudioSource audioSource;
	public AudioClip[] BGM2 = new AudioClip[3];//Audioの配列
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public int A;
	public int B;
	public GameObject speak;//メッセージ
	public UILabel speaktext;
	
	public GameObject buttun_gacya;
	public GameObject buttun_ok;
	
	public GameObject obj_gacya00;
	public GameObject obj_flash;
	
	//キャラ達
	public GameObject miko_00; 
	public GameObject taromaru_00;
	public GameObject runaru_00;
	public GameObject kaicyo_00;
	public GameObject homare_00;
	public GameObject bucyo_00;
	public GameObject neo_00;
	public GameObject miwa_00;
	public GameObject minami_00;

	public virtual void Start () {//初期化
		// Only 0 and 1 are handled; any other value leaves the source and BGMBOX as the scene set
		// them.
		if(StageSaveFlag.soundONOFF==0){
			BGMBOX.SetActive(true);
			audioSource2.mute=false;
			audioSource2.Play();	
	};
	
	
		if(StageSaveFlag.soundONOFF==1){
			audioSource2.mute=true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
		};
	}
	
	public virtual IEnumerator gacya(){
		// The int overload excludes the top value, so A runs from 0 to 99: 60 values give B=1, 35
		// give B=2 and 5 give B=3. For example, A=72 falls in the 60 to 94 band and yields B=2.
		A = Random.Range(0,100);
		if(A<60) B=1;
		if(60<=A&&A<95) B=2;
		if(95<=A&&A<100) B=3;
		
		print(A);
		
		BGMplay(0);
		buttun_gacya.SetActive(false);
		obj_gacya00.SetActive(true);
		obj_gacya00.animation.CrossFade("gacya@open",0.3f);
		
		yield return new WaitForSeconds(0.5f);
		
		obj_flash.SetActive(true);
		obj_flash.animation.CrossFade("flash@biim",0.3f);
		BGMplay(1);
		speak.SetActive(true);
		buttun_gacya.SetActive(false);
		
		if(B==1){
			taromaru_00.SetActive(true);
			speaktext.text="\n　　　ノーマルＧＥＴ\n　　　NO.1　タロウマル";
			taromaru_00.animation.CrossFade("chara_taromaru@action01",0.3f);
		}
		
		if(B==2){
			miko_00.SetActive(true);
			speaktext.text="\n　　　レアＧＥＴ\n　　　NO.2　ミコ";
			miko_00.animation.CrossFade("chara_miko@action01",0.3f);
		}
		
		if(B==3){
			minami_00.SetActive(true);
			speaktext.text="\n　　　激レアＧＥＴ\n　　　NO.3　ミナミ";
			minami_00.animation.CrossFade("chara_miwa@action01",0.3f);
		}
		
		
		
		yield return new WaitForSeconds(0.6f);
		buttun_ok.SetActive(true);
	}
	
	public virtual void SpeakFalse () {
		speaktext.text=string.Empty;
		speak.SetActive(false);
		
		obj_gacya00.SetActive(false);
		obj_flash.SetActive(false);
		
		taromaru_00.SetActive(false);
		miko_00.SetActive(false);
		minami_00.SetActive(false);
		
		buttun_ok.SetActive(false);
		buttun_gacya.SetActive(true);
		
	}
	
	
	/// <summary>
	/// BGMno indexes BGM, so it must be below the array length; gacya uses 0 for the opening and 1
	/// for the reveal.
	/// </summary>
	public virtual void BGMplay(int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public virtual void BGM2play(int BGMno) {
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
}
