//起動元
using UnityEngine;
using System.Collections;//IEnumerator型つかうならいる

/// <summary>
/// Hint screen: Start reveals hint buttons from saved stage flags, each ArchiveXX call hides the
/// hint list, opens one hint panel with an optional face portrait and plays BGM[0], and Back closes
/// everything and plays BGM[1].
/// </summary>
public class Click_Hint : MonoBehaviour {
	public AudioClip[] BGM = new AudioClip[3];
	/// <summary>
	/// Single source for both cues; BGMplay replaces its clip on each call.
	/// </summary>
	public AudioSource audioSource;
	public GameObject stagemessage;
	public UILabel stagetext;
	public int stagearea = 0;
	
	/// <summary>
	/// Portrait shown beside an open hint, with its sprite chosen per hint.
	/// </summary>
	public GameObject charapic_face;
	public UISprite picturesprite_chara_face;

	/// <summary>
	/// hintNN are the list buttons revealed in Start; hint_NN, with an underscore, are the panels
	/// they open.
	/// </summary>
	public GameObject hint01;
	public GameObject hint02;
	public GameObject hint03;
	public GameObject hint04;
	public GameObject hint05;
	public GameObject hint05taro;
	public GameObject hint06;
	public GameObject hint06taro;
	public GameObject hint07;
	public GameObject hint07taro;
	public GameObject hint08;
	public GameObject hint08taro;
	public GameObject hint09;
	public GameObject hint10;
	public GameObject hint11;
	public GameObject hint12;
	public GameObject hint01sio;
	public GameObject hint02sio;
	public GameObject hint11sio;
	public GameObject hint12sio;
	public GameObject hint02if;
	public GameObject hint03if;
	
	
	public GameObject hint_01;
	public GameObject hint_02;
	public GameObject hint_03;
	public GameObject hint_04;
	public GameObject hint_05;
	public GameObject hint_05taro;
	public GameObject hint_06;
	public GameObject hint_06taro;
	public GameObject hint_07;
	public GameObject hint_07taro;
	public GameObject hint_08;
	public GameObject hint_08taro;
	public GameObject hint_09;
	public GameObject hint_10;
	public GameObject hint_11;
	public GameObject hint_12;
	public GameObject hint_01sio;
	public GameObject hint_02sio;
	public GameObject hint_11sio;
	public GameObject hint_12sio;
	public GameObject hint_02if;
	public GameObject hint_03if;
	
	/// <summary>
	/// Container for the hint list, hidden while a panel is open and restored by Back.
	/// </summary>
	public GameObject hint_set;

	void Start () {
		// Each flag equal to 1 reveals the matching button; buttons whose flag is not 1 keep their
		// scene state.
		if(StageSaveFlag.stage01 == 1)
			hint01.SetActive(true);
		
		if(StageSaveFlag.stage02 == 1)
			hint02.SetActive(true);
		
		if(StageSaveFlag.stage03 == 1)
			hint03.SetActive(true);
		
		if(StageSaveFlag.stage04 == 1)
			hint04.SetActive(true);
		
		// Clearing stage 5 reveals both of its buttons, while stages 6 to 8 reveal their taro
		// buttons from separate flags.
		if(StageSaveFlag.stage05 == 1){
			hint05.SetActive(true);
			hint05taro.SetActive(true);
		}
		
		if(StageSaveFlag.stage06 == 1)
			hint06.SetActive(true);
		
		if(StageSaveFlag.stage06taro == 1)
			hint06taro.SetActive(true);
			
		
		if(StageSaveFlag.stage07 == 1)
			hint07.SetActive(true);
		
		if(StageSaveFlag.stage07taro == 1)
			hint07taro.SetActive(true);
		
		if(StageSaveFlag.stage08 == 1)
			hint08.SetActive(true);
			
		if(StageSaveFlag.stage08taro == 1)
			hint08taro.SetActive(true);

		// Requires both stage 9 flags, so clearing only one branch leaves the button in its scene
		// state.
		if(StageSaveFlag.stage09 == 1 && StageSaveFlag.stage09taro == 1)
			hint09.SetActive(true);
		
		if(StageSaveFlag.stage10 == 1)
			hint10.SetActive(true);
		
		if(StageSaveFlag.stage11 == 1)
			hint11.SetActive(true);
		
		if(StageSaveFlag.stage12 == 1)
			hint12.SetActive(true);					
		
		if(StageSaveFlag.stage01sio == 1)
			hint01sio.SetActive(true);					
		
		if(StageSaveFlag.stage02sio == 1)
			hint02sio.SetActive(true);					
		
		if(StageSaveFlag.stage11sio == 1)
			hint11sio.SetActive(true);					

		if(StageSaveFlag.stage12sio == 1)
			hint12sio.SetActive(true);					
		
		// The if buttons depend only on their own flags and are unaffected by the main stage
		// flags.
		if(StageSaveFlag.stage02if == 1)
			hint02if.SetActive(true);					
		
		if(StageSaveFlag.stage03if == 1)
			hint03if.SetActive(true);					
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
	/// Shows the portrait and picks its sprite by name from the UISprite's current atlas, then
	/// swaps the list for the panel; the other Archive calls that set a sprite follow this same
	/// order.
	/// </summary>
	void Archive01(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami01";
		
		hint_set.SetActive(false);
		hint_01.SetActive(true);
		BGMplay(0);
	}
	void Archive02(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami02";
		
		hint_set.SetActive(false);
		hint_02.SetActive(true);
		BGMplay(0);
	}
	void Archive03(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami01";
		
		hint_set.SetActive(false);
		hint_03.SetActive(true);
		BGMplay(0);
	}
	/// <summary>
	/// Does not touch the portrait, so it keeps whatever state and sprite the previous call left;
	/// after Back, that means it stays hidden.
	/// </summary>
	void Archive04(){
		hint_set.SetActive(false);
		hint_04.SetActive(true);
		BGMplay(0);
	}
	void Archive05(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami01";
		
		hint_set.SetActive(false);
		hint_05.SetActive(true);
		BGMplay(0);
	}
	/// <summary>
	/// Like Archive04, this opens its panel without touching the portrait.
	/// </summary>
	void Archive06(){
		hint_set.SetActive(false);
		hint_06.SetActive(true);
		BGMplay(0);
	}
	void Archive07(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami03";
		
		hint_set.SetActive(false);
		hint_07.SetActive(true);
		BGMplay(0);
	}
	void Archive08(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami03";
		
		hint_set.SetActive(false);
		hint_08.SetActive(true);
		BGMplay(0);
	}
	void Archive09(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami01";
		
		hint_set.SetActive(false);
		hint_09.SetActive(true);
		BGMplay(0);
	}
	void Archive10(){
		hint_set.SetActive(false);
		hint_10.SetActive(true);
		BGMplay(0);
	}
	void Archive11(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami02";
		
		hint_set.SetActive(false);
		hint_11.SetActive(true);
		BGMplay(0);
	}
	void Archive12(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami03";
		
		hint_set.SetActive(false);
		hint_12.SetActive(true);
		BGMplay(0);
	}
	/// <summary>
	/// Opens its panel with no portrait change, unlike the taro entries for stages 6 to 8.
	/// </summary>
	void Archive05taro(){
		hint_set.SetActive(false);
		hint_05taro.SetActive(true);
		BGMplay(0);
	}
	/// <summary>
	/// The taro panels for stages 6 to 8 each set a portrait, while the one for stage 5 does not.
	/// </summary>
	void Archive06taro(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami01";
		
		hint_set.SetActive(false);
		hint_06taro.SetActive(true);
		BGMplay(0);
	}
	void Archive07taro(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami02";
		
		hint_set.SetActive(false);
		hint_07taro.SetActive(true);
		BGMplay(0);
	}
	void Archive08taro(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami03";
		
		hint_set.SetActive(false);
		hint_08taro.SetActive(true);
		BGMplay(0);
	}	
	void Archive01sio(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami04";
		
		hint_set.SetActive(false);
		hint_01sio.SetActive(true);
		BGMplay(0);
	}
	void Archive02sio(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami03";
		
		hint_set.SetActive(false);
		hint_02sio.SetActive(true);
		BGMplay(0);
	}
	void Archive11sio(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami01";
		
		hint_set.SetActive(false);
		hint_11sio.SetActive(true);
		BGMplay(0);
	}
	void Archive12sio(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami02";
		
		hint_set.SetActive(false);
		hint_12sio.SetActive(true);
		BGMplay(0);
	}
		
	void Archive02if(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami01";
		
		hint_set.SetActive(false);
		hint_02if.SetActive(true);
		BGMplay(0);
	}	
	void Archive03if(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName = "chara_minami01";
		
		hint_set.SetActive(false);
		hint_03if.SetActive(true);
		BGMplay(0);
	}	
	
	/// <summary>
	/// Closes all 22 panels whatever is open, restores the hint list, hides the portrait and plays
	/// the return cue BGM[1].
	/// </summary>
	void Back(){
		hint_01.SetActive(false);
		hint_02.SetActive(false);
		hint_03.SetActive(false);
		hint_04.SetActive(false);
		hint_05.SetActive(false);
		hint_06.SetActive(false);
		hint_07.SetActive(false);
		hint_08.SetActive(false);
		hint_09.SetActive(false);
		hint_10.SetActive(false);
		hint_11.SetActive(false);
		hint_12.SetActive(false);
		
		hint_05taro.SetActive(false);
		hint_06taro.SetActive(false);
		hint_07taro.SetActive(false);
		hint_08taro.SetActive(false);
		
		hint_01sio.SetActive(false);
		hint_02sio.SetActive(false);
		hint_11sio.SetActive(false);
		hint_12sio.SetActive(false);
		hint_02if.SetActive(false);
		hint_03if.SetActive(false);
		
		
		hint_set.SetActive(true);
		
		
		charapic_face.SetActive(false);
		BGMplay(1);
	}
	
	/// <summary>
	/// Setting the clip and calling Play restarts from the beginning even if the same cue is
	/// already playing; BGMno must index a filled slot of BGM.
	/// </summary>
	void BGMplay(int BGMno){
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
}
