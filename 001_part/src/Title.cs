using UnityEngine;

public class Title : MonoBehaviour {
	
	public AudioClip[] BGM = new AudioClip[3];//Audioの配列
		
	public AudioSource audioSource;
	
	public GameObject firstmessage;
	public UILabel firsttext;
	
	// Use this for initialization
	public virtual void Start () {
		// Caps the frame rate at 60 for the whole app.
		Application.targetFrameRate = 60;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
		
	public virtual void GAMESTART () {	
	
	//ボタン再生
	BGMplay(0);
	
	
	// A stage01 flag of 1 means the player has started before, so they go to stage select instead
	// of the opening.
	if(StageSaveFlag.stage01==1)Application.LoadLevel("stageselect");	
	else Application.LoadLevel("OP");		
	
	}
	
	/// <summary>
	/// Only shows the confirmation; nothing is reset until FARSTSelect_OK.
	/// </summary>
	public virtual void FARSTPLAY ()//最初から
	{
		firstmessage.SetActive(true);
		BGMplay(0);
	}
	
	/// <summary>
	/// Clears the in-memory flags only. PlayerPrefs are not written here, so the old values come
	/// back when StageSaveFlag next loads them.
	/// </summary>
	public virtual void FARSTSelect_OK ()
	{
		// soundONOFF is left as is, so the sound setting survives a restart.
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
		
		
		Application.LoadLevel("OP");
	}
	
	public virtual void FARSTSelect_NO ()
	{
		// BGM needs at least two clips for this call.
		BGMplay(1);
		firstmessage.SetActive(false);
	}
	
	public virtual void BGMplay(int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
}
