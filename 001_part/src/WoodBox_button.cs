/*
 * BGMplay loads the clip at the given index into audioSource and starts it; the index must fit
 * BGM's length.
 */
using UnityEngine;

[System.Serializable]//実行中確認用の記述（なくてもいい）
public class WoodBox_button : MonoBehaviour {

	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;

	public GameObject button;
	public GameObject box;

	public void  BGMplay (int BGMno){//引数：再生する音源
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	public  void Main (){
	}
}
