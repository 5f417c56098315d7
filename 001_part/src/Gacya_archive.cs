/*
 * Runs a collection screen that shows which numbered entries the player owns and opens a detail
 * panel for each one. Start reads two shared static stores: StageSaveFlag.soundONOFF decides
 * whether the second audio source plays, and GacyaFlag.G_01 to G_65 decide which list icons are
 * switched on. Update then polls every frame to keep the sound icon and the money label in step
 * with those statics. Each no_NN handler fills the shared detail widgets and hides the menu and
 * list, and Back undoes all of that. The remaining methods play a clip and then load another
 * scene, toggle the sound flag, or run a quit confirmation that saves money first.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class Gacya_archive : MonoBehaviour
{
	/// <summary>
	/// Clips for audioSource, chosen by index through BGMplay. In this class, index 0 plays when an
	/// entry opens, on scene navigation and on Shutdown, and index 1 plays on Back and Select_NO.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	/// <summary>
	/// The single source that BGMplay reuses. Each call replaces its clip, so only one of these
	/// clips can sound at a time.
	/// </summary>
	public AudioSource audioSource;
	/// <summary>
	/// Clips for audioSource2, swapped in by BGM2play. Start only plays or stops whatever clip
	/// audioSource2 already holds and never assigns one itself.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	/// <summary>
	/// Switched on or off together with audioSource2 in Start, according to the sound flag.
	/// </summary>
	public GameObject BGMBOX;
	/// <summary>
	/// Quit confirmation panel. Shutdown shows it, and Select_NO hides it again.
	/// </summary>
	public GameObject lastmessage;
	/// <summary>
	/// Sprite name is rewritten from StageSaveFlag.soundONOFF in Update and again in SoundONOFF, so
	/// the icon follows the flag even if another script changes it.
	/// </summary>
	public UISprite BGMicon_onoff;
	/// <summary>
	/// The source that SoundONOFF mutes and stops or unmutes and plays. Start works on audioSource2
	/// and BGMBOX instead of this field and BGMBASE.
	/// </summary>
	public AudioSource BGMONOFF;
	/// <summary>
	/// Deactivated when sound is turned off and reactivated when it is turned back on, in
	/// SoundONOFF.
	/// </summary>
	public GameObject BGMBASE;
	public GameObject ENDicon_on;
	public GameObject ENDicon_off;
	/// <summary>
	/// Rewritten every frame from GacyaFlag.money, so any change elsewhere shows up on the next
	/// frame.
	/// </summary>
	public UILabel Moneytext;
	/// <summary>
	/// Shows the owned count of the open entry as "× " followed by the number.
	/// </summary>
	public UILabel numtext;
	/// <summary>
	/// Detail panel root. Every no_NN activates it, and Back deactivates it.
	/// </summary>
	public GameObject speak;
	public UILabel speaktext;
	/// <summary>
	/// Gets one of five rare_logo_* sprite names, chosen per entry by the no_NN methods.
	/// </summary>
	public UISprite picturesprite_logo;
	/// <summary>
	/// Both menu and list are hidden while a detail panel is open and shown again by Back.
	/// </summary>
	public GameObject menu;
	public GameObject list;
	/// <summary>
	/// Start addresses this array by entry number, from icon[1] to icon[65], and never touches
	/// icon[0]. An icon that Start does not activate keeps the active state it was given in the
	/// scene.
	/// </summary>
	public GameObject[] icon = new GameObject[60];
	/// <summary>
	/// Entry objects, one per entry number. no_NN activates chara_NN, and Back deactivates all of
	/// them. A new entry needs a field here, a flag check in Start, a no_ method and a line in
	/// Back.
	/// </summary>
	public GameObject chara_01;
	public GameObject chara_02;
	public GameObject chara_03;
	public GameObject chara_04;
	public GameObject chara_05;
	public GameObject chara_06;
	public GameObject chara_07;
	public GameObject chara_08;
	public GameObject chara_09;
	public GameObject chara_10;
	public GameObject chara_11;
	public GameObject chara_12;
	public GameObject chara_13;
	public GameObject chara_14;
	public GameObject chara_15;
	public GameObject chara_16;
	public GameObject chara_17;
	public GameObject chara_18;
	public GameObject chara_19;
	public GameObject chara_20;
	public GameObject chara_21;
	public GameObject chara_22;
	public GameObject chara_23;
	public GameObject chara_24;
	public GameObject chara_25;
	public GameObject chara_26;
	public GameObject chara_27;
	public GameObject chara_28;
	public GameObject chara_29;
	public GameObject chara_30;
	public GameObject chara_31;
	public GameObject chara_32;
	public GameObject chara_33;
	public GameObject chara_34;
	public GameObject chara_35;
	public GameObject chara_36;
	public GameObject chara_37;
	public GameObject chara_38;
	public GameObject chara_39;
	public GameObject chara_40;
	public GameObject chara_41;
	public GameObject chara_42;
	public GameObject chara_43;
	public GameObject chara_44;
	public GameObject chara_45;
	public GameObject chara_46;
	public GameObject chara_47;
	public GameObject chara_48;
	public GameObject chara_49;
	public GameObject chara_50;
	public GameObject chara_51;
	public GameObject chara_52;
	public GameObject chara_53;
	public GameObject chara_54;
	public GameObject chara_55;
	public GameObject chara_56;
	public GameObject chara_57;
	public GameObject chara_58;
	public GameObject chara_59;
	public GameObject chara_60;
	public GameObject chara_61;
	public GameObject chara_62;
	public GameObject chara_63;
	public GameObject chara_64;
	public GameObject chara_65;
	
	
	/// <summary>
	/// Runs once when the scene loads. It applies the saved sound setting to audioSource2 and
	/// BGMBOX, then reveals the icon of every entry the player owns at least one of.
	/// </summary>
	public virtual void Start()
	{
		// A flag of 0 means sound on and 1 means off. Any other value matches neither branch, so
		// audioSource2 and BGMBOX keep their scene defaults.
		if (StageSaveFlag.soundONOFF == 0)
		{
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			// Play restarts audioSource2 from the beginning with whatever clip it holds, because
			// nothing here assigns a clip.
			audioSource2.Play();
		}
		if (StageSaveFlag.soundONOFF == 1)
		{
			// Muting and stopping both happen, so a later Play elsewhere would still be silent
			// until the source is unmuted.
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
		}
		// A count of 1 or more means the entry is owned. For example, G_01 = 2 activates icon[1],
		// while G_01 = 0 leaves icon[1] as the scene set it. Icons are only ever switched on here,
		// never off.
		if (GacyaFlag.G_01 >= 1)
		{
			icon[1].SetActive(true);
		}
		if (GacyaFlag.G_02 >= 1)
		{
			icon[2].SetActive(true);
		}
		if (GacyaFlag.G_03 >= 1)
		{
			icon[3].SetActive(true);
		}
		if (GacyaFlag.G_04 >= 1)
		{
			icon[4].SetActive(true);
		}
		if (GacyaFlag.G_05 >= 1)
		{
			icon[5].SetActive(true);
		}
		if (GacyaFlag.G_06 >= 1)
		{
			icon[6].SetActive(true);
		}
		if (GacyaFlag.G_07 >= 1)
		{
			icon[7].SetActive(true);
		}
		if (GacyaFlag.G_08 >= 1)
		{
			icon[8].SetActive(true);
		}
		if (GacyaFlag.G_09 >= 1)
		{
			icon[9].SetActive(true);
		}
		if (GacyaFlag.G_10 >= 1)
		{
			icon[10].SetActive(true);
		}
		if (GacyaFlag.G_11 >= 1)
		{
			icon[11].SetActive(true);
		}
		if (GacyaFlag.G_12 >= 1)
		{
			icon[12].SetActive(true);
		}
		if (GacyaFlag.G_13 >= 1)
		{
			icon[13].SetActive(true);
		}
		if (GacyaFlag.G_14 >= 1)
		{
			icon[14].SetActive(true);
		}
		if (GacyaFlag.G_15 >= 1)
		{
			icon[15].SetActive(true);
		}
		if (GacyaFlag.G_16 >= 1)
		{
			icon[16].SetActive(true);
		}
		if (GacyaFlag.G_17 >= 1)
		{
			icon[17].SetActive(true);
		}
		if (GacyaFlag.G_18 >= 1)
		{
			icon[18].SetActive(true);
		}
		if (GacyaFlag.G_19 >= 1)
		{
			icon[19].SetActive(true);
		}
		if (GacyaFlag.G_20 >= 1)
		{
			icon[20].SetActive(true);
		}
		if (GacyaFlag.G_21 >= 1)
		{
			icon[21].SetActive(true);
		}
		if (GacyaFlag.G_22 >= 1)
		{
			icon[22].SetActive(true);
		}
		if (GacyaFlag.G_23 >= 1)
		{
			icon[23].SetActive(true);
		}
		if (GacyaFlag.G_24 >= 1)
		{
			icon[24].SetActive(true);
		}
		if (GacyaFlag.G_25 >= 1)
		{
			icon[25].SetActive(true);
		}
		if (GacyaFlag.G_26 >= 1)
		{
			icon[26].SetActive(true);
		}
		if (GacyaFlag.G_27 >= 1)
		{
			icon[27].SetActive(true);
		}
		if (GacyaFlag.G_28 >= 1)
		{
			icon[28].SetActive(true);
		}
		if (GacyaFlag.G_29 >= 1)
		{
			icon[29].SetActive(true);
		}
		if (GacyaFlag.G_30 >= 1)
		{
			icon[30].SetActive(true);
		}
		// The same pattern repeats for every number. Entry N is revealed from GacyaFlag.G_N
		// through icon[N], and no step depends on any other.
		if (GacyaFlag.G_31 >= 1)
		{
			icon[31].SetActive(true);
		}
		if (GacyaFlag.G_32 >= 1)
		{
			icon[32].SetActive(true);
		}
		if (GacyaFlag.G_33 >= 1)
		{
			icon[33].SetActive(true);
		}
		if (GacyaFlag.G_34 >= 1)
		{
			icon[34].SetActive(true);
		}
		if (GacyaFlag.G_35 >= 1)
		{
			icon[35].SetActive(true);
		}
		if (GacyaFlag.G_36 >= 1)
		{
			icon[36].SetActive(true);
		}
		if (GacyaFlag.G_37 >= 1)
		{
			icon[37].SetActive(true);
		}
		if (GacyaFlag.G_38 >= 1)
		{
			icon[38].SetActive(true);
		}
		if (GacyaFlag.G_39 >= 1)
		{
			icon[39].SetActive(true);
		}
		if (GacyaFlag.G_40 >= 1)
		{
			icon[40].SetActive(true);
		}
		if (GacyaFlag.G_41 >= 1)
		{
			icon[41].SetActive(true);
		}
		if (GacyaFlag.G_42 >= 1)
		{
			icon[42].SetActive(true);
		}
		if (GacyaFlag.G_43 >= 1)
		{
			icon[43].SetActive(true);
		}
		if (GacyaFlag.G_44 >= 1)
		{
			icon[44].SetActive(true);
		}
		if (GacyaFlag.G_45 >= 1)
		{
			icon[45].SetActive(true);
		}
		if (GacyaFlag.G_46 >= 1)
		{
			icon[46].SetActive(true);
		}
		if (GacyaFlag.G_47 >= 1)
		{
			icon[47].SetActive(true);
		}
		if (GacyaFlag.G_48 >= 1)
		{
			icon[48].SetActive(true);
		}
		if (GacyaFlag.G_49 >= 1)
		{
			icon[49].SetActive(true);
		}
		if (GacyaFlag.G_50 >= 1)
		{
			icon[50].SetActive(true);
		}
		if (GacyaFlag.G_51 >= 1)
		{
			icon[51].SetActive(true);
		}
		if (GacyaFlag.G_52 >= 1)
		{
			icon[52].SetActive(true);
		}
		if (GacyaFlag.G_53 >= 1)
		{
			icon[53].SetActive(true);
		}
		if (GacyaFlag.G_54 >= 1)
		{
			icon[54].SetActive(true);
		}
		if (GacyaFlag.G_55 >= 1)
		{
			icon[55].SetActive(true);
		}
		if (GacyaFlag.G_56 >= 1)
		{
			icon[56].SetActive(true);
		}
		if (GacyaFlag.G_57 >= 1)
		{
			icon[57].SetActive(true);
		}
		if (GacyaFlag.G_58 >= 1)
		{
			icon[58].SetActive(true);
		}
		if (GacyaFlag.G_59 >= 1)
		{
			icon[59].SetActive(true);
		}
		if (GacyaFlag.G_60 >= 1)
		{
			icon[60].SetActive(true);
		}
		if (GacyaFlag.G_61 >= 1)
		{
			icon[61].SetActive(true);
		}
		if (GacyaFlag.G_62 >= 1)
		{
			icon[62].SetActive(true);
		}
		if (GacyaFlag.G_63 >= 1)
		{
			icon[63].SetActive(true);
		}
		if (GacyaFlag.G_64 >= 1)
		{
			icon[64].SetActive(true);
		}
		// This is the last check, so icon[65] is the highest slot that Start reads.
		if (GacyaFlag.G_65 >= 1)
		{
			icon[65].SetActive(true);
		}
	}
	
	/// <summary>
	/// Polls every frame rather than reacting to events, so the icon sprite and the money label
	/// stay correct whichever script changed the shared statics.
	/// </summary>
	public virtual void  Update()
	{
		// Uses the same 0 = on, 1 = off mapping as Start and SoundONOFF. Any other value leaves
		// the sprite name as it was.
		if (StageSaveFlag.soundONOFF == 0)
		{
			BGMicon_onoff.spriteName = "icon_sound";
		}
		if (StageSaveFlag.soundONOFF == 1)
		{
			BGMicon_onoff.spriteName = "icon_sound-";
		}
		// ToString gives the plain integer with no separators, for example 12500 shows as "12500".
		Moneytext.text = GacyaFlag.money.ToString();
	}
	
	/// <summary>
	/// Opens the detail view for entry 1. Every no_NN method follows these same steps and differs
	/// only in the chara object, the logo sprite, the text and the count flag it reads.
	/// </summary>
	public virtual void  no_01()
	{
		// Restarts audioSource with clip 0 and replaces anything that was playing on it, including
		// the clip Back started.
		BGMplay(0);
		// Only this entry's object is switched on. Objects left active by an earlier open stay
		// visible until Back turns all of them off.
		chara_01.SetActive(true);
		speak.SetActive(true);
		// The logo depends on the entry number: entry 1 and entries 16 to 20 use rare_logo_C, 2 to
		// 15 use rare_logo_UC, 21 to 40 use rare_logo_R, 41 to 55 use rare_logo_SR, and 56 to 65
		// use rare_logo_SSR.
		picturesprite_logo.spriteName = "rare_logo_C";
		// The "\n" sequences give the label its line breaks. The effect lines inside these strings
		// are only displayed here, and this class applies none of them to money or flags.
		speaktext.text = "【不破ミコ】制服（ブレザー）\n\n一人暮らしをしている一年生。\n今どきのスマホ大好き少女である。\n「転校って色々大変なのよね～」\n\n　効果：特になし";
		// Reads the count at the moment of opening, so G_01 = 3 shows "× 3". The label does not
		// refresh while the panel stays open.
		numtext.text = "× " + GacyaFlag.G_01.ToString();
		// Hiding the menu and the list leaves the detail panel as the only interactive view until
		// Back runs.
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	/// <summary>
	/// The same steps as no_01, applied to entry 2 with its own count flag G_02.
	/// </summary>
	public virtual void  no_02()
	{
		BGMplay(0);
		chara_02.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_UC";
		speaktext.text = "【太郎丸シノブ】制服（ブレザー）\n\n人懐っこいゲーム大好き一年生。\n特に興味があるのがレトロゲーム。\n「名前みたいな苗字でしょ？」\n\n　効果：ホームに出現する\n　　　　タップ毎+１Ｐ";
		numtext.text = "× " + GacyaFlag.G_02.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_03()
	{
		BGMplay(0);
		chara_03.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_UC";
		speaktext.text = "【柳ケ瀬ルナール】制服（ブレザー）\n\n帰国子女でハーフの美人二年生。\nいわゆる金髪美女枠のはずなのだが…\n「カップリングは大事だよ」\n\n　効果：ホームに出現する\n　　　　タップ毎+１Ｐ";
		numtext.text = "× " + GacyaFlag.G_03.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_04()
	{
		BGMplay(0);
		chara_04.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_UC";
		speaktext.text = "【鷺山シンイチ】制服（ブレザー）\n\nレトロゲーム部の部長。二年生。\n地味なのがコンプレックス。\n「攻略本は見てるだけでおもろい」\n\n　効果：ホームに出現する\n　　　　タップ毎+１Ｐ";
		numtext.text = "× " + GacyaFlag.G_04.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_05()
	{
		BGMplay(0);
		chara_05.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_UC";
		speaktext.text = "【三輪ミカズ】制服（ブレザー）\n\nお隣のオカ研の部長。二年生。\n頻繁に不気味に微笑んでいる。\n「ふひ…異変を私が呼んでいる」\n\n　効果：ホームに出現する\n　　　　タップ毎+１Ｐ";
		numtext.text = "× " + GacyaFlag.G_05.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_06()
	{
		BGMplay(0);
		chara_06.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_UC";
		speaktext.text = "【北一色ホマレ】制服（学ラン）\n\n副生徒会長をしている三年生。\nポジション的にも苦労人枠である。\n「温故知新…古いのも悪くない」\n\n　効果：ホームに出現する\n　　　　タップ毎+１Ｐ";
		numtext.text = "× " + GacyaFlag.G_06.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_07()
	{
		BGMplay(0);
		chara_07.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_UC";
		speaktext.text = "【鏡島サナエ】制服（セーラー）\n\n生徒会長をしている三年生。\n何を考えているか読みにくい人。\n「部費の無駄遣いは許しません」\n\n　効果：ホームに出現する\n　　　　タップ毎+１Ｐ";
		numtext.text = "× " + GacyaFlag.G_07.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_08()
	{
		BGMplay(0);
		chara_08.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_UC";
		speaktext.text = "【根尾シオ】制服？（シャツ）\n\n隣町の少女でミコの幼馴染。\n学校帰りのゲーセン通いが趣味。\n「不良じゃねーよ！チョイワルだぜ」\n\n　効果：ホームに出現する\n　　　　タップ毎+１Ｐ";
		numtext.text = "× " + GacyaFlag.G_08.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_09()
	{
		BGMplay(0);
		chara_09.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_UC";
		// This string differs from its neighbours in its effect lines. The method is otherwise
		// identical, and it reads G_09 for the count.
		speaktext.text = "【不破ミコ】制服（シャツ）\n\n何故か異変に巻き込まれやすい体質\nがさつだが意外とウブだったりする。\n「別にツンデレとかじゃないわよ？」\n\n　効果：たまにホームで衣装変更\n　　　　夏ホームになる";
		numtext.text = "× " + GacyaFlag.G_09.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_10()
	{
		BGMplay(0);
		chara_10.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_UC";
		speaktext.text = "【太郎丸シノブ】制服（シャツ）\n\nゲームには得意不得意があるが\n彼は割とどのジャンルでもこなす。\n「ゲームで得る知識もあるよ…ね？」\n\n　効果：夏ホームに出現する\n　　　　タップ毎+１Ｐ";
		numtext.text = "× " + GacyaFlag.G_10.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_11()
	{
		BGMplay(0);
		chara_11.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_UC";
		speaktext.text = "【柳ケ瀬ルナール】制服（シャツ）\n\n実はいいとこのお嬢様である。\nしかも文武両道…でも濃いオタク女子\n「ゲームの世界って…イイ…」\n\n　効果：夏ホームに出現する\n　　　　タップ毎+１Ｐ";
		numtext.text = "× " + GacyaFlag.G_11.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_12()
	{
		BGMplay(0);
		chara_12.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_UC";
		speaktext.text = "【鷺山シンイチ】制服（シャツ）\n\n部員からは部長と呼ばれている為\n名前どころか苗字でも呼ばれない。\n「役職が愛称てなんや…ええけど」\n\n　効果：夏ホームに出現する\n　　　　タップ毎+１Ｐ";
		numtext.text = "× " + GacyaFlag.G_12.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_13()
	{
		BGMplay(0);
		chara_13.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_UC";
		speaktext.text = "【三輪ミカズ】制服（シャツ）\n\n大のオカルト好きなのだが\n暗所閉所恐怖症だったりする。\n「嫌よ嫌よも好きのうち…くひひ…」\n\n　効果：夏ホームに出現する\n　　　　タップ毎+１Ｐ";
		numtext.text = "× " + GacyaFlag.G_13.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_14()
	{
		BGMplay(0);
		chara_14.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_UC";
		speaktext.text = "【北一色ホマレ】制服（シャツ）\n\n頑固に見えるが意外と理解がある。\nどうでもいいがむっつりである。\n「巫女は良い…変な意味では無いぞ」\n\n　効果：夏ホームに出現する\n　　　　タップ毎+１Ｐ";
		numtext.text = "× " + GacyaFlag.G_14.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_15()
	{
		BGMplay(0);
		chara_15.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_UC";
		speaktext.text = "【鏡島サナエ】制服（半袖セーラー）\n\n漫画の生徒会はイロモノ集団という\nイメージを少し気にしているらしい。\n「ふ…漫画くらいは読みますよ？」\n\n　効果：夏ホームに出現する\n　　　　タップ毎+１Ｐ";
		numtext.text = "× " + GacyaFlag.G_15.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_16()
	{
		BGMplay(0);
		chara_16.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_C";
		speaktext.text = "【ノラ猫】灰色\n\n灰色の猫ちゃん。\n灰猫と書いてハイネとは呼ばない。\n「猫語が分かる人は珍しいにゃ」\n\n　効果：ホームに出現する\n　　　　特になし";
		numtext.text = "× " + GacyaFlag.G_16.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_17()
	{
		BGMplay(0);
		chara_17.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_C";
		speaktext.text = "【ノラ猫】黒色\n\n黒色の猫ちゃん。\n黒猫だからって配達したりはしない。\n「誰が不幸のシンボルだにゃ」\n\n　効果：ホームに出現する\n　　　　特になし";
		numtext.text = "× " + GacyaFlag.G_17.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_18()
	{
		BGMplay(0);
		chara_18.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_C";
		speaktext.text = "【ノラ猫】トラ柄\n\nトラ柄模様の猫ちゃん。\n別に猛虎魂を持ってるわけではない。\n「人じゃなくて家に懐いてるにゃ」\n\n　効果：ホームに出現する\n　　　　特になし";
		numtext.text = "× " + GacyaFlag.G_18.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_19()
	{
		BGMplay(0);
		chara_19.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_C";
		speaktext.text = "【ノラ猫】白色\n\n白色の猫ちゃん。\n別にプロジェクトしたりはしない。\n「白猫で検索するとアレばっかにゃ」\n\n　効果：ホームに出現する\n　　　　特になし";
		numtext.text = "× " + GacyaFlag.G_19.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_20()
	{
		BGMplay(0);
		chara_20.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_C";
		speaktext.text = "【箱】ダンボール\n\nただのダンボール箱。\nれげぶシリーズでは大事な常連。\n「私を見つけてください！」\n\n　効果：ホームに出現する\n　　　　特になし";
		numtext.text = "× " + GacyaFlag.G_20.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	/// <summary>
	/// The first entry to use the rare_logo_R sprite. Entries 21 through 40 all set it.
	/// </summary>
	public virtual void  no_21()
	{
		BGMplay(0);
		chara_21.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【不破ミコ】メイド服\n\nエプロンドレスの特殊な進化系。\nサブカルチャーな方で有名になった。\n「メイド喫茶？流石に知ってるわよ」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_21.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_22()
	{
		BGMplay(0);
		chara_22.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【太郎丸シノブ】騎士鎧\n\nファンタジーでは代表的な存在。\n騎士道精神を貫きたくなる。\n「騎士道大原則！ひと～つ！！」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_22.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_23()
	{
		BGMplay(0);
		chara_23.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【柳ケ瀬ルナール】巫女服\n\n神に仕える女性。シャーマン。\nコスプレとしては割とメジャーな衣装。\n「アニメやゲームにもよく出るよね」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_23.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_24()
	{
		BGMplay(0);
		chara_24.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【鷺山シンイチ】商売着\n\n地味だけどどの世界でも大切な存在\n地味だけどいないと困る存在。\n「地味地味うっさいわ！」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_24.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_25()
	{
		BGMplay(0);
		chara_25.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【三輪ミカズ】学者白衣\n\n白衣を着るだけで賢そうに見える。\n…まあ形から入るのは大事である。\n「ふひ…追究者に相応しい服です」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_25.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_26()
	{
		BGMplay(0);
		chara_26.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【北一色ホマレ】執事服\n\nなんだか耽美的な存在が着る服。\n主の剣となり盾となることを誓う。\n「…自分に酔ってる訳では無いぞ！」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_26.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_27()
	{
		BGMplay(0);
		chara_27.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【鏡島サナエ】着ぐるみ（鳥）\n\n人には他に言えないような趣味の\n一つや二つあるものである。\n「鳥は可愛いですよね。鳥…」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_27.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_28()
	{
		BGMplay(0);
		chara_28.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【根尾シオ】体操着\n\n授業などで運動する時に着る服\n時代で下の履きものが変わったりする。\n「頭より体動かす方が好きだぜ」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_28.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_29()
	{
		BGMplay(0);
		chara_29.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【不破ミコ】チャイナドレス\n\nロングやミニなど種類がある。\n体のラインがでやすく色っぽい。\n「格闘ゲームとかでよく見るわよね」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_29.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_30()
	{
		BGMplay(0);
		chara_30.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【太郎丸シノブ】ミリタリー服\n\nミリタリーはファッション用語。\nサバゲーで見ることも多くなった。\n「銃は剣より強し…なんてね」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_30.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_31()
	{
		BGMplay(0);
		chara_31.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【柳ケ瀬ルナール】バニースーツ\n\nコスプレ！といった感じの衣装。\n現実的にはあまり見かける機会は無い。\n「こーゆーのが好きなんだよね？」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_31.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_32()
	{
		BGMplay(0);
		chara_32.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【鷺山シンイチ】医療白衣\n\n白衣を着る職業は色々あるが\nもちろんその目的も様々である。\n「衣装が生まれた理由はあるはずや」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_32.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_33()
	{
		BGMplay(0);
		chara_33.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【三輪ミカズ】山伏衣装\n\n霊山で修行をする人々。修験者。\n天狗はこの姿をしていたりする。\n「ひひ…霊力が身に付きそうです…」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_33.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_34()
	{
		BGMplay(0);
		chara_34.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【北一色ホマレ】西洋甲冑\n\n重そうな甲冑を全身に装備した戦士。\nこういうのは大抵魔法に弱い。\n「鎧は着るものじゃない飾るものだ」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_34.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_35()
	{
		BGMplay(0);
		chara_35.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【鏡島サナエ】着ぐるみ（猫）\n\n着ぐるみといっても色々ある。\n割と趣味が出やすい部類かもしれない\n「猫も可愛いですよね。猫…」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_35.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_36()
	{
		BGMplay(0);
		chara_36.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【根尾シオ】忍装束\n\nアニメやゲームなどの忍者は\n姿に技と全然忍んでいない。\n「忍法とか忍術とか使いてー」\n\n　効果：ゲームでの獲得Ｐ×1.1";
		numtext.text = "× " + GacyaFlag.G_36.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_37()
	{
		BGMplay(0);
		chara_37.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【福光ミナミ】制服（ブレザー）\n\nオカ研の不思議大好き一年生。\n予知能力を持っているなんかズルい娘。\n「面白いことないっすかね？」\n\n　効果：ホームに出現する\n　　　　タップ毎+３Ｐ";
		numtext.text = "× " + GacyaFlag.G_37.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_38()
	{
		BGMplay(0);
		chara_38.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【八代タクト】制服（ブレザー）\n\n元レトロゲーム部員。\nバイトが忙しくて退部したらしい。\n「めんどくせぇな…」\n\n　効果：ホームに出現する\n　　　　タップ毎+３Ｐ";
		numtext.text = "× " + GacyaFlag.G_38.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_39()
	{
		BGMplay(0);
		chara_39.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【福光ミナミ】制服（シャツ）\n\n夏だと遊んでそうなイメージに\nなっちゃう娘もいたりする。\n「夏と言えばホラーっすよねぇ」\n\n　効果：夏ホームに出現する\n　　　　タップ毎+３Ｐ";
		numtext.text = "× " + GacyaFlag.G_39.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_40()
	{
		BGMplay(0);
		chara_40.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_R";
		speaktext.text = "【八代タクト】制服（シャツ）\n\n日焼けしやすいタイプだと\n夏に真っ黒になったりしている。\n「ま…バイトが忙しいんだよ」\n\n　効果：ホームに出現する\n　　　　タップ毎+３Ｐ";
		numtext.text = "× " + GacyaFlag.G_40.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	/// <summary>
	/// Entries 41 through 55 set rare_logo_SR. Otherwise they follow the no_01 steps exactly.
	/// </summary>
	public virtual void  no_41()
	{
		BGMplay(0);
		chara_41.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SR";
		speaktext.text = "【不破ミコ】私服\n\n駄菓子とスマホのある日常が大事。\nゆるい毎日もいいけど刺激も欲しい。\n「部活入って良かったとは思うわ」\n\n　効果：放置で得られるポイント増";
		numtext.text = "× " + GacyaFlag.G_41.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_42()
	{
		BGMplay(0);
		chara_42.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SR";
		speaktext.text = "【太郎丸シノブ】私服\n\n自宅ゲームだけじゃなくて\n外に遊びに行くことも結構多い。\n「誰かと一緒にやるゲームもいいよ」\n\n　効果：放置で得られるポイント増";
		numtext.text = "× " + GacyaFlag.G_42.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_43()
	{
		BGMplay(0);
		chara_43.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SR";
		speaktext.text = "【柳ケ瀬ルナール】私服\n\n大人びた感じの服も着たりする\n…がやっぱり中身は腐女子である。\n「今日はフィギュア買いに行こうか」\n\n　効果：放置で得られるポイント増";
		numtext.text = "× " + GacyaFlag.G_43.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_44()
	{
		BGMplay(0);
		chara_44.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SR";
		speaktext.text = "【鷺山シンイチ】私服\n\n普段は古本屋を巡ってることが多い\nＳＲなのか怪しい位の地味さである。\n「皆が目立ちすぎてるだけやで？」\n\n　効果：放置で得られるポイント増";
		numtext.text = "× " + GacyaFlag.G_44.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_45()
	{
		BGMplay(0);
		chara_45.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SR";
		speaktext.text = "【三輪ミカズ】私服\n\nちょっと言動がおかしいからといって\n普段の服装もおかしいわけでは無い。\n「超常現象は常にウェルカムですよ」\n\n　効果：放置で得られるポイント増";
		numtext.text = "× " + GacyaFlag.G_45.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_46()
	{
		BGMplay(0);
		chara_46.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SR";
		speaktext.text = "【北一色ホマレ】私服\n\n休日は釣りとかもするらしい…\nゲームもいいけどリアルでやりたい。\n「労力もかかるが喜びも大きいのだ」\n\n　効果：放置で得られるポイント増";
		numtext.text = "× " + GacyaFlag.G_46.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_47()
	{
		BGMplay(0);
		chara_47.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SR";
		speaktext.text = "【鏡島サナエ】私服\n\n色々と習い事としているらしい\n常に経験値を積みレベルを上げている。\n「私は天才型ではないですからね」\n\n　効果：放置で得られるポイント増";
		numtext.text = "× " + GacyaFlag.G_47.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_48()
	{
		BGMplay(0);
		chara_48.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SR";
		speaktext.text = "【根尾シオ】私服\n\n買い食いしたりゲーセン回ったり\n自由奔放なスタイルである。\n「あっちも良いしこっちも良いな！」\n\n　効果：放置で得られるポイント増";
		numtext.text = "× " + GacyaFlag.G_48.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_49()
	{
		BGMplay(0);
		chara_49.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SR";
		speaktext.text = "【福光ミナミ】私服\n\n意外にも普段はバンド系のイベントに\n参加してたりするようだ…\n「激しい曲が大好きっすー！」\n\n　効果：放置で得られるポイント増";
		numtext.text = "× " + GacyaFlag.G_49.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_50()
	{
		BGMplay(0);
		chara_50.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SR";
		speaktext.text = "【八代タクト】私服\n\n時間があればバイトをしている\n何のためにお金を貯めるのか…\n「まぁ金は大事…だろ？」\n\n　効果：放置で得られるポイント増";
		numtext.text = "× " + GacyaFlag.G_50.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_51()
	{
		BGMplay(0);
		chara_51.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SR";
		speaktext.text = "【ルシウム】私服\n\n迷子の少女\nよく迷子になるらしい…\n「あれ？ここは…どこだっけ？」\n\n　効果：ホームに出現する\n　　　　タップ毎+５Ｐ";
		numtext.text = "× " + GacyaFlag.G_51.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_52()
	{
		BGMplay(0);
		chara_52.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SR";
		speaktext.text = "【長良先生】スーツ\n\nレトロゲーム部の顧問だったりする\nでもあまり部活動には顔を出さない。\n「学生が古いゲームやるのはいいな」\n\n　効果：ホームに出現する\n　　　　タップ毎+５Ｐ";
		numtext.text = "× " + GacyaFlag.G_52.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_53()
	{
		BGMplay(0);
		chara_53.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SR";
		speaktext.text = "【不破ミコ】男子制服\n\n男装が意外と似合ってしまう\nヒロインよりヒーローという感じ。\n「でも可愛いスカートの方がいいわ」\n\n　効果：ゲームの黒ワニが倒せる\n　　　　倒すと+300Ｐ";
		numtext.text = "× " + GacyaFlag.G_53.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_54()
	{
		BGMplay(0);
		chara_54.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SR";
		speaktext.text = "【太郎丸シノブ】女子制服\n\n女装が意外と似合ってしまう\nヒーローよりヒロインという感じ。\n「う…なんかスースーするよ」\n\n　効果：ゲームの黒ワニが倒せる\n　　　　倒すと+300Ｐ";
		numtext.text = "× " + GacyaFlag.G_54.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_55()
	{
		BGMplay(0);
		chara_55.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SR";
		speaktext.text = "【養老カスミ】制服（ブレザー）\n\n生徒会の書記を務める３年生。\n新制服の方をわざわざ購入している。\n「やっぱり可愛い方着なきゃ～」\n\n　効果：ホームに出現する\n　　　　タップ毎+５Ｐ";
		numtext.text = "× " + GacyaFlag.G_55.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_56()
	{
		BGMplay(0);
		chara_56.SetActive(true);
		speak.SetActive(true);
		// Entries 56 through 65 are the ones that set rare_logo_SSR.
		picturesprite_logo.spriteName = "rare_logo_SSR";
		speaktext.text = "【不破ミコ】春アバター\n\n何かと和服が似合う季節。\n和菓子なんかも恋しくなる気がする。\n「私は断然っ花より団子ね！」\n\n　効果：ガチャを引くとポイント補正\n　　　　５％キャッシュバック";
		numtext.text = "× " + GacyaFlag.G_56.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_57()
	{
		BGMplay(0);
		chara_57.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SSR";
		speaktext.text = "【根尾シオ】夏アバター\n\n夏と言えば海！海と言えば水着！\nガチャ屋さんにとっては稼ぎ時…？\n「海よりプール派だけどな」\n\n　効果：ガチャを引くとポイント補正\n　　　　５％キャッシュバック";
		numtext.text = "× " + GacyaFlag.G_57.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_58()
	{
		BGMplay(0);
		chara_58.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SSR";
		speaktext.text = "【福光ミナミ】秋アバター\n\n今やすっかりコスプレパーティーと\n化した秋の大イベントハロウィン！\n「トリックオアトリックっす！」\n\n　効果：ガチャを引くとポイント補正\n　　　　５％キャッシュバック";
		numtext.text = "× " + GacyaFlag.G_58.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_59()
	{
		BGMplay(0);
		chara_59.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SSR";
		speaktext.text = "【太郎丸シノブ】冬アバター\n\n何かと忙しくて大変な時期…でも\nだからこそ楽しみも多い時期かも。\n「メリークリスマスだよ！」\n\n　効果：ガチャを引くとポイント補正\n　　　　５％キャッシュバック";
		numtext.text = "× " + GacyaFlag.G_59.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_60()
	{
		BGMplay(0);
		chara_60.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SSR";
		// The effect text is display only, here as everywhere. Opening this entry does not change
		// GacyaFlag.money, and the label shows G_60 as usual.
		speaktext.text = "【ガチャ石】\n\n多くのゲームプレイヤーを惑わす石\n色んな世界に形を変えて存在している\n「リセマラ…？なんのことです？」\n\n　効果：5000Ｐ増える\n　　　　ガチャ石を引くごとに有効";
		numtext.text = "× " + GacyaFlag.G_60.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_61()
	{
		BGMplay(0);
		chara_61.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SSR";
		speaktext.text = "【火の鏡魔】ミコ写し\n\nミコの姿を魔鏡が映した姿。\n学者、執事、兵士、医者で倒せる。\n「なんで皆いつも楽しそうなのよ…」\n\n　効果：ＥＤ１解放へのカギ";
		numtext.text = "× " + GacyaFlag.G_61.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_62()
	{
		BGMplay(0);
		chara_62.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SSR";
		speaktext.text = "【地の鏡魔】シオ写し\n\nシオの姿を魔鏡が映した姿。\n騎士、武闘家、重戦士、商人で倒せる。\n「私は誰にも止められねぇぜ…？」\n\n　効果：ＥＤ２解放へのカギ";
		numtext.text = "× " + GacyaFlag.G_62.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_63()
	{
		BGMplay(0);
		chara_63.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SSR";
		speaktext.text = "【風の鏡魔】ミナミ写し\n\nミナミの姿を魔鏡が映した姿。\n巫女、怪鳥、山伏、忍者で倒せる。\n「もっともっと刺激欲しいっす！」\n\n　効果：ＥＤ３解放へのカギ";
		numtext.text = "× " + GacyaFlag.G_63.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_64()
	{
		BGMplay(0);
		chara_64.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SSR";
		speaktext.text = "【水の鏡魔】タロウマル写し\n\nタロウマルの姿を魔鏡が映した姿。\n女給、選手、兎耳、猫娘で倒せる。\n「うぅ…魅力的な人が多いんだよぉ」\n\n　効果：ＥＤ４解放へのカギ";
		numtext.text = "× " + GacyaFlag.G_64.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	public virtual void  no_65()
	{
		BGMplay(0);
		chara_65.SetActive(true);
		speak.SetActive(true);
		picturesprite_logo.spriteName = "rare_logo_SSR";
		// Entry 65 is the last. Its count comes from G_65, and chara_65 is the last object that
		// Back deactivates.
		speaktext.text = "【妖怪】？？？\n\n鏡の妖怪。鏡の中に世界を作ったり\n相手の深層部分をさらけ出したりする。\n「お前たちが興味深いのだ…」\n\n　効果：trueＥＤ解放へのカギ";
		numtext.text = "× " + GacyaFlag.G_65.ToString();
		menu.SetActive(false);
		list.SetActive(false);
	}
	
	/// <summary>
	/// Closes any detail view without needing to know which one is open, because it deactivates all
	/// 65 entry objects. It then shows the menu and list again.
	/// </summary>
	public virtual void  Back()
	{
		// Clip 1 replaces clip 0, which was started when the entry opened.
		BGMplay(1);
		// Only the description is cleared. numtext and the logo keep their old values but are
		// hidden with the panel, and the next no_NN overwrites them.
		speaktext.text = String.Empty;
		chara_01.SetActive(false);
		chara_02.SetActive(false);
		chara_03.SetActive(false);
		chara_04.SetActive(false);
		chara_05.SetActive(false);
		chara_06.SetActive(false);
		chara_07.SetActive(false);
		chara_08.SetActive(false);
		chara_09.SetActive(false);
		chara_10.SetActive(false);
		chara_11.SetActive(false);
		chara_12.SetActive(false);
		chara_13.SetActive(false);
		chara_14.SetActive(false);
		chara_15.SetActive(false);
		chara_16.SetActive(false);
		chara_17.SetActive(false);
		chara_18.SetActive(false);
		chara_19.SetActive(false);
		chara_20.SetActive(false);
		chara_21.SetActive(false);
		chara_22.SetActive(false);
		chara_23.SetActive(false);
		chara_24.SetActive(false);
		chara_25.SetActive(false);
		chara_26.SetActive(false);
		chara_27.SetActive(false);
		chara_28.SetActive(false);
		chara_29.SetActive(false);
		chara_30.SetActive(false);
		chara_31.SetActive(false);
		chara_32.SetActive(false);
		chara_33.SetActive(false);
		chara_34.SetActive(false);
		chara_35.SetActive(false);
		chara_36.SetActive(false);
		chara_37.SetActive(false);
		chara_38.SetActive(false);
		chara_39.SetActive(false);
		chara_40.SetActive(false);
		chara_41.SetActive(false);
		chara_42.SetActive(false);
		chara_43.SetActive(false);
		chara_44.SetActive(false);
		chara_45.SetActive(false);
		chara_46.SetActive(false);
		chara_47.SetActive(false);
		chara_48.SetActive(false);
		chara_49.SetActive(false);
		chara_50.SetActive(false);
		chara_51.SetActive(false);
		chara_52.SetActive(false);
		chara_53.SetActive(false);
		chara_54.SetActive(false);
		chara_55.SetActive(false);
		chara_56.SetActive(false);
		chara_57.SetActive(false);
		chara_58.SetActive(false);
		chara_59.SetActive(false);
		chara_60.SetActive(false);
		chara_61.SetActive(false);
		chara_62.SetActive(false);
		chara_63.SetActive(false);
		chara_64.SetActive(false);
		chara_65.SetActive(false);
		// The panel is hidden only after every entry object is off, and the menu and list reappear
		// last. The list therefore becomes usable again only once the detail state is cleared.
		speak.SetActive(false);
		menu.SetActive(true);
		list.SetActive(true);
	}
	
	/// <summary>
	/// This is a coroutine, so it must be started with StartCoroutine. Calling it as a plain method
	/// only creates the iterator and runs none of its body.
	/// </summary>
	public virtual IEnumerator  Go_home()
	{
		BGMplay(0);
		// WaitForSeconds uses scaled time, so with Time.timeScale at 0 the wait never finishes and
		// the scene is never loaded. With normal time, clip 0 plays for about 0.2 seconds before
		// the load replaces this scene.
		yield return new WaitForSeconds(0.2f);
		// Loads the scene by name. A scene with this name has to be in the build, or loading fails
		// at run time.
		Application.LoadLevel("Gacya_home");
	}
	
	/// <summary>
	/// Uses the same clip, delay and load steps as Go_home, differing only in the scene name.
	/// </summary>
	public virtual IEnumerator  Go_game()
	{
		BGMplay(0);
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("Gacya_game");
	}
	
	/// <summary>
	/// Uses the same steps again and loads "Gacya_gacya".
	/// </summary>
	public virtual IEnumerator  Go_gacya()
	{
		BGMplay(0);
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("Gacya_gacya");
	}
	
	/// <summary>
	/// Uses the same steps again and loads "Gacya_story".
	/// </summary>
	public virtual IEnumerator  Go_story()
	{
		BGMplay(0);
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("Gacya_story");
	}
	
	public virtual void  Go_archive()
	{
	}
	
	/// <summary>
	/// Flips the shared sound flag and applies the change to BGMONOFF, BGMBASE and the icon at
	/// once. Because the flag is static, Start in any scene loaded later reads the new value.
	/// </summary>
	public virtual void  SoundONOFF()
	{
		// Only an exact 0 counts as on. Every other value, including 1 or something unexpected
		// like 2, takes the else branch and ends as 0.
		if (StageSaveFlag.soundONOFF == 0)
		{
			StageSaveFlag.soundONOFF = 1;
			// Muting before stopping keeps the source silent even if some other path calls Play
			// before the setting is turned back on.
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			// Setting the sprite here gives immediate feedback. Update would set the same name on
			// the next frame anyway.
			BGMicon_onoff.spriteName = "icon_sound-";
			print("off");
		}
		else
		{
			// BGMBASE is reactivated before Play, so the source is on an active object when Play
			// is called. Play on an inactive object would be ignored.
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "icon_sound";
			print("on");
		}
	}
	
	/// <summary>
	/// Starts the quit flow. It shows the confirmation, writes the current money to PlayerPrefs
	/// under the literal key shown, and plays clip 0. The value is written before the player
	/// answers, so choosing NO keeps the saved money as well.
	/// </summary>
	public virtual void  Shutdown()
	{
		lastmessage.SetActive(true);
		// Only money is stored here, and none of the G_ counts are written. PlayerPrefs.SetInt
		// keeps the value in memory until PlayerPrefs.Save runs or the application quits normally.
		PlayerPrefs.SetInt("「金」", GacyaFlag.money);
		BGMplay(0);
	}
	
	/// <summary>
	/// Application.Quit has no effect in the Unity editor and exits a player build. Quitting
	/// normally also lets PlayerPrefs write out the money saved by Shutdown.
	/// </summary>
	public virtual void  Select_OK()
	{
		Application.Quit();
	}
	
	/// <summary>
	/// Cancels the quit. It restarts clip 1 on audioSource and hides the confirmation panel. Money
	/// written by Shutdown stays in PlayerPrefs.
	/// </summary>
	public virtual void  Select_NO()
	{
		BGMplay(1);
		lastmessage.SetActive(false);
	}
	
	/// <summary>
	/// Replaces audioSource's clip and restarts it from the start, even when the same clip is
	/// already playing. BGMno must be a valid index into BGM, and this class passes only 0 and 1.
	/// </summary>
	public virtual void  BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	/// <summary>
	/// Does the same job as BGMplay for audioSource2 and BGM2. This changes which clip the Start
	/// logic plays when audioSource2 is played again.
	/// </summary>
	public virtual void  BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	public virtual void  Main()
	{
	}
}
