/*
 * Plays the BGM clip at the given index through audioSource, replacing the clip the source had.
 */
using UnityEngine;

[System.Serializable]//実行中確認用の記述（なくてもいい）
public class WoodBox_break : MonoBehaviour {

	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;

	public void  BGMplay (int BGMno){//引数：再生する音源
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	public  void Main (){
	}
}
