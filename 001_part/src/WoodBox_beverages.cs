/*
 * Keeps a clip list and an audio source; BGMplay swaps in the clip at the given index and plays
 * it.
 */
using UnityEngine;

[System.Serializable]//実行中確認用の記述（なくてもいい）
public class WoodBox_beverages : MonoBehaviour {

	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;

	public GameObject point;

	public void  BGMplay (int BGMno){//引数：再生する音源
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	public  void Main (){
	}
}
