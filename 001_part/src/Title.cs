/*
 * Drives the title screen. GAMESTART goes to stage select or to the opening, depending on the
 * progress flags. FARSTPLAY opens a confirmation message for starting over. Its OK handler wipes
 * all progress and loads the opening, and its NO handler closes the message. GAMESTART, FARSTPLAY
 * and FARSTSelect_NO each play a clip through BGMplay.
 */
using UnityEngine;

public class Title : MonoBehaviour {
	
	public AudioClip[] BGM = new AudioClip[3];//Audioの配列
		
	public AudioSource audioSource;
	
	public GameObject firstmessage;
	public UILabel firsttext;
	
	// Use this for initialization
	public virtual void Start () {
		// targetFrameRate is a global setting, so the 60 cap stays in force after this scene is
		// left.
		Application.targetFrameRate = 60;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
		
	public virtual void GAMESTART () {	
	
	//ボタン再生
	BGMplay(0);
	
	
	// stage01 is filled from PlayerPrefs by StageSaveFlag.Start; if that has not run yet, the
	// value is still 0 and the opening is loaded.
	if(StageSaveFlag.stage01==1)Application.LoadLevel("stageselect");	
	else Application.LoadLevel("OP");		
	
	}
	
	/// <summary>
	/// Only shows the confirmation; nothing is reset until FARSTSelect_OK runs.
	/// </summary>
	public virtual void FARSTPLAY ()//最初から
	{
		firstmessage.SetActive(true);
		BGMplay(0);
	}
	
	/// <summary>
	/// Clears the progress flags and writes them to PlayerPrefs, so the reset holds at the next launch.
	/// </summary>
	public virtual void FARSTSelect_OK ()
	{
		// soundONOFF is not touched, so the sound setting survives a restart from the beginning.
		StageSaveFlag.stage01=0;
		StageSaveFlag.stage02=0;
		StageSaveFlag.stage03=0;
		StageSaveFlag.stage04=0;
		StageSaveFlag.stage05=0;
		StageSaveFlag.stage06=0;
		StageSaveFlag.stage06taro=0;
		StageSaveFlag.stage07=0;
		StageSaveFlag.stage07taro=0;
		StageSaveFlag.stage08=0;
		StageSaveFlag.stage08taro=0;
		StageSaveFlag.stageBAD01=0;
		StageSaveFlag.stageBAD02=0;
		StageSaveFlag.stage09=0;
		StageSaveFlag.stage09taro=0;
		StageSaveFlag.stage10=0;
		StageSaveFlag.stage11=0;
		StageSaveFlag.stage12=0;
		StageSaveFlag.stageED01=0;
		StageSaveFlag.stageED02=0;
		StageSaveFlag.stageBAD03=0;
		
		StageSaveFlag.stage00sio=0;
		StageSaveFlag.stage01sio=0;
		StageSaveFlag.stage02sio=0;
		StageSaveFlag.stage03sio=0;
		StageSaveFlag.stage10sio=0;
		StageSaveFlag.stage11sio=0;
		StageSaveFlag.stage12sio=0;
		StageSaveFlag.stageED03=0;
		StageSaveFlag.stage02if=0;
		StageSaveFlag.stage03if=0;
		StageSaveFlag.stageEDif=0;
		
		// The statics were zeroed above, so every key here is overwritten with 0.
		PlayerPrefs.SetInt("「ステージ１フラグ」", StageSaveFlag.stage01);
		// Each key must match the one StageSaveFlag.Start reads, character for character, or the
		// reset will not be seen at the next load.
		PlayerPrefs.SetInt("「ステージ２フラグ」", StageSaveFlag.stage02);
		PlayerPrefs.SetInt("「ステージ３フラグ」", StageSaveFlag.stage03);
		PlayerPrefs.SetInt("「ステージ４フラグ」", StageSaveFlag.stage04);
		PlayerPrefs.SetInt("「ステージ５フラグ」", StageSaveFlag.stage05);
		PlayerPrefs.SetInt("「ステージ６フラグ」", StageSaveFlag.stage06);
		PlayerPrefs.SetInt("「ステージ６太郎丸フラグ」", StageSaveFlag.stage06taro);
		PlayerPrefs.SetInt("「ステージ７フラグ」", StageSaveFlag.stage07);
		PlayerPrefs.SetInt("「ステージ７太郎丸フラグ」", StageSaveFlag.stage07taro);
		PlayerPrefs.SetInt("「ステージ８フラグ」", StageSaveFlag.stage08);
		PlayerPrefs.SetInt("「ステージ８太郎丸フラグ」", StageSaveFlag.stage08taro);
		PlayerPrefs.SetInt("「バッドエンドＡ」", StageSaveFlag.stageBAD01);
		PlayerPrefs.SetInt("「バッドエンドＢ」", StageSaveFlag.stageBAD02);
		PlayerPrefs.SetInt("「ステージ９フラグ」", StageSaveFlag.stage09);
		PlayerPrefs.SetInt("「ステージ９太郎丸フラグ」", StageSaveFlag.stage09taro);
		PlayerPrefs.SetInt("「ステージ１０フラグ」", StageSaveFlag.stage10);
		PlayerPrefs.SetInt("「ステージ１１フラグ」", StageSaveFlag.stage11);
		PlayerPrefs.SetInt("「ステージ１２フラグ」", StageSaveFlag.stage12);
		PlayerPrefs.SetInt("「エンディングＡ」", StageSaveFlag.stageED01);
		PlayerPrefs.SetInt("「エンディングＢ」", StageSaveFlag.stageED02);
		PlayerPrefs.SetInt("「バッドエンドＣ」", StageSaveFlag.stageBAD03);
		PlayerPrefs.SetInt("「ステージ０詩央フラグ」", StageSaveFlag.stage00sio);
		PlayerPrefs.SetInt("「ステージ１詩央フラグ」", StageSaveFlag.stage01sio);
		PlayerPrefs.SetInt("「ステージ２詩央フラグ」", StageSaveFlag.stage02sio);
		PlayerPrefs.SetInt("「ステージ３詩央フラグ」", StageSaveFlag.stage03sio);
		PlayerPrefs.SetInt("「ステージ１０詩央フラグ」", StageSaveFlag.stage10sio);
		PlayerPrefs.SetInt("「ステージ１１詩央フラグ」", StageSaveFlag.stage11sio);
		PlayerPrefs.SetInt("「ステージ１２詩央フラグ」", StageSaveFlag.stage12sio);
		PlayerPrefs.SetInt("「エンディングＣ」", StageSaveFlag.stageED03);
		PlayerPrefs.SetInt("「ステージ２IFフラグ」", StageSaveFlag.stage02if);
		PlayerPrefs.SetInt("「ステージ３IFフラグ」", StageSaveFlag.stage03if);
		PlayerPrefs.SetInt("「エンディングIF」", StageSaveFlag.stageEDif);
		
		// Loads the opening directly, which is where GAMESTART would go now that stage01 is 0.
		Application.LoadLevel("OP");
	}
	
	/// <summary>
	/// Plays clip 1 and hides the message; no flags change.
	/// </summary>
	public virtual void FARSTSelect_NO ()
	{
		BGMplay(1);
		firstmessage.SetActive(false);
	}
	
	/// <summary>
	/// BGMno must be below the length of BGM, which is 3 by default; this class uses 0 and 1.
	/// </summary>
	public virtual void BGMplay(int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
}
