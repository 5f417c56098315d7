/*
 * Runs a title screen that plays background music and picks the next scene. It reads saved
 * progress from the static GacyaFlag fields and persists them through PlayerPrefs. GAMESTART loads
 * the home scene once G_01 is at least 1, and otherwise loads the opening story scene. FARSTPLAY
 * shows a confirmation object. FARSTSelect_OK then zeroes every listed counter, writes those zeros
 * to PlayerPrefs and starts the story, while FARSTSelect_NO hides the object again.
 */
using UnityEngine;

public class Gacya_Title : MonoBehaviour 
{
	/// <summary>
	/// BGMplay indexes this array directly, and the calls here use indices 0 and 1, so both slots
	/// need clips; an index past the array's length throws IndexOutOfRangeException.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[3];//BGM

	/// <summary>
	/// Must be assigned, or every BGMplay call throws a NullReferenceException.
	/// </summary>
	public AudioSource audioSource = null;

	/// <summary>
	/// Shown by FARSTPLAY and hidden by FARSTSelect_NO.
	/// </summary>
	public GameObject firstmessage;

	public UILabel firsttext;

	public void Start () 
	{
		// Caps rendering at 60 frames per second for this scene.
		Application.targetFrameRate = 60;
	}
	
	public void Update () 
	{
	
	}

	public void GAMESTART()
	{
		// Music starts before the scene switch, so whether it keeps playing depends on whether
		// this AudioSource survives the load.
		BGMplay(0);
		// Any G_01 of 1 or more counts as existing progress; for example, 0 loads Gacya_story_00
		// and 3 loads Gacya_home.
		if(GacyaFlag.G_01 >= 1)
		{
			Application.LoadLevel("Gacya_home");
		}
		else
		{
			Application.LoadLevel("Gacya_story_00");
		}
	}

	public void FARSTPLAY()
	{
		firstmessage.SetActive(true);
		BGMplay(0);
	}

	/// <summary>
	/// The static fields are zeroed before they are written, because each SetInt stores the field's
	/// current value; reversing the two blocks would persist the old progress.
	/// </summary>
	public void FARSTSelect_OK()
	{
		GacyaFlag.G_01 = 0;
		GacyaFlag.G_02 = 0;
		GacyaFlag.G_03 = 0;
		GacyaFlag.G_04 = 0;
		GacyaFlag.G_05 = 0;
		GacyaFlag.G_06 = 0;
		GacyaFlag.G_07 = 0;
		GacyaFlag.G_08 = 0;
		GacyaFlag.G_09 = 0;
		GacyaFlag.G_10 = 0;

		GacyaFlag.G_11 = 0;
		GacyaFlag.G_12 = 0;
		GacyaFlag.G_13 = 0;
		GacyaFlag.G_14 = 0;
		GacyaFlag.G_15 = 0;
		GacyaFlag.G_16 = 0;
		GacyaFlag.G_17 = 0;
		GacyaFlag.G_18 = 0;
		GacyaFlag.G_19 = 0;
		GacyaFlag.G_20 = 0;

		GacyaFlag.G_21 = 0;
		GacyaFlag.G_22 = 0;
		GacyaFlag.G_23 = 0;
		GacyaFlag.G_24 = 0;
		GacyaFlag.G_25 = 0;
		GacyaFlag.G_26 = 0;
		GacyaFlag.G_27 = 0;
		GacyaFlag.G_28 = 0;
		GacyaFlag.G_29 = 0;
		GacyaFlag.G_30 = 0;

		GacyaFlag.G_31 = 0;
		GacyaFlag.G_32 = 0;
		GacyaFlag.G_33 = 0;
		GacyaFlag.G_34 = 0;
		GacyaFlag.G_35 = 0;
		GacyaFlag.G_36 = 0;
		GacyaFlag.G_37 = 0;
		GacyaFlag.G_38 = 0;
		GacyaFlag.G_39 = 0;
		GacyaFlag.G_40 = 0;

		GacyaFlag.G_41 = 0;
		GacyaFlag.G_42 = 0;
		GacyaFlag.G_43 = 0;
		GacyaFlag.G_44 = 0;
		GacyaFlag.G_45 = 0;
		GacyaFlag.G_46 = 0;
		GacyaFlag.G_47 = 0;
		GacyaFlag.G_48 = 0;
		GacyaFlag.G_49 = 0;
		GacyaFlag.G_50 = 0;

		GacyaFlag.G_51 = 0;
		GacyaFlag.G_52 = 0;
		GacyaFlag.G_53 = 0;
		GacyaFlag.G_54 = 0;
		GacyaFlag.G_55 = 0;
		GacyaFlag.G_56 = 0;
		GacyaFlag.G_57 = 0;
		GacyaFlag.G_58 = 0;
		GacyaFlag.G_59 = 0;
		GacyaFlag.G_60 = 0;

		GacyaFlag.G_61 = 0;
		GacyaFlag.G_62 = 0;
		GacyaFlag.G_63 = 0;
		GacyaFlag.G_64 = 0;
		GacyaFlag.G_65 = 0;
		GacyaFlag.G_CLEAR = 0;

		// Currency and the three point totals are reset along with the flags.
		GacyaFlag.money = 0;
		GacyaFlag.GameP = 0;
		GacyaFlag.HoutiP = 0;
		GacyaFlag.KangenP = 0;

		
		// Each key pairs with exactly one field, so adding a flag means adding both an assignment
		// above and a SetInt here.
		PlayerPrefs.SetInt("「ガチャ01」",GacyaFlag.G_01);
		PlayerPrefs.SetInt("「ガチャ02」",GacyaFlag.G_02);
		PlayerPrefs.SetInt("「ガチャ03」",GacyaFlag.G_03);
		PlayerPrefs.SetInt("「ガチャ04」",GacyaFlag.G_04);
		PlayerPrefs.SetInt("「ガチャ05」",GacyaFlag.G_05);
		PlayerPrefs.SetInt("「ガチャ06」",GacyaFlag.G_06);
		PlayerPrefs.SetInt("「ガチャ07」",GacyaFlag.G_07);
		PlayerPrefs.SetInt("「ガチャ08」",GacyaFlag.G_08);
		PlayerPrefs.SetInt("「ガチャ09」",GacyaFlag.G_09);
		PlayerPrefs.SetInt("「ガチャ10」",GacyaFlag.G_10);
		
		PlayerPrefs.SetInt("「ガチャ11」",GacyaFlag.G_11);
		PlayerPrefs.SetInt("「ガチャ12」",GacyaFlag.G_12);
		PlayerPrefs.SetInt("「ガチャ13」",GacyaFlag.G_13);
		PlayerPrefs.SetInt("「ガチャ14」",GacyaFlag.G_14);
		PlayerPrefs.SetInt("「ガチャ15」",GacyaFlag.G_15);
		PlayerPrefs.SetInt("「ガチャ16」",GacyaFlag.G_16);
		PlayerPrefs.SetInt("「ガチャ17」",GacyaFlag.G_17);
		PlayerPrefs.SetInt("「ガチャ18」",GacyaFlag.G_18);
		PlayerPrefs.SetInt("「ガチャ19」",GacyaFlag.G_19);
		PlayerPrefs.SetInt("「ガチャ20」",GacyaFlag.G_20);
		
		PlayerPrefs.SetInt("「ガチャ21」",GacyaFlag.G_21);
		PlayerPrefs.SetInt("「ガチャ22」",GacyaFlag.G_22);
		PlayerPrefs.SetInt("「ガチャ23」",GacyaFlag.G_23);
		PlayerPrefs.SetInt("「ガチャ24」",GacyaFlag.G_24);
		PlayerPrefs.SetInt("「ガチャ25」",GacyaFlag.G_25);
		PlayerPrefs.SetInt("「ガチャ26」",GacyaFlag.G_26);
		PlayerPrefs.SetInt("「ガチャ27」",GacyaFlag.G_27);
		PlayerPrefs.SetInt("「ガチャ28」",GacyaFlag.G_28);
		PlayerPrefs.SetInt("「ガチャ29」",GacyaFlag.G_29);
		PlayerPrefs.SetInt("「ガチャ30」",GacyaFlag.G_30);
		
		PlayerPrefs.SetInt("「ガチャ31」",GacyaFlag.G_31);
		PlayerPrefs.SetInt("「ガチャ32」",GacyaFlag.G_32);
		PlayerPrefs.SetInt("「ガチャ33」",GacyaFlag.G_33);
		PlayerPrefs.SetInt("「ガチャ34」",GacyaFlag.G_34);
		PlayerPrefs.SetInt("「ガチャ35」",GacyaFlag.G_35);
		PlayerPrefs.SetInt("「ガチャ36」",GacyaFlag.G_36);
		PlayerPrefs.SetInt("「ガチャ37」",GacyaFlag.G_37);
		PlayerPrefs.SetInt("「ガチャ38」",GacyaFlag.G_38);
		PlayerPrefs.SetInt("「ガチャ39」",GacyaFlag.G_39);
		PlayerPrefs.SetInt("「ガチャ40」",GacyaFlag.G_40);
		
		PlayerPrefs.SetInt("「ガチャ41」",GacyaFlag.G_41);
		PlayerPrefs.SetInt("「ガチャ42」",GacyaFlag.G_42);
		PlayerPrefs.SetInt("「ガチャ43」",GacyaFlag.G_43);
		PlayerPrefs.SetInt("「ガチャ44」",GacyaFlag.G_44);
		PlayerPrefs.SetInt("「ガチャ45」",GacyaFlag.G_45);
		PlayerPrefs.SetInt("「ガチャ46」",GacyaFlag.G_46);
		PlayerPrefs.SetInt("「ガチャ47」",GacyaFlag.G_47);
		PlayerPrefs.SetInt("「ガチャ48」",GacyaFlag.G_48);
		PlayerPrefs.SetInt("「ガチャ49」",GacyaFlag.G_49);
		PlayerPrefs.SetInt("「ガチャ50」",GacyaFlag.G_50);
		
		PlayerPrefs.SetInt("「ガチャ51」",GacyaFlag.G_51);
		PlayerPrefs.SetInt("「ガチャ52」",GacyaFlag.G_52);
		PlayerPrefs.SetInt("「ガチャ53」",GacyaFlag.G_53);
		PlayerPrefs.SetInt("「ガチャ54」",GacyaFlag.G_54);
		PlayerPrefs.SetInt("「ガチャ55」",GacyaFlag.G_55);
		PlayerPrefs.SetInt("「ガチャ56」",GacyaFlag.G_56);
		PlayerPrefs.SetInt("「ガチャ57」",GacyaFlag.G_57);
		PlayerPrefs.SetInt("「ガチャ58」",GacyaFlag.G_58);
		PlayerPrefs.SetInt("「ガチャ59」",GacyaFlag.G_59);
		PlayerPrefs.SetInt("「ガチャ60」",GacyaFlag.G_60);
		
		PlayerPrefs.SetInt("「ガチャ61」",GacyaFlag.G_61);
		PlayerPrefs.SetInt("「ガチャ62」",GacyaFlag.G_62);
		PlayerPrefs.SetInt("「ガチャ63」",GacyaFlag.G_63);
		PlayerPrefs.SetInt("「ガチャ64」",GacyaFlag.G_64);
		PlayerPrefs.SetInt("「ガチャ65」",GacyaFlag.G_65);
		PlayerPrefs.SetInt("「クリア」",GacyaFlag.G_CLEAR);

		PlayerPrefs.SetInt("「金」",GacyaFlag.money);
		PlayerPrefs.SetInt("「ゲームＰ」",GacyaFlag.GameP);
		PlayerPrefs.SetInt("「放置Ｐ」",GacyaFlag.HoutiP);
		PlayerPrefs.SetInt("「還元Ｐ」",GacyaFlag.KangenP);

		// A fresh game always enters the same story scene that GAMESTART picks when G_01 is 0.
		Application.LoadLevel("Gacya_story_00");

	}

	public void FARSTSelect_NO()
	{
		// Cancelling switches to clip 1, replacing the clip FARSTPLAY started.
		BGMplay(1);
		firstmessage.SetActive(false);

	}

	public void DEBUG()
	{
		// Raises money only in memory; nothing here writes it to PlayerPrefs. Repeated calls wrap
		// past int.MaxValue, since C# integer addition is unchecked by default.
		GacyaFlag.money += 100000;

		BGMplay(0);
	}

	public void BGMplay(int BGMno)
	{
		// Assigning a clip and calling Play replaces whatever was playing and starts the new clip
		// from its beginning.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
}
