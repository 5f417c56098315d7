/*
 * Runs the story-select menu scene. On load it applies the saved sound setting and uses the
 * collection counters in GacyaFlag to swap locked story objects for unlocked ones. Each frame it
 * refreshes the sound icon and the point total. Button handlers either load a numbered story scene
 * at once, or play BGM clip 0 and, as coroutines, wait 0.2 s before loading another menu scene.
 * Sound state is the static StageSaveFlag.soundONOFF, where 0 means on and 1 means off, and the
 * story scenes read and write the same value.
 */
using System.Collections;
[System.Serializable]
public class Gacya_story : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// BGMの再生用クリップ
    /// </summary>
	public UnityEngine.AudioClip[] BGM = new UnityEngine.AudioClip[6];
    /// <summary>
    /// AudiuClipを再生する為のソース元
    /// </summary>
    public UnityEngine.AudioSource audioSource;
    /// <summary>
    /// BGM2の再生用クリップ
    /// </summary>
	public UnityEngine.AudioClip[] BGM2 = new UnityEngine.AudioClip[3];
    /// <summary>
    /// AudiuClipを再生する為のソース元
    /// </summary>
    public UnityEngine.AudioSource audioSource2;
	
	/// <summary>
	/// Shown only while sound is on: Start activates it when soundONOFF is 0 and hides it when
	/// soundONOFF is 1.
	/// </summary>
	public UnityEngine.GameObject BGMBOX;
	public int A;
	public int B;
    /// <summary>
    /// セリフ
    /// </summary>
    public UnityEngine.GameObject speak;
    public UILabel speaktext;
	
	public UnityEngine.GameObject menu;
	public UnityEngine.GameObject lastmessage;
	public UISprite BGMicon_onoff;
    public UnityEngine.AudioSource BGMONOFF;
    public UnityEngine.GameObject BGMBASE;
    public UnityEngine.GameObject ENDicon_on;
    public UnityEngine.GameObject ENDicon_off;
    public UnityEngine.GameObject STAFFicon_on;
    public UnityEngine.GameObject STAFFicon_off;

    public UILabel Moneytext;
	
	public UnityEngine.GameObject select;
	public UnityEngine.GameObject staff;
	
	/// <summary>
	/// Entries work in pairs, with a locked object at an even index hidden and its unlocked partner
	/// at the next index shown. Start reads indices up to 26, so the inspector list must hold at
	/// least 27 objects.
	/// </summary>
	public UnityEngine.GameObject[] story = new UnityEngine.GameObject[10];

    /// <summary>
    /// Runs once when the scene loads. If soundONOFF holds any value other than 0 or 1, neither
    /// sound branch fires, and audioSource2 and BGMBOX keep their scene settings.
    /// </summary>
    public virtual void Start()
    {
        /// <summary>
        /// BGMflagがonの場合
        /// </summary>
        if (StageSaveFlag.soundONOFF == 0)
        {
            /*------------------*/
            this.BGMBOX.SetActive(true);
            /*-----------*/

            /*---再生スタート--*/
            this.audioSource2.mute = false;
            this.audioSource2.Play();
            /*--------------*/
        }

        /*-------BGMflagがoffの場合-------*/
        if (StageSaveFlag.soundONOFF == 1)
        {
            this.audioSource2.mute = true;     // ONにしたタイミングで再生開始する様にしていた
            // Stopping as well as muting means the track restarts from the beginning when Play is
            // next called, rather than resuming silently mid-track.
            this.audioSource2.Stop();
            this.BGMBOX.SetActive(false);
        }


		
		
		/*-------------------------------*/
		if(GacyaFlag.G_02 >= 1 || GacyaFlag.G_10 >=1){
		// Each nested level needs at least one of its two counters to be 1 or more. Here story[1]
		// appears once G_02 or G_10, G_03 or G_11, and G_04 or G_12 are all nonzero, e.g. G_10=1,
		// G_03=2, G_12=1.
		if(GacyaFlag.G_03 >= 1 || GacyaFlag.G_11 >=1){
		if(GacyaFlag.G_04 >= 1 || GacyaFlag.G_12 >=1){
		    // Hiding the locked entry and showing its partner at the same time means one button
		    // slot is visible for each story.
		    story[0].SetActive(false);
		    story[1].SetActive(true);
        }} }
		/*--------------------------------*/
		if(GacyaFlag.G_05 >= 1 || GacyaFlag.G_13 >=1){
		if(GacyaFlag.G_03 >= 1 || GacyaFlag.G_11 >=1){
		if(GacyaFlag.G_37 >= 1 || GacyaFlag.G_39 >=1){
		    story[2].SetActive(false);
		    story[3].SetActive(true);
        }} }
		/*--------------------------------*/
		if(GacyaFlag.G_06 >= 1 || GacyaFlag.G_14 >=1){
		if(GacyaFlag.G_02 >= 1 || GacyaFlag.G_10 >=1){
		if(GacyaFlag.G_07 >= 1 || GacyaFlag.G_15 >=1){
		    story[4].SetActive(false);
		    story[5].SetActive(true);
        }} }
		/*--------------------------------*/
		if( GacyaFlag.G_08 >= 1 && GacyaFlag.G_16 >=1 && GacyaFlag.G_17 >=1 && GacyaFlag.G_18 >= 1 && GacyaFlag.G_19 >=1){
		// This group mixes the two rules: all five of G_08 and G_16 to G_19 must be at least 1,
		// plus one of G_38 or G_40.
		if(GacyaFlag.G_38 >= 1 || GacyaFlag.G_40 >=1){
		    story[6].SetActive(false);
		    story[7].SetActive(true);
        }}
		/*--------------------------------*/
		if( GacyaFlag.G_41 >= 1 && GacyaFlag.G_42 >=1 && GacyaFlag.G_48 >=1 && GacyaFlag.G_49 >= 1){
		    // From here on, every listed counter must be at least 1; a single zero leaves the
		    // locked object showing.
		    story[8].SetActive(false);
		    story[9].SetActive(true);
        }
		/*--------------------------------*/
		if(GacyaFlag.G_43 >= 1 && GacyaFlag.G_44 >=1 && GacyaFlag.G_45 >=1 && GacyaFlag.G_50 >= 1){
		    story[10].SetActive(false);
		    story[11].SetActive(true);
        }
		/*--------------------------------*/
		if( GacyaFlag.G_46 >= 1 && GacyaFlag.G_47 >=1  && GacyaFlag.G_55 >=1){
		    story[12].SetActive(false);
		    story[13].SetActive(true);
        }
		/*--------------------------------*/
		if(GacyaFlag.G_61 >= 1  && GacyaFlag.G_25 >=1 && GacyaFlag.G_26 >=1 && GacyaFlag.G_30 >=1 && GacyaFlag.G_32 >=1){
		    story[14].SetActive(false);
		    story[15].SetActive(true);
        }
		/*--------------------------------*/
		if(GacyaFlag.G_62 >= 1 && GacyaFlag.G_22 >=1 && GacyaFlag.G_24 >=1 && GacyaFlag.G_29 >=1 && GacyaFlag.G_34 >=1){
		    story[16].SetActive(false);
		    story[17].SetActive(true);
        }
		/*--------------------------------*/
		if(GacyaFlag.G_63 >= 1 && GacyaFlag.G_23 >=1 && GacyaFlag.G_27 >=1  && GacyaFlag.G_33 >=1 && GacyaFlag.G_36 >=1){
		    story[18].SetActive(false);
		    story[19].SetActive(true);
        }
		/*--------------------------------*/
		if( GacyaFlag.G_64 >= 1 && GacyaFlag.G_21 >=1  && GacyaFlag.G_28 >=1 && GacyaFlag.G_31 >=1 && GacyaFlag.G_35 >=1){
		    story[20].SetActive(false);
		    story[21].SetActive(true);
        }
		/*--------------------------------*/
		if(GacyaFlag.G_56 >= 1 && GacyaFlag.G_57 >=1 && GacyaFlag.G_58 >=1 && GacyaFlag.G_59 >=1 && GacyaFlag.G_65 >=1){
		    story[22].SetActive(false);
		    story[23].SetActive(true);
        }
		/*--------------------------------*/
		if(GacyaFlag.G_CLEAR >= 1){
		// story[25] has no locked partner to hide; it is only switched on once G_CLEAR is at least
		// 1.
		story[25].SetActive(true);
        }
		/*--------------------------------*/
        if(GacyaFlag.G_02 >= 1&&GacyaFlag.G_03 >= 1&&GacyaFlag.G_04 >= 1&&GacyaFlag.G_05 >= 1&&GacyaFlag.G_06 >= 1&&
		   GacyaFlag.G_07 >= 1&&GacyaFlag.G_08 >= 1&&GacyaFlag.G_09 >= 1&&GacyaFlag.G_10 >= 1&&GacyaFlag.G_11 >= 1&&
		   GacyaFlag.G_12 >= 1&&GacyaFlag.G_13 >= 1&&GacyaFlag.G_14 >= 1&&GacyaFlag.G_15 >= 1&&GacyaFlag.G_16 >= 1&&
		   GacyaFlag.G_17 >= 1&&GacyaFlag.G_18 >= 1&&GacyaFlag.G_19 >= 1&&GacyaFlag.G_20 >= 1&&GacyaFlag.G_21 >= 1&&
		   GacyaFlag.G_22 >= 1&&GacyaFlag.G_23 >= 1&&GacyaFlag.G_24 >= 1&&GacyaFlag.G_25 >= 1&&GacyaFlag.G_26 >= 1&&
		   GacyaFlag.G_27 >= 1&&GacyaFlag.G_28 >= 1&&GacyaFlag.G_29 >= 1&&GacyaFlag.G_30 >= 1&&GacyaFlag.G_31 >= 1&&
		   GacyaFlag.G_32 >= 1&&GacyaFlag.G_33 >= 1&&GacyaFlag.G_34 >= 1&&GacyaFlag.G_35 >= 1&&GacyaFlag.G_36 >= 1&&
		   GacyaFlag.G_37 >= 1&&GacyaFlag.G_38 >= 1&&GacyaFlag.G_39 >= 1&&GacyaFlag.G_40 >= 1&&GacyaFlag.G_41 >= 1&&
		   GacyaFlag.G_42 >= 1&&GacyaFlag.G_43 >= 1&&GacyaFlag.G_44 >= 1&&GacyaFlag.G_45 >= 1&&GacyaFlag.G_46 >= 1&&
		   GacyaFlag.G_47 >= 1&&GacyaFlag.G_48 >= 1&&GacyaFlag.G_49 >= 1&&GacyaFlag.G_50 >= 1&&GacyaFlag.G_51 >= 1&&
		   GacyaFlag.G_52 >= 1&&GacyaFlag.G_53 >= 1&&GacyaFlag.G_54 >= 1&&GacyaFlag.G_55 >= 1&&GacyaFlag.G_56 >= 1&&
		   GacyaFlag.G_57 >= 1&&GacyaFlag.G_58 >= 1&&GacyaFlag.G_59 >= 1&&GacyaFlag.G_60 >= 1&&GacyaFlag.G_61 >= 1&&
		   GacyaFlag.G_62 >= 1&&GacyaFlag.G_63 >= 1&&GacyaFlag.G_64 >= 1&&GacyaFlag.G_65 >= 1){
             // Shown only when every counter from G_02 through G_65 is at least 1. G_01 is not
             // checked here; the opening story scene sets it.
             story[26].SetActive(true);
         }
    }

    /// <summary>
    /// Runs every frame. If soundONOFF is neither 0 nor 1, the icon keeps whatever sprite it
    /// already has.
    /// </summary>
    public virtual void Update()
    {
		if (StageSaveFlag.soundONOFF == 0){
        BGMicon_onoff.spriteName = "icon_sound";
		}
		if (StageSaveFlag.soundONOFF == 1){
		BGMicon_onoff.spriteName = "icon_sound-";
		}
		
		
		// Redrawn every frame, so changes to GacyaFlag.money made anywhere appear without an
		// explicit refresh call.
		Moneytext.text = GacyaFlag.money.ToString();
    }

    /// <summary>
    /// Each Story_NN handler loads the scene of the same number by name; the scene must be in the
    /// build list for LoadLevel to find it. Only scenes 00 to 14 have handlers.
    /// </summary>
    public virtual void Story_00()
	{
		UnityEngine.Application.LoadLevel("Gacya_story_00");
	}
	public virtual void Story_01()
	{
		UnityEngine.Application.LoadLevel("Gacya_story_01");
	}
	public virtual void Story_02()
	{
		UnityEngine.Application.LoadLevel("Gacya_story_02");
	}
	public virtual void Story_03()
	{
		UnityEngine.Application.LoadLevel("Gacya_story_03");
	}
	public virtual void Story_04()
	{
		UnityEngine.Application.LoadLevel("Gacya_story_04");
	}
	public virtual void Story_05()
	{
		UnityEngine.Application.LoadLevel("Gacya_story_05");
	}
	public virtual void Story_06()
	{
		UnityEngine.Application.LoadLevel("Gacya_story_06");
	}
	public virtual void Story_07()
	{
		UnityEngine.Application.LoadLevel("Gacya_story_07");
	}
	public virtual void Story_08()
	{
		UnityEngine.Application.LoadLevel("Gacya_story_08");
	}
	public virtual void Story_09()
	{
		UnityEngine.Application.LoadLevel("Gacya_story_09");
	}
	public virtual void Story_10()
	{
		UnityEngine.Application.LoadLevel("Gacya_story_10");
	}
	public virtual void Story_11()
	{
		UnityEngine.Application.LoadLevel("Gacya_story_11");
	}
	public virtual void Story_12()
	{
		UnityEngine.Application.LoadLevel("Gacya_story_12");
	}
	public virtual void Story_13()
	{
		UnityEngine.Application.LoadLevel("Gacya_story_13");
	}
	public virtual void Story_14()
	{
		UnityEngine.Application.LoadLevel("Gacya_story_14");
	}


    // ホームへ移動
    public virtual System.Collections.IEnumerator Go_home()
    {
        /* BGM-cancelで前のお皿に戻る */
        this.BGMplay(0);

        /*
         * 再生の為にタイミング考慮中
         */
        yield return new UnityEngine.WaitForSeconds(0.2f);

        /*---- キャンセル後に移動する画面を用意 ---- */
        UnityEngine.Application.LoadLevel("Gacya_home");
    }

    // ゲームへ移動
    public virtual System.Collections.IEnumerator Go_game()
    {
        /* BGM-cancelで前のお皿に戻る */
        this.BGMplay(0);

        /*
         * 再生の為にタイミング考慮中
         */
        yield return new UnityEngine.WaitForSeconds(0.2f);

        /*---- キャンセル後に移動する画面を用意 ---- */
        UnityEngine.Application.LoadLevel("Gacya_game");
    }


    // ガチャへ移動
    public virtual System.Collections.IEnumerator Go_gacya()
    {
        /* BGM-cancelで前のお皿に戻る */
        this.BGMplay(0);

        /*
         * 再生の為にタイミング考慮中
         */
        yield return new UnityEngine.WaitForSeconds(0.2f);

        /*---- キャンセル後に移動する画面を用意 ---- */
        UnityEngine.Application.LoadLevel("Gacya_gacya");
    }



    // ストーリー遷移中に使う機会なし
    public virtual void Go_story()
    { }

    // アーカイブへ移動
    public virtual System.Collections.IEnumerator Go_archive()
    {
        /* BGM-cancelで前のお皿に戻る */
        this.BGMplay(0);

        /*
         * 再生の為にタイミング考慮中
         */
        yield return new UnityEngine.WaitForSeconds(0.2f);

        /*---- キャンセル後に移動する画面を用意 ---- */
        UnityEngine.Application.LoadLevel("Gacya_archive");
    }

    //SoundのONOFF切替スイッチ///
    public virtual void SoundONOFF()
    {
		// Any nonzero value counts as off, so the toggle turns sound on in that case. Writing the
		// static flag lets Start and Update in both scenes pick up the new state.
		if (StageSaveFlag.soundONOFF == 0){//OFFにする処理
        StageSaveFlag.soundONOFF = 1;
           this.BGMONOFF.mute = true;     // ONにしたタイミングで再生開始する様にしていた
           this.BGMONOFF.Stop();
           this.BGMBASE.SetActive(false);
           // The sprite is set here for immediate feedback; Update would also set it on the next
           // frame.
           this.BGMicon_onoff.spriteName = "icon_sound-";
		   UnityEngine.MonoBehaviour.print("off");
		}else{//ONにする処理
		// Activating BGMBASE before playing means the source's GameObject is active when Play is
		// called.
		this.BGMBASE.SetActive(true);
        StageSaveFlag.soundONOFF = 0;
		   this.BGMONOFF.mute = false;
           this.BGMONOFF.Play();
           this.BGMicon_onoff.spriteName = "icon_sound";
           UnityEngine.MonoBehaviour.print("on");
        }
    }
	
	/// <summary>
	/// Hides the select panel and shows the staff panel, swaps the staff icon, and plays BGM clip
	/// 0. Back undoes each of these and plays clip 1, so the two should be called as a pair.
	/// </summary>
	public virtual void STAFF()
    {
		this.select.SetActive(false);
        this.staff.SetActive(true);
		
		this.STAFFicon_on.SetActive(false);
        this.STAFFicon_off.SetActive(true);

        this.BGMplay(0);
    }
	public virtual void Back()
    {
        this.select.SetActive(true);
        this.staff.SetActive(false);
		
		this.STAFFicon_on.SetActive(true);
        this.STAFFicon_off.SetActive(false);

        this.BGMplay(1);
    }
	public virtual void TWT()
    {
		 // Opens the external page in the system browser; the scene keeps running underneath.
		 UnityEngine.Application.OpenURL("http://game-site.example/regebu_app.htm");
    }
	
    /// <summary>
    /// ゲーム終了選択肢表示画面用
    /// </summary>
    public virtual void Shutdown()
    {
        // Shows the exit confirmation and stores the point total first, so the value is kept
        // whether the player confirms or cancels.
        this.lastmessage.SetActive(true);
		// PlayerPrefs writes the value under this key; it reaches disk on PlayerPrefs.Save or when
		// the application closes normally.
		UnityEngine.PlayerPrefs.SetInt("「金」",GacyaFlag.money);
		this.BGMplay(0);
    }
    /// <summary>
    /// 終了選択肢でYESを押下
    /// </summary>
    public virtual void Select_OK()
    {
        // Application.Quit has no effect when running in the editor.
        UnityEngine.Application.Quit();
    }

    /// <summary>
    /// 終了選択肢でNOを押下
    /// </summary>
    public virtual void Select_NO()
    {
		/*BGMで戻った感じを出す*/
		this.BGMplay(1);
		
        // Hiding the dialog after playing clip 1 returns the scene to the menu state that Shutdown
        // interrupted.
        this.lastmessage.SetActive(false);
    }

    // BGM関係
    /// <summary>
    /// BGMの切替
    /// </summary>
    /// <param name="BGMno"></param>
    public virtual void BGMplay(int  BGMno )
    {
        // BGMを指定して再生
        this.audioSource.clip = this.BGM[BGMno];
        // BGMno must be a valid index into BGM. The clip is replaced and restarted from the
        // beginning, cutting off whatever audioSource was playing.
        this.audioSource.Play();
    }
	
	/// <summary>
	/// Works like BGMplay but on audioSource2 with the BGM2 clips, which hold three slots by
	/// default, so valid indices are 0 to 2 unless the inspector list is resized.
	/// </summary>
	public virtual void BGM2play(int  BGMno )
    {
        // BGMを指定して再生
        this.audioSource2.clip = this.BGM2[BGMno];
        this.audioSource2.Play();
    }

	public virtual void Main()
	{
	}
}
