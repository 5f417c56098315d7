//起動元
using UnityEngine;
using System.Collections;//IEnumerator型つかうならいる

/// <summary>
/// Gallery screen: Start reveals thumbnail buttons from saved stage flags, each ArchiveNN call
/// swaps the logo for one full entry and plays BGM[0], and Back closes every entry and plays
/// BGM[1].
/// </summary>
public class Click_Archive : MonoBehaviour {
	/// <summary>
	/// Cue clips played through audioSource by BGMplay; only indices 0 and 1 are used here.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[3];
	public AudioSource audioSource;
	public AudioClip[] BGM2 = new AudioClip[3];
	/// <summary>
	/// Background music source, started or stopped in Start according to the sound flag.
	/// </summary>
	public AudioSource audioSource2;
	
	public GameObject BGMBOX;
	
	public GameObject stagemessage;
	public UILabel stagetext;
	public int stagearea = 0;

	public GameObject chara01;	
	public GameObject chara02;
	public GameObject chara03;
	public GameObject chara04;
	public GameObject chara05;
	public GameObject chara06;
	public GameObject chara07;
	public GameObject chara08;
	public GameObject chara09;
	public GameObject chara10;
	public GameObject chara11;
	public GameObject chara12;

	public GameObject mini01;
	public GameObject mini02;
	public GameObject mini03;
	public GameObject mini04;
	public GameObject mini05;
	public GameObject mini06;
	public GameObject mini07;
	public GameObject mini08;
	public GameObject mini09;
	public GameObject mini10;
	public GameObject mini11;
	public GameObject mini12;
	
	/// <summary>
	/// Shown while no large entry is open; ArchiveNN hide it and Back restores it, while the
	/// Archive_mini calls leave it as it is.
	/// </summary>
	public GameObject rogo;
	
	public GameObject arc01;
	public GameObject arc02;
	public GameObject arc03;
	public GameObject arc04;
	public GameObject arc05;
	public GameObject arc06;
	public GameObject arc07;
	public GameObject arc08;
	public GameObject arc09;
	public GameObject arc10;
	public GameObject arc11;
	public GameObject arc12;

	public GameObject arc_mini01;
	public GameObject arc_mini02;
	public GameObject arc_mini03;
	public GameObject arc_mini04;
	public GameObject arc_mini05;
	public GameObject arc_mini06;
	public GameObject arc_mini07;
	public GameObject arc_mini08;
	public GameObject arc_mini09;
	public GameObject arc_mini10;
	public GameObject arc_mini11;
	public GameObject arc_mini12;

	void Start () {
		// Only 0 and 1 are handled; any other flag value leaves the music object and source in
		// their scene state.
		if(StageSaveFlag.soundONOFF == 0){
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();			
		}
		if(StageSaveFlag.soundONOFF == 1){
			audioSource2.mute = true;		
			audioSource2.Stop();
			BGMBOX.SetActive(false);			
		}

		// Each saved flag equal to 1 reveals its gallery entries; entries no flag names here, such
		// as chara01, chara04, mini01 and mini12, keep the active state set in the scene.
		if(StageSaveFlag.stage03 == 1)
			chara02.SetActive(true);
		
		if(StageSaveFlag.stage04 == 1)
			mini02.SetActive(true);
		
		if(StageSaveFlag.stage05 == 1){
			mini03.SetActive(true);
			chara03.SetActive(true);
			chara05.SetActive(true);
			chara06.SetActive(true);
		}
		
		if(StageSaveFlag.stage07 == 1){
			chara07.SetActive(true);
			mini04.SetActive(true);
		}
		
		if(StageSaveFlag.stage07taro == 1){
			chara08.SetActive(true);
			mini05.SetActive(true);
		}

		if(StageSaveFlag.stage08 == 1)
			mini06.SetActive(true);
		
		if(StageSaveFlag.stage08taro == 1)
			mini07.SetActive(true);

		// Needs both stage 9 flags at once; either one alone reveals nothing.
		if(StageSaveFlag.stage09 == 1 && StageSaveFlag.stage09taro == 1)
			mini08.SetActive(true);
		
		if(StageSaveFlag.stageED02 == 1){
			chara10.SetActive(true);
			mini09.SetActive(true);
		}
		
		if(StageSaveFlag.stageED03 == 1){
			chara11.SetActive(true);
			mini10.SetActive(true);
		}
		
		if(StageSaveFlag.stage02if == 1)
			chara09.SetActive(true);
			
		if(StageSaveFlag.stageEDif == 1)
			mini11.SetActive(true);
			
			
		// The last portrait appears only when all three of these flags are 1.
		if(StageSaveFlag.stageEDif == 1 && StageSaveFlag.stageBAD01 == 1 && StageSaveFlag.stageBAD02 == 1)
			chara12.SetActive(true);
	}

	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// The scene name must match a scene in the build list for LoadLevel to find it.
	/// </summary>
	void StageSelect(){
		BGMplay(0);		
		Application.LoadLevel("stageselect");
	}
	/// <summary>
	/// Opens the first large entry over the hidden logo; Archive02 to Archive12 do the same for
	/// their own panel, and none closes another, so only Back clears them.
	/// </summary>
	void Archive01(){
		rogo.SetActive(false);
		arc01.SetActive(true);
		BGMplay(0);
	}
	void Archive02(){
		rogo.SetActive(false);
		arc02.SetActive(true);
		BGMplay(0);
	}
	void Archive03(){
		rogo.SetActive(false);
		arc03.SetActive(true);
		BGMplay(0);
	}
	void Archive04(){
		rogo.SetActive(false);
		arc04.SetActive(true);
		BGMplay(0);
	}
	void Archive05(){
		rogo.SetActive(false);
		arc05.SetActive(true);
		BGMplay(0);
	}
	void Archive06(){
		rogo.SetActive(false);
		arc06.SetActive(true);
		BGMplay(0);
	}
	void Archive07(){
		rogo.SetActive(false);
		arc07.SetActive(true);
		BGMplay(0);
	}
	void Archive08(){
		rogo.SetActive(false);
		arc08.SetActive(true);
		BGMplay(0);
	}
	void Archive09(){
		rogo.SetActive(false);
		arc09.SetActive(true);
		BGMplay(0);
	}
	void Archive10(){
		rogo.SetActive(false);
		arc10.SetActive(true);
		BGMplay(0);
	}
	void Archive11(){
		rogo.SetActive(false);
		arc11.SetActive(true);
		BGMplay(0);
	}
	
	void Archive12(){
		rogo.SetActive(false);
		arc12.SetActive(true);
		BGMplay(0);
	}
	
	
	/// <summary>
	/// Opens a small entry without hiding the logo, so it layers over the current view; the other
	/// Archive_mini calls follow the same pattern.
	/// </summary>
	void Archive_mini01(){
		arc_mini01.SetActive(true);
		BGMplay(0);
	}
	void Archive_mini02(){
		arc_mini02.SetActive(true);
		BGMplay(0);
	}
	void Archive_mini03(){
		arc_mini03.SetActive(true);
		BGMplay(0);
	}
	void Archive_mini04(){
		arc_mini04.SetActive(true);
		BGMplay(0);
	}
	void Archive_mini05(){
		arc_mini05.SetActive(true);
		BGMplay(0);
	}
	void Archive_mini06(){
		arc_mini06.SetActive(true);
		BGMplay(0);
	}
	void Archive_mini07(){
		arc_mini07.SetActive(true);
		BGMplay(0);
	}
	void Archive_mini08(){
		arc_mini08.SetActive(true);
		BGMplay(0);
	}
	void Archive_mini09(){
		arc_mini09.SetActive(true);
		BGMplay(0);
	}
	void Archive_mini10(){
		arc_mini10.SetActive(true);
		BGMplay(0);
	}
	void Archive_mini11(){
		arc_mini11.SetActive(true);
		BGMplay(0);
	}
	
	void Archive_mini12(){
		arc_mini12.SetActive(true);
		BGMplay(0);
	}
	
	/// <summary>
	/// Closes every large and small entry regardless of which is open, brings back the logo, then
	/// plays the return cue BGM[1].
	/// </summary>
	void Back(){
		rogo.SetActive(true);
		arc01.SetActive(false);
		arc02.SetActive(false);
		arc03.SetActive(false);
		arc04.SetActive(false);
		arc05.SetActive(false);
		arc06.SetActive(false);
		arc07.SetActive(false);
		arc08.SetActive(false);
		arc09.SetActive(false);
		arc10.SetActive(false);
		arc11.SetActive(false);
		arc12.SetActive(false);
		
		arc_mini01.SetActive(false);
		arc_mini02.SetActive(false);
		arc_mini03.SetActive(false);
		arc_mini04.SetActive(false);
		arc_mini05.SetActive(false);
		arc_mini06.SetActive(false);
		arc_mini07.SetActive(false);
		arc_mini08.SetActive(false);
		arc_mini09.SetActive(false);
		arc_mini10.SetActive(false);
		arc_mini11.SetActive(false);
		arc_mini12.SetActive(false);
		BGMplay(1);
	}
	
	/// <summary>
	/// Swaps the clip on the shared cue source and plays it from the start, cutting off any cue
	/// still playing; BGMno must be within the BGM array.
	/// </summary>
	void BGMplay(int BGMno){
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	/// <summary>
	/// Opens an external web page through the system browser.
	/// </summary>
	void TWT(){
		Application.OpenURL("http://publisher.example/app.htm");
	}
	
}
