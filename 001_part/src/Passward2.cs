/*
 * Checks text typed into a UI input against a fixed answer and reports the result in the speech
 * box with a sound.
 */
using UnityEngine;

[System.Serializable]
public class Passward2 : MonoBehaviour {

	public AudioClip[] BGM = new AudioClip[2];
	public AudioSource audioSource;
	
	public GameObject aa;
	public Game_item_twin js;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject cicon;
	public GameObject flame01;
	public GameObject flame02;
	public GameObject flame03;
	
	public GameObject passbord01;
	public UIInput ward01;
	public string passward01;
	public UILabel passlabel01;

	public void Start(){
		js = (Game_item_twin)aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin ;
	}
		
	/// <summary>
	/// Uses exact string equality, so empty or slightly different input counts as wrong. Both
	/// branches show cicon, swap flame01 for flame02 and close the board. Only a match sets
	/// gameflag[1] on Game_item_twin and plays clip 0.
	/// </summary>
	public void PASS (){
		passward01 = ward01.value;
		
		if (passward01 == "デバッグ"){
			print("正解");
			js.gameflag[1] = true ;
			cicon.SetActive(true);
			flame01.SetActive(false);
			flame02.SetActive(true);
			
			BGMplay (0);
			speaktext.text  = "\n[FFFF00]　パスワードが入力されました\n　ドッペルシステムを停止します";
			passbord01.SetActive(false);
		} else {
			cicon.SetActive(true);
			flame01.SetActive(false);
			flame02.SetActive(true);
			BGMplay (1);
			speaktext.text  = "\n[FFFF00]　パスワードエラーです";
			// A miss plays clip 1, empties the input and restores the prompt label, so the next
			// attempt starts blank.
			ward01.value = string.Empty;
			passlabel01.text = "タップして入力";
			passbord01.SetActive(false);
		}
	}
		
	public void BGMplay (int BGMno) {
		audioSource.clip = BGM [BGMno];
		audioSource.Play ();
	}
	
	public void Main () {
		
}
}
