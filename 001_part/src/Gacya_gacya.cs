/*
 * Runs the gacha screen. The player picks one of three pulls, confirms it and pays points from the
 * static GacyaFlag.money, then taps a capsule to see which of the numbered prizes came out.
 * OK01–OK03 roll the random value A, charge the cost, refund part of it according to
 * GacyaFlag.KangenP and store the balance. The click handled in Update then starts
 * gacya_01–gacya_03, which turn A into the prize number B, play the capsule animation, raise that
 * prize's count and call SAVE. A is the only link between the two steps, so a confirm must come
 * before the capsule tap; SpeakFalse then clears the reveal for the next pull.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class Gacya_gacya : MonoBehaviour
{
	/// <summary>
	/// Effect clips picked by index in BGMplay. The methods in this class use indices 0 to 4, so
	/// the array needs at least five slots or the lookup throws.
	/// </summary>
	public AudioClip[] BGM;
	/// <summary>
	/// BGMplay puts a new clip on this single source and restarts it, so a new effect cuts off any
	/// effect still playing.
	/// </summary>
	public AudioSource audioSource;
	/// <summary>
	/// Second clip set, indexed by BGM2play and played on audioSource2.
	/// </summary>
	public AudioClip[] BGM2;
	/// <summary>
	/// Played or silenced once in Start, according to StageSaveFlag.soundONOFF. SoundONOFF toggles
	/// BGMONOFF instead, not this source.
	/// </summary>
	public AudioSource audioSource2;
	/// <summary>
	/// Shown together with audioSource2 when sound is on at start, and hidden when it is off.
	/// </summary>
	public GameObject BGMBOX;
	/// <summary>
	/// Random roll written by OK01–OK03 and read later by the matching gacya coroutine. Its range
	/// depends on the pull: 0–120, 0–115 or 0–105.
	/// </summary>
	public int A;
	/// <summary>
	/// Prize number from 1 to 65 that the gacya coroutines derive from A. It picks which chara
	/// object, label text, animation and counter the reveal uses.
	/// </summary>
	public int B;
	/// <summary>
	/// Object hit by the last click raycast, or null when the click hit nothing. Update compares
	/// its name to decide which reveal to start.
	/// </summary>
	public GameObject sc;
	/// <summary>
	/// Confirmation balloon and its label. select01–select03 fill it, and a confirm or NO clears
	/// it.
	/// </summary>
	public GameObject speak;
	public UILabel speaktext;
	/// <summary>
	/// Result balloon and its label. It shows the prize line after a reveal, or the
	/// not-enough-points message when a confirm fails.
	/// </summary>
	public GameObject speak2;
	public UILabel speaktext2;
	/// <summary>
	/// Confirm buttons for the three pulls. select01–select03 leave exactly one of them visible, so
	/// only the matching OK handler can be reached.
	/// </summary>
	public GameObject buttun_ok1;
	public GameObject buttun_ok2;
	public GameObject buttun_ok3;
	/// <summary>
	/// Capsules offered for tapping after a confirm. OK01–OK03 choose the letter variant from A by
	/// thresholds, and every gacya coroutine hides all seven before the reveal.
	/// </summary>
	public GameObject buttun_gacya1a;
	public GameObject buttun_gacya1b;
	public GameObject buttun_gacya2a;
	public GameObject buttun_gacya2b;
	public GameObject buttun_gacya3a;
	public GameObject buttun_gacya3b;
	public GameObject buttun_gacya3c;
	/// <summary>
	/// Shown 0.6 s after a prize appears, and together with the not-enough-points message.
	/// SpeakFalse hides it again.
	/// </summary>
	public GameObject buttun_ok;
	/// <summary>
	/// Hidden while a pull is being confirmed or revealed, and shown again by NO and SpeakFalse.
	/// </summary>
	public GameObject menu;
	/// <summary>
	/// Quit confirmation panel. Shutdown opens it and Select_NO closes it.
	/// </summary>
	public GameObject lastmessage;
	/// <summary>
	/// Update rewrites this sprite's name every frame from StageSaveFlag.soundONOFF, so the icon
	/// follows the flag even when the flag changes elsewhere.
	/// </summary>
	public UISprite BGMicon_onoff;
	/// <summary>
	/// Audio source and its holder object. SoundONOFF mutes and stops it, or unmutes and plays it.
	/// </summary>
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	/// <summary>
	/// On/off versions of the END and STAFF icons. Every setter in this class switches both members
	/// of a pair together, so exactly one of the two is visible.
	/// </summary>
	public GameObject ENDicon_on;
	public GameObject ENDicon_off;
	public GameObject STAFFicon_on;
	public GameObject STAFFicon_off;
	/// <summary>
	/// Refreshed every frame in Update with GacyaFlag.money.
	/// </summary>
	public UILabel Moneytext;
	/// <summary>
	/// Selection panel. It is hidden when a pull is confirmed or the staff panel opens, and shown
	/// again by SpeakFalse and Back.
	/// </summary>
	public GameObject select;
	/// <summary>
	/// Staff panel, toggled by STAFF and Back.
	/// </summary>
	public GameObject staff;
	/// <summary>
	/// Capsule models that play the gacya@open animation. Which one opens depends on the pull and
	/// on A, from obj_gacya00 for normal results in the first pull up to obj_gacya03 for the top
	/// tier of the third.
	/// </summary>
	public GameObject obj_gacya00;
	public GameObject obj_gacya01;
	public GameObject obj_gacya02;
	public GameObject obj_gacya03;
	/// <summary>
	/// Flashes shown 0.5 s after a capsule starts opening. The colour follows the same A bands as
	/// the capsule, and SpeakFalse hides all three.
	/// </summary>
	public GameObject flash_bule;
	public GameObject flash_red;
	public GameObject flash_niji;
	/// <summary>
	/// Effects that OK01–OK03 turn on for certain A bands before the capsule is tapped. Update
	/// turns them off again when the tap starts the reveal.
	/// </summary>
	public GameObject efe_zawazawa;
	public GameObject efe_minichara;
	/// <summary>
	/// One object per prize number B from 1 to 65. A gacya coroutine activates the one that matches
	/// B, and SpeakFalse deactivates them all.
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
	/// Gives BGM six slots and BGM2 three. BGMplay reads indices up to 4, and any index past the
	/// end of the array throws.
	/// </summary>
	public Gacya_gacya()
	{
		this.BGM = new AudioClip[6];
		this.BGM2 = new AudioClip[3];
	}
	/// <summary>
	/// Applies the saved sound setting once. A value of 0 shows BGMBOX and unmutes and plays
	/// audioSource2; a value of 1 mutes, stops and hides it. Any other value leaves both as the
	/// scene set them.
	/// </summary>
	public virtual void Start()
	{
		if (StageSaveFlag.soundONOFF == 0)
		{
			this.BGMBOX.SetActive(true);
			this.audioSource2.mute = false;
			this.audioSource2.Play();
		}
		if (StageSaveFlag.soundONOFF == 1)
		{
			this.audioSource2.mute = true;
			this.audioSource2.Stop();
			this.BGMBOX.SetActive(false);
		}
	}

	/// <summary>
	/// Each frame refreshes the sound icon and the point label, then on a left-button press
	/// raycasts for a capsule. A hit object named button_01, button_02 or button_03 plays effect 0,
	/// starts the matching reveal coroutine and hides the pending effects. Any other hit, or no
	/// hit, does nothing.
	/// </summary>
	public virtual void Update()
	{
		if (StageSaveFlag.soundONOFF == 0)
		{
			this.BGMicon_onoff.spriteName = "icon_sound";
		}
		if (StageSaveFlag.soundONOFF == 1)
		{
			this.BGMicon_onoff.spriteName = "icon_sound-";
		}
		// Reading the static balance every frame keeps the label right after the charge in
		// OK01–OK03 and the bonus from prize 60, with no explicit refresh call.
		this.Moneytext.text = GacyaFlag.money.ToString();
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			// CLICK returns null when the ray hits nothing. The early return keeps the name checks
			// below from touching a missing object.
			this.sc = this.CLICK();
			if (!this.sc)
			{
				return;
			}
			if (this.sc.name == "button_01")
			{
				this.BGMplay(0);
				// StartCoroutine runs gacya_01 synchronously up to its first yield before
				// returning, so B is already derived from A and the capsules are hidden by the
				// time the effect below is turned off.
				this.StartCoroutine_Auto(this.gacya_01());
				this.efe_zawazawa.SetActive(false);
			}
			if (this.sc.name == "button_02")
			{
				this.BGMplay(0);
				this.StartCoroutine_Auto(this.gacya_02());
				this.efe_zawazawa.SetActive(false);
			}
			if (this.sc.name == "button_03")
			{
				this.BGMplay(0);
				// The third pull can also have shown the minichara effect, so both hints are
				// cleared here.
				this.StartCoroutine_Auto(this.gacya_03());
				this.efe_zawazawa.SetActive(false);
				this.efe_minichara.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Casts a ray from the main camera through the mouse position and returns the object of the
	/// first collider within 100 units, or null. Only objects with a collider can be clicked this
	/// way, and a main camera must exist.
	/// </summary>
	public virtual GameObject CLICK()
	{
		Ray ray = default(Ray);
		RaycastHit raycastHit = default(RaycastHit);
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		return (!Physics.Raycast(ray, out raycastHit, 100f)) ? null : raycastHit.collider.gameObject;
	}

	/// <summary>
	/// Opens the confirm dialog for the first pull. It plays effect 0, shows the prompt, hides the
	/// menu, switches the END icon to its off version and leaves only buttun_ok1 visible, so OK01
	/// is the handler the player can reach.
	/// </summary>
	public virtual void select01()
	{
		this.BGMplay(0);
		this.speak.SetActive(true);
		this.speaktext.text = "\u3000ノーマルガチャを回しますか？";
		this.ENDicon_on.SetActive(false);
		this.ENDicon_off.SetActive(true);
		this.menu.SetActive(false);
		this.buttun_ok1.SetActive(true);
		this.buttun_ok2.SetActive(false);
		this.buttun_ok3.SetActive(false);
	}

	/// <summary>
	/// Same dialog for the second pull; only buttun_ok2 stays visible, leading to OK02.
	/// </summary>
	public virtual void select02()
	{
		this.BGMplay(0);
		this.speak.SetActive(true);
		this.speaktext.text = "\u3000レアガチャを回しますか？";
		this.ENDicon_on.SetActive(false);
		this.ENDicon_off.SetActive(true);
		this.menu.SetActive(false);
		this.buttun_ok1.SetActive(false);
		this.buttun_ok2.SetActive(true);
		this.buttun_ok3.SetActive(false);
	}

	/// <summary>
	/// Same dialog for the third pull; only buttun_ok3 stays visible, leading to OK03.
	/// </summary>
	public virtual void select03()
	{
		this.BGMplay(0);
		this.speak.SetActive(true);
		this.speaktext.text = "\u3000激レアガチャを回しますか？";
		this.ENDicon_on.SetActive(false);
		this.ENDicon_off.SetActive(true);
		this.menu.SetActive(false);
		this.buttun_ok1.SetActive(false);
		this.buttun_ok2.SetActive(false);
		this.buttun_ok3.SetActive(true);
	}

	/// <summary>
	/// Confirms the first pull. Below 100 points it plays effect 4 and shows the shortage message
	/// with buttun_ok to close it, leaving the balance unchanged. Otherwise it rolls A, shows one
	/// capsule, hides the selection, charges 100, refunds according to KangenP and stores the
	/// balance.
	/// </summary>
	public virtual void OK01()
	{
		if (GacyaFlag.money < 100)
		{
			this.BGMplay(4);
			this.buttun_ok1.SetActive(false);
			this.speaktext.text = string.Empty;
			this.speak.SetActive(false);
			this.speak2.SetActive(true);
			this.speaktext2.text = "\u3000ガチャポイントが足りません";
			this.buttun_ok.SetActive(true);
		}
		else
		{
			this.BGMplay(0);
			// Random.Range with int arguments excludes the upper bound, so A takes 121 equally
			// likely values from 0 to 120. gacya_01 later maps 0–100 to normal prizes 1–20 and
			// 101–120 to rare prizes 21–40.
			this.A = UnityEngine.Random.Range(0, 121);
			print(this.A);
			this.speaktext.text = string.Empty;
			this.speak.SetActive(false);
			// A from 0 to 105 shows buttun_gacya1a, and 106 to 120 shows buttun_gacya1b. For
			// example, A = 103 shows 1a and later reveals prize 23.
			if (this.A < 106)
			{
				this.buttun_gacya1a.SetActive(true);
			}
			else
			{
				this.buttun_gacya1b.SetActive(true);
			}
			// A from 101 to 109 also turns on the zawazawa effect before the tap.
			if (100 < this.A && this.A < 110)
			{
				this.efe_zawazawa.SetActive(true);
			}
			this.select.SetActive(false);
			// The refund is 5 percent of the cost per KangenP level, capped at level 4. With
			// KangenP = 2 the pull takes 100 and returns 10, so the balance drops by 90. KangenP
			// of 0 gives no refund.
			GacyaFlag.money -= 100;
			if (GacyaFlag.KangenP == 1)
			{
				GacyaFlag.money += 5;
			}
			if (GacyaFlag.KangenP == 2)
			{
				GacyaFlag.money += 10;
			}
			if (GacyaFlag.KangenP == 3)
			{
				GacyaFlag.money += 15;
			}
			if (GacyaFlag.KangenP >= 4)
			{
				GacyaFlag.money += 20;
			}
			// Only the balance is written here. SAVE stores the prize counters at the end of the
			// reveal.
			PlayerPrefs.SetInt("「金」", GacyaFlag.money);
		}
	}

	/// <summary>
	/// Same flow as OK01 for the second pull, at 1000 points. A is rolled from 0 to 115, and the
	/// refund scales to 50 per KangenP level, up to 200.
	/// </summary>
	public virtual void OK02()
	{
		if (GacyaFlag.money < 1000)
		{
			this.BGMplay(4);
			this.buttun_ok1.SetActive(false);
			this.speaktext.text = string.Empty;
			this.speak.SetActive(false);
			this.speak2.SetActive(true);
			this.speaktext2.text = "\u3000ガチャポイントが足りません";
			this.buttun_ok.SetActive(true);
		}
		else
		{
			this.BGMplay(0);
			// 116 values. gacya_02 maps 0–100 to rare prizes 21–40 and 101–115 to prizes 41–55,
			// one value each.
			this.A = UnityEngine.Random.Range(0, 116);
			print(this.A);
			this.speaktext.text = string.Empty;
			this.speak.SetActive(false);
			// A from 0 to 105 shows buttun_gacya2a, and 106 to 115 shows buttun_gacya2b.
			if (this.A < 106)
			{
				this.buttun_gacya2a.SetActive(true);
			}
			else
			{
				this.buttun_gacya2b.SetActive(true);
			}
			// A from 101 to 109 turns on the zawazawa effect, as in OK01.
			if (100 < this.A && this.A < 110)
			{
				this.efe_zawazawa.SetActive(true);
			}
			this.select.SetActive(false);
			// With KangenP of 4 or more, the net cost is 1000 − 200 = 800.
			GacyaFlag.money -= 1000;
			if (GacyaFlag.KangenP == 1)
			{
				GacyaFlag.money += 50;
			}
			if (GacyaFlag.KangenP == 2)
			{
				GacyaFlag.money += 100;
			}
			if (GacyaFlag.KangenP == 3)
			{
				GacyaFlag.money += 150;
			}
			if (GacyaFlag.KangenP >= 4)
			{
				GacyaFlag.money += 200;
			}
			PlayerPrefs.SetInt("「金」", GacyaFlag.money);
		}
	}

	/// <summary>
	/// Third pull, at 3000 points. A runs from 0 to 105, and the refund is 150 per KangenP level,
	/// up to 600. This is the only pull that chooses among three capsules and can show the
	/// minichara effect.
	/// </summary>
	public virtual void OK03()
	{
		if (GacyaFlag.money < 3000)
		{
			this.BGMplay(4);
			this.buttun_ok1.SetActive(false);
			this.speaktext.text = string.Empty;
			this.speak.SetActive(false);
			this.speak2.SetActive(true);
			this.speaktext2.text = "\u3000ガチャポイントが足りません";
			this.buttun_ok.SetActive(true);
		}
		else
		{
			this.BGMplay(0);
			// 106 values. gacya_03 maps 0–20 to prizes 21–40, 21–95 to 41–55 in blocks of five,
			// and 96–105 to 56–65, one value each.
			this.A = UnityEngine.Random.Range(0, 106);
			print(this.A);
			this.speaktext.text = string.Empty;
			this.speak.SetActive(false);
			// The three ranges do not overlap and together cover 0–105, so exactly one capsule
			// appears: 3a for 0–40, 3b for 41–99, 3c for 100–105.
			if (0 <= this.A && this.A < 41)
			{
				this.buttun_gacya3a.SetActive(true);
			}
			if (41 <= this.A && this.A < 100)
			{
				this.buttun_gacya3b.SetActive(true);
			}
			if (100 <= this.A && this.A < 106)
			{
				this.buttun_gacya3c.SetActive(true);
			}
			// Effect hints: zawazawa for 21–40, minichara for 96–99, and both for 105. For
			// example, A = 98 shows capsule 3b with minichara and later reveals prize 58.
			if (20 < this.A && this.A < 41)
			{
				this.efe_zawazawa.SetActive(true);
			}
			if (95 < this.A && this.A < 100)
			{
				this.efe_minichara.SetActive(true);
			}
			if (this.A == 105)
			{
				this.efe_zawazawa.SetActive(true);
				this.efe_minichara.SetActive(true);
			}
			this.select.SetActive(false);
			// A refund of 600 at KangenP 4 or more makes the net cost 2400.
			GacyaFlag.money -= 3000;
			if (GacyaFlag.KangenP == 1)
			{
				GacyaFlag.money += 150;
			}
			if (GacyaFlag.KangenP == 2)
			{
				GacyaFlag.money += 300;
			}
			if (GacyaFlag.KangenP == 3)
			{
				GacyaFlag.money += 450;
			}
			if (GacyaFlag.KangenP >= 4)
			{
				GacyaFlag.money += 600;
			}
			PlayerPrefs.SetInt("「金」", GacyaFlag.money);
		}
	}

	/// <summary>
	/// Reveal for the first pull. It turns A into B, hides all capsules and the menu, opens the
	/// normal or rare capsule, waits 0.5 s before the flash, then shows the prize with its label
	/// and animation, raises its count and saves. buttun_ok follows after 0.6 s. The branches are
	/// separate if statements, so the A bands must stay disjoint or a later branch overwrites B.
	/// </summary>
	public virtual IEnumerator gacya_01()
	{
		// A from 0 to 5 gives prize 1 (six values), and each later band of five gives the next
		// prize, up to 96–100 for prize 20. Prize 1 therefore has a 6/121 chance and prizes 2–20
		// have 5/121 each; for example, A = 47 falls in 46–50 and gives prize 10.
		if (this.A < 6)
		{
			this.B = 1;
		}
		if (6 <= this.A && this.A < 11)
		{
			this.B = 2;
		}
		if (11 <= this.A && this.A < 16)
		{
			this.B = 3;
		}
		if (16 <= this.A && this.A < 21)
		{
			this.B = 4;
		}
		if (21 <= this.A && this.A < 26)
		{
			this.B = 5;
		}
		if (26 <= this.A && this.A < 31)
		{
			this.B = 6;
		}
		if (31 <= this.A && this.A < 36)
		{
			this.B = 7;
		}
		if (36 <= this.A && this.A < 41)
		{
			this.B = 8;
		}
		if (41 <= this.A && this.A < 46)
		{
			this.B = 9;
		}
		if (46 <= this.A && this.A < 51)
		{
			this.B = 10;
		}
		if (51 <= this.A && this.A < 56)
		{
			this.B = 11;
		}
		if (56 <= this.A && this.A < 61)
		{
			this.B = 12;
		}
		if (61 <= this.A && this.A < 66)
		{
			this.B = 13;
		}
		if (66 <= this.A && this.A < 71)
		{
			this.B = 14;
		}
		if (71 <= this.A && this.A < 76)
		{
			this.B = 15;
		}
		if (76 <= this.A && this.A < 81)
		{
			this.B = 16;
		}
		if (81 <= this.A && this.A < 86)
		{
			this.B = 17;
		}
		if (86 <= this.A && this.A < 91)
		{
			this.B = 18;
		}
		if (91 <= this.A && this.A < 96)
		{
			this.B = 19;
		}
		if (96 <= this.A && this.A < 101)
		{
			this.B = 20;
		}
		// Above 100, each value maps to one rare prize: A = 101 gives 21, and so on up to A = 120
		// giving 40. Each has a 1/121 chance.
		if (this.A == 101)
		{
			this.B = 21;
		}
		if (this.A == 102)
		{
			this.B = 22;
		}
		if (this.A == 103)
		{
			this.B = 23;
		}
		if (this.A == 104)
		{
			this.B = 24;
		}
		if (this.A == 105)
		{
			this.B = 25;
		}
		if (this.A == 106)
		{
			this.B = 26;
		}
		if (this.A == 107)
		{
			this.B = 27;
		}
		if (this.A == 108)
		{
			this.B = 28;
		}
		if (this.A == 109)
		{
			this.B = 29;
		}
		if (this.A == 110)
		{
			this.B = 30;
		}
		if (this.A == 111)
		{
			this.B = 31;
		}
		if (this.A == 112)
		{
			this.B = 32;
		}
		if (this.A == 113)
		{
			this.B = 33;
		}
		if (this.A == 114)
		{
			this.B = 34;
		}
		if (this.A == 115)
		{
			this.B = 35;
		}
		if (this.A == 116)
		{
			this.B = 36;
		}
		if (this.A == 117)
		{
			this.B = 37;
		}
		if (this.A == 118)
		{
			this.B = 38;
		}
		if (this.A == 119)
		{
			this.B = 39;
		}
		if (this.A == 120)
		{
			this.B = 40;
		}
		if (this.A == 121)
		{
			this.B = 40;
		}
		// Effect 2 marks the start of the reveal. The capsule buttons of all three pulls are
		// hidden, whichever one was shown.
		this.BGMplay(2);
		this.buttun_gacya1a.SetActive(false);
		this.buttun_gacya1b.SetActive(false);
		this.buttun_gacya2a.SetActive(false);
		this.buttun_gacya2b.SetActive(false);
		this.buttun_gacya3a.SetActive(false);
		this.buttun_gacya3b.SetActive(false);
		this.buttun_gacya3c.SetActive(false);
		this.menu.SetActive(false);
		// A from 0 to 100 opens obj_gacya00 with the blue flash, and 101 to 120 opens obj_gacya01
		// with the red flash. The 0.5 s wait inside each branch lets the open animation run before
		// the flash.
		if (this.A < 101)
		{
			this.obj_gacya00.SetActive(true);
			this.obj_gacya00.animation.CrossFade("gacya@open", 0.3f);
			yield return new WaitForSeconds(0.5f);
			this.flash_bule.SetActive(true);
		}
		if (101 <= this.A && this.A < 121)
		{
			this.obj_gacya01.SetActive(true);
			this.obj_gacya01.animation.CrossFade("gacya@open", 0.3f);
			yield return new WaitForSeconds(0.5f);
			this.flash_red.SetActive(true);
		}
		// Effect 1 plays with the result balloon. Only the block whose number equals B runs below.
		this.BGMplay(1);
		this.speak2.SetActive(true);
		if (this.B == 1)
		{
			this.chara_01.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000\u3000\u3000NO.1 ミコ";
			this.chara_01.animation.CrossFade("chara_miko@action01", 0.3f);
			// The G_ counters count copies, not just ownership. SAVE stores each one under its own
			// key.
			GacyaFlag.G_01++;
		}
		if (this.B == 2)
		{
			this.chara_02.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000\u3000NO.2 タロウマル";
			this.chara_02.animation.CrossFade("chara_taromaru@action01", 0.3f);
			GacyaFlag.G_02++;
		}
		if (this.B == 3)
		{
			this.chara_03.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000\u3000NO.3 ルナール先輩";
			this.chara_03.animation.CrossFade("chara_runaru@action01", 0.3f);
			GacyaFlag.G_03++;
		}
		if (this.B == 4)
		{
			this.chara_04.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000\u3000NO.4 サギヤマ部長";
			this.chara_04.animation.CrossFade("chara_bucyo@think", 0.3f);
			GacyaFlag.G_04++;
		}
		if (this.B == 5)
		{
			this.chara_05.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000\u3000\u3000NO.5 ミワさん";
			this.chara_05.animation.CrossFade("chara_miwa@action01", 0.3f);
			GacyaFlag.G_05++;
		}
		if (this.B == 6)
		{
			this.chara_06.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000\u3000NO.6 ホマレ部長";
			this.chara_06.animation.CrossFade("chara_homare@action01", 0.3f);
			GacyaFlag.G_06++;
		}
		if (this.B == 7)
		{
			this.chara_07.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000NO.7 カガミシマ生徒会長";
			this.chara_07.animation.CrossFade("chara_kaicyo@think", 0.3f);
			GacyaFlag.G_07++;
		}
		if (this.B == 8)
		{
			this.chara_08.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000\u3000\u3000NO.8 シオ";
			this.chara_08.animation.CrossFade("chara_neo@action01", 0.3f);
			GacyaFlag.G_08++;
		}
		if (this.B == 9)
		{
			this.chara_09.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000\u3000NO.9 ミコ（夏）";
			this.chara_09.animation.CrossFade("chara_miko@action01", 0.3f);
			GacyaFlag.G_09++;
		}
		if (this.B == 10)
		{
			this.chara_10.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000NO.10 タロウマル（夏）";
			this.chara_10.animation.CrossFade("chara_taromaru@action01", 0.3f);
			GacyaFlag.G_10++;
		}
		if (this.B == 11)
		{
			this.chara_11.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000NO.11 ルナール先輩（夏）";
			this.chara_11.animation.CrossFade("chara_runaru@action01", 0.3f);
			GacyaFlag.G_11++;
		}
		if (this.B == 12)
		{
			this.chara_12.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000NO.12 サギヤマ部長（夏）";
			this.chara_12.animation.CrossFade("chara_bucyo@think", 0.3f);
			GacyaFlag.G_12++;
		}
		if (this.B == 13)
		{
			this.chara_13.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000NO.13 ミワさん（夏）";
			this.chara_13.animation.CrossFade("chara_miwa@action01", 0.3f);
			GacyaFlag.G_13++;
		}
		if (this.B == 14)
		{
			this.chara_14.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000NO.14 ホマレ部長（夏）";
			this.chara_14.animation.CrossFade("chara_homare@action01", 0.3f);
			GacyaFlag.G_14++;
		}
		if (this.B == 15)
		{
			this.chara_15.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\nNO.15 カガミシマ生徒会長（夏）";
			this.chara_15.animation.CrossFade("chara_kaicyo@think", 0.3f);
			GacyaFlag.G_15++;
		}
		if (this.B == 16)
		{
			// Prizes 16–20 play no animation; their objects are only activated.
			this.chara_16.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000\u3000\u3000NO.16 灰猫";
			GacyaFlag.G_16++;
		}
		if (this.B == 17)
		{
			this.chara_17.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000\u3000\u3000NO.17 黒猫";
			GacyaFlag.G_17++;
		}
		if (this.B == 18)
		{
			this.chara_18.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000\u3000\u3000NO.18 トラ猫";
			GacyaFlag.G_18++;
		}
		if (this.B == 19)
		{
			this.chara_19.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000\u3000\u3000NO.19 白猫";
			GacyaFlag.G_19++;
		}
		if (this.B == 20)
		{
			this.chara_20.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000ノーマルＧＥＴ\n\u3000\u3000\u3000\u3000NO.20 箱";
			GacyaFlag.G_20++;
		}
		if (this.B == 21)
		{
			this.chara_21.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.21 ミコ（メイド）";
			this.chara_21.animation.CrossFade("chara_miko@action01", 0.3f);
			// For prizes 21–36, the first copy (counter still 0) also raises GameP by one, and
			// later copies only raise the count. The check has to come before the increment, or
			// the bonus would never be granted.
			if (GacyaFlag.G_21 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_21++;
		}
		if (this.B == 22)
		{
			this.chara_22.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.22 タロウマル（ナイト）";
			this.chara_22.animation.CrossFade("chara_taromaru@action01", 0.3f);
			if (GacyaFlag.G_22 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_22++;
		}
		if (this.B == 23)
		{
			this.chara_23.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.23 ルナール先輩（巫女）";
			this.chara_23.animation.CrossFade("chara_runaru@action01", 0.3f);
			if (GacyaFlag.G_23 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_23++;
		}
		if (this.B == 24)
		{
			this.chara_24.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.24 サギヤマ部長（商人）";
			this.chara_24.animation.CrossFade("chara_bucyo@think", 0.3f);
			if (GacyaFlag.G_24 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_24++;
		}
		if (this.B == 25)
		{
			this.chara_25.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.25 ミワさん（白衣）";
			this.chara_25.animation.CrossFade("chara_miwa@action01", 0.3f);
			if (GacyaFlag.G_25 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_25++;
		}
		if (this.B == 26)
		{
			this.chara_26.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.26 ホマレ部長（執事）";
			this.chara_26.animation.CrossFade("chara_homare@action01", 0.3f);
			if (GacyaFlag.G_26 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_26++;
		}
		if (this.B == 27)
		{
			this.chara_27.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\nNO.27 カガミシマ生徒会長（鳥）";
			this.chara_27.animation.CrossFade("chara_kaicyo@think", 0.3f);
			if (GacyaFlag.G_27 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_27++;
		}
		if (this.B == 28)
		{
			this.chara_28.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.28 シオ（体操着）";
			this.chara_28.animation.CrossFade("chara_neo@action01", 0.3f);
			if (GacyaFlag.G_28 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_28++;
		}
		if (this.B == 29)
		{
			this.chara_29.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.29 ミコ（チャイナ服）";
			this.chara_29.animation.CrossFade("chara_miko@action01", 0.3f);
			if (GacyaFlag.G_29 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_29++;
		}
		if (this.B == 30)
		{
			this.chara_30.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\nNO.30 タロウマル（ミリタリー）";
			this.chara_30.animation.CrossFade("chara_taromaru@action01", 0.3f);
			if (GacyaFlag.G_30 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_30++;
		}
		if (this.B == 31)
		{
			this.chara_31.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.31 ルナール先輩（バニー）";
			this.chara_31.animation.CrossFade("chara_runaru@action01", 0.3f);
			if (GacyaFlag.G_31 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_31++;
		}
		if (this.B == 32)
		{
			this.chara_32.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.32 サギヤマ部長（白衣）";
			this.chara_32.animation.CrossFade("chara_bucyo@think", 0.3f);
			if (GacyaFlag.G_32 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_32++;
		}
		if (this.B == 33)
		{
			this.chara_33.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.33 ミワさん（山伏）";
			this.chara_33.animation.CrossFade("chara_miwa@action01", 0.3f);
			if (GacyaFlag.G_33 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_33++;
		}
		if (this.B == 34)
		{
			this.chara_34.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.34 ホマレ部長（甲冑）";
			this.chara_34.animation.CrossFade("chara_homare@action01", 0.3f);
			if (GacyaFlag.G_34 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_34++;
		}
		if (this.B == 35)
		{
			this.chara_35.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\nNO.35 カガミシマ生徒会長（猫）";
			this.chara_35.animation.CrossFade("chara_kaicyo@think", 0.3f);
			if (GacyaFlag.G_35 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_35++;
		}
		if (this.B == 36)
		{
			this.chara_36.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.36 シオ（忍者）";
			this.chara_36.animation.CrossFade("chara_neo@action01", 0.3f);
			if (GacyaFlag.G_36 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_36++;
		}
		if (this.B == 37)
		{
			this.chara_37.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.37 ミナミちゃん";
			this.chara_37.animation.CrossFade("chara_minami@panic", 0.3f);
			// Prizes 37–40 raise only their own count and give no GameP.
			GacyaFlag.G_37++;
		}
		if (this.B == 38)
		{
			this.chara_38.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000\u3000NO.38 タクトくん";
			this.chara_38.animation.CrossFade("chara_takuto@idel", 0.3f);
			GacyaFlag.G_38++;
		}
		if (this.B == 39)
		{
			this.chara_39.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.39 ミナミちゃん（夏）";
			this.chara_39.animation.CrossFade("chara_minami@panic", 0.3f);
			GacyaFlag.G_39++;
		}
		if (this.B == 40)
		{
			this.chara_40.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.40 タクトくん（夏）";
			this.chara_40.animation.CrossFade("chara_takuto@idel", 0.3f);
			GacyaFlag.G_40++;
		}
		// SAVE writes all prize counters and the three point totals. The balance was already
		// stored when the pull was confirmed.
		this.SAVE();
		// buttun_ok appears only after this pause. SpeakFalse hides it again along with every
		// reveal object.
		yield return new WaitForSeconds(0.6f);
		this.buttun_ok.SetActive(true);
	}

	/// <summary>
	/// Reveal for the second pull. It follows gacya_01 with the prizes shifted up one tier: A 0–100
	/// gives rare prizes 21–40 from obj_gacya01 with the blue flash, and A 101–115 gives prizes
	/// 41–55 from obj_gacya02 with the red flash.
	/// </summary>
	public virtual IEnumerator gacya_02()
	{
		// As in gacya_01, 0–5 gives the first prize of the band (21), and bands of five give 22–40
		// up to 96–100. For example, A = 47 falls in 46–50 and gives prize 30.
		if (this.A < 6)
		{
			this.B = 21;
		}
		if (6 <= this.A && this.A < 11)
		{
			this.B = 22;
		}
		if (11 <= this.A && this.A < 16)
		{
			this.B = 23;
		}
		if (16 <= this.A && this.A < 21)
		{
			this.B = 24;
		}
		if (21 <= this.A && this.A < 26)
		{
			this.B = 25;
		}
		if (26 <= this.A && this.A < 31)
		{
			this.B = 26;
		}
		if (31 <= this.A && this.A < 36)
		{
			this.B = 27;
		}
		if (36 <= this.A && this.A < 41)
		{
			this.B = 28;
		}
		if (41 <= this.A && this.A < 46)
		{
			this.B = 29;
		}
		if (46 <= this.A && this.A < 51)
		{
			this.B = 30;
		}
		if (51 <= this.A && this.A < 56)
		{
			this.B = 31;
		}
		if (56 <= this.A && this.A < 61)
		{
			this.B = 32;
		}
		if (61 <= this.A && this.A < 66)
		{
			this.B = 33;
		}
		if (66 <= this.A && this.A < 71)
		{
			this.B = 34;
		}
		if (71 <= this.A && this.A < 76)
		{
			this.B = 35;
		}
		if (76 <= this.A && this.A < 81)
		{
			this.B = 36;
		}
		if (81 <= this.A && this.A < 86)
		{
			this.B = 37;
		}
		if (86 <= this.A && this.A < 91)
		{
			this.B = 38;
		}
		if (91 <= this.A && this.A < 96)
		{
			this.B = 39;
		}
		if (96 <= this.A && this.A < 101)
		{
			this.B = 40;
		}
		// One value per prize above 100: A = 101 gives 41, through A = 115 giving 55, each with a
		// 1/116 chance.
		if (this.A == 101)
		{
			this.B = 41;
		}
		if (this.A == 102)
		{
			this.B = 42;
		}
		if (this.A == 103)
		{
			this.B = 43;
		}
		if (this.A == 104)
		{
			this.B = 44;
		}
		if (this.A == 105)
		{
			this.B = 45;
		}
		if (this.A == 106)
		{
			this.B = 46;
		}
		if (this.A == 107)
		{
			this.B = 47;
		}
		if (this.A == 108)
		{
			this.B = 48;
		}
		if (this.A == 109)
		{
			this.B = 49;
		}
		if (this.A == 110)
		{
			this.B = 50;
		}
		if (this.A == 111)
		{
			this.B = 51;
		}
		if (this.A == 112)
		{
			this.B = 52;
		}
		if (this.A == 113)
		{
			this.B = 53;
		}
		if (this.A == 114)
		{
			this.B = 54;
		}
		if (this.A == 115)
		{
			this.B = 55;
		}
		if (this.A == 116)
		{
			this.B = 45;
		}
		// The capsule buttons of all three pulls are hidden before the capsule opens.
		this.BGMplay(2);
		this.buttun_gacya1a.SetActive(false);
		this.buttun_gacya1b.SetActive(false);
		this.buttun_gacya2a.SetActive(false);
		this.buttun_gacya2b.SetActive(false);
		this.buttun_gacya3a.SetActive(false);
		this.buttun_gacya3b.SetActive(false);
		this.buttun_gacya3c.SetActive(false);
		this.menu.SetActive(false);
		// Capsule and flash follow the two A bands. The 0.5 s wait runs only inside the matching
		// branch.
		if (this.A < 101)
		{
			this.obj_gacya01.SetActive(true);
			this.obj_gacya01.animation.CrossFade("gacya@open", 0.3f);
			yield return new WaitForSeconds(0.5f);
			this.flash_bule.SetActive(true);
		}
		// Only 101–115 reach this branch here, since OK02 never rolls above 115.
		if (101 <= this.A && this.A < 116)
		{
			this.obj_gacya02.SetActive(true);
			this.obj_gacya02.animation.CrossFade("gacya@open", 0.3f);
			yield return new WaitForSeconds(0.5f);
			this.flash_red.SetActive(true);
		}
		// Effect 1 plays and the balloon opens before the prize block sets its text.
		this.BGMplay(1);
		this.speak2.SetActive(true);
		// Prizes 21–40 behave as in gacya_01, including the first-copy GameP bonus for 21–36.
		if (this.B == 21)
		{
			this.chara_21.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.21 ミコ（メイド）";
			this.chara_21.animation.CrossFade("chara_miko@action01", 0.3f);
			if (GacyaFlag.G_21 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_21++;
		}
		if (this.B == 22)
		{
			this.chara_22.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.22 タロウマル（ナイト）";
			this.chara_22.animation.CrossFade("chara_taromaru@action01", 0.3f);
			if (GacyaFlag.G_22 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_22++;
		}
		if (this.B == 23)
		{
			this.chara_23.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.23 ルナール先輩（巫女）";
			this.chara_23.animation.CrossFade("chara_runaru@action01", 0.3f);
			if (GacyaFlag.G_23 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_23++;
		}
		if (this.B == 24)
		{
			this.chara_24.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.24 サギヤマ部長（商人）";
			this.chara_24.animation.CrossFade("chara_bucyo@think", 0.3f);
			if (GacyaFlag.G_24 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_24++;
		}
		if (this.B == 25)
		{
			this.chara_25.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.25 ミワさん（白衣）";
			this.chara_25.animation.CrossFade("chara_miwa@action01", 0.3f);
			if (GacyaFlag.G_25 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_25++;
		}
		if (this.B == 26)
		{
			this.chara_26.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.26 ホマレ部長（執事）";
			this.chara_26.animation.CrossFade("chara_homare@action01", 0.3f);
			if (GacyaFlag.G_26 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_26++;
		}
		if (this.B == 27)
		{
			this.chara_27.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\nNO.27 カガミシマ生徒会長（鳥）";
			this.chara_27.animation.CrossFade("chara_kaicyo@think", 0.3f);
			if (GacyaFlag.G_27 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_27++;
		}
		if (this.B == 28)
		{
			this.chara_28.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.28 シオ（体操着）";
			this.chara_28.animation.CrossFade("chara_neo@action01", 0.3f);
			if (GacyaFlag.G_28 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_28++;
		}
		if (this.B == 29)
		{
			this.chara_29.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.29 ミコ（チャイナ服）";
			this.chara_29.animation.CrossFade("chara_miko@action01", 0.3f);
			if (GacyaFlag.G_29 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_29++;
		}
		if (this.B == 30)
		{
			this.chara_30.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\nNO.30 タロウマル（ミリタリー）";
			this.chara_30.animation.CrossFade("chara_taromaru@action01", 0.3f);
			if (GacyaFlag.G_30 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_30++;
		}
		if (this.B == 31)
		{
			this.chara_31.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.31 ルナール先輩（バニー）";
			this.chara_31.animation.CrossFade("chara_runaru@action01", 0.3f);
			if (GacyaFlag.G_31 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_31++;
		}
		if (this.B == 32)
		{
			this.chara_32.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.32 サギヤマ部長（白衣）";
			this.chara_32.animation.CrossFade("chara_bucyo@think", 0.3f);
			if (GacyaFlag.G_32 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_32++;
		}
		if (this.B == 33)
		{
			this.chara_33.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.33 ミワさん（山伏）";
			this.chara_33.animation.CrossFade("chara_miwa@action01", 0.3f);
			if (GacyaFlag.G_33 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_33++;
		}
		if (this.B == 34)
		{
			this.chara_34.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.34 ホマレ部長（甲冑）";
			this.chara_34.animation.CrossFade("chara_homare@action01", 0.3f);
			if (GacyaFlag.G_34 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_34++;
		}
		if (this.B == 35)
		{
			this.chara_35.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\nNO.35 カガミシマ生徒会長（猫）";
			this.chara_35.animation.CrossFade("chara_kaicyo@think", 0.3f);
			if (GacyaFlag.G_35 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_35++;
		}
		if (this.B == 36)
		{
			this.chara_36.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.36 シオ（忍者）";
			this.chara_36.animation.CrossFade("chara_neo@action01", 0.3f);
			if (GacyaFlag.G_36 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_36++;
		}
		if (this.B == 37)
		{
			this.chara_37.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.37 ミナミちゃん";
			this.chara_37.animation.CrossFade("chara_minami@panic", 0.3f);
			GacyaFlag.G_37++;
		}
		if (this.B == 38)
		{
			this.chara_38.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000\u3000NO.38 タクトくん";
			this.chara_38.animation.CrossFade("chara_takuto@idel", 0.3f);
			GacyaFlag.G_38++;
		}
		if (this.B == 39)
		{
			this.chara_39.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.39 ミナミちゃん（夏）";
			this.chara_39.animation.CrossFade("chara_minami@panic", 0.3f);
			GacyaFlag.G_39++;
		}
		if (this.B == 40)
		{
			this.chara_40.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.40 タクトくん（夏）";
			this.chara_40.animation.CrossFade("chara_takuto@idel", 0.3f);
			GacyaFlag.G_40++;
		}
		if (this.B == 41)
		{
			this.chara_41.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000\u3000NO.41 ミコ（私服）";
			this.chara_41.animation.CrossFade("chara_miko@action01", 0.3f);
			// For prizes 41–50, the first copy raises HoutiP instead of GameP. The check again
			// comes before the increment.
			if (GacyaFlag.G_41 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_41++;
		}
		if (this.B == 42)
		{
			this.chara_42.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.42 タロウマル（私服）";
			this.chara_42.animation.CrossFade("chara_taromaru@action01", 0.3f);
			if (GacyaFlag.G_42 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_42++;
		}
		if (this.B == 43)
		{
			this.chara_43.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.43 ルナール先輩（私服）";
			this.chara_43.animation.CrossFade("chara_runaru@action01", 0.3f);
			if (GacyaFlag.G_43 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_43++;
		}
		if (this.B == 44)
		{
			this.chara_44.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.44 サギヤマ部長（私服）";
			this.chara_44.animation.CrossFade("chara_bucyo@think", 0.3f);
			if (GacyaFlag.G_44 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_44++;
		}
		if (this.B == 45)
		{
			this.chara_45.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000\u3000NO.45 ミワさん（私服）";
			this.chara_45.animation.CrossFade("chara_miwa@action01", 0.3f);
			if (GacyaFlag.G_45 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_45++;
		}
		if (this.B == 46)
		{
			this.chara_46.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.46 ホマレ部長（私服）";
			this.chara_46.animation.CrossFade("chara_homare@action01", 0.3f);
			if (GacyaFlag.G_46 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_46++;
		}
		if (this.B == 47)
		{
			this.chara_47.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\nNO.47 カガミシマ生徒会長(私服)";
			this.chara_47.animation.CrossFade("chara_kaicyo@think", 0.3f);
			if (GacyaFlag.G_47 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_47++;
		}
		if (this.B == 48)
		{
			this.chara_48.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000\u3000NO.48 シオ（私服）";
			this.chara_48.animation.CrossFade("chara_neo@action01", 0.3f);
			if (GacyaFlag.G_48 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_48++;
		}
		if (this.B == 49)
		{
			this.chara_49.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.49 ミナミちゃん（私服）";
			this.chara_49.animation.CrossFade("chara_minami@panic", 0.3f);
			if (GacyaFlag.G_49 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_49++;
		}
		if (this.B == 50)
		{
			this.chara_50.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.50 タクトくん（私服）";
			this.chara_50.animation.CrossFade("chara_takuto@idel", 0.3f);
			if (GacyaFlag.G_50 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_50++;
		}
		// Prizes 51–55 raise only their own counts.
		if (this.B == 51)
		{
			this.chara_51.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.51 ルシウムちゃん";
			this.chara_51.animation.CrossFade("chara_lcium@idel", 0.3f);
			GacyaFlag.G_51++;
		}
		if (this.B == 52)
		{
			this.chara_52.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000\u3000NO.52 ナガラ先生";
			this.chara_52.animation.CrossFade("chara_nagara@idel", 0.3f);
			GacyaFlag.G_52++;
		}
		if (this.B == 53)
		{
			this.chara_53.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000\u3000NO.53 ミコ（男装）";
			this.chara_53.animation.CrossFade("chara_miko@action01", 0.3f);
			GacyaFlag.G_53++;
		}
		if (this.B == 54)
		{
			this.chara_54.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.54 タロウマル（女装）";
			this.chara_54.animation.CrossFade("chara_miko@action01", 0.3f);
			GacyaFlag.G_54++;
		}
		if (this.B == 55)
		{
			this.chara_55.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000\u3000NO.55 カスミさま";
			this.chara_55.animation.CrossFade("chara_kasumi@idel", 0.3f);
			GacyaFlag.G_55++;
		}
		// Counters are saved before the pause, so they are already written while buttun_ok is
		// still hidden.
		this.SAVE();
		yield return new WaitForSeconds(0.6f);
		this.buttun_ok.SetActive(true);
	}

	/// <summary>
	/// Reveal for the third pull, which has three tiers and three capsules. A 0–20 gives prizes
	/// 21–40 from obj_gacya01 with the blue flash, 21–95 gives 41–55 from obj_gacya02 with the red
	/// flash, and 96–105 gives 56–65 from obj_gacya03 with the niji flash.
	/// </summary>
	public virtual IEnumerator gacya_03()
	{
		// A = 0 and A = 1 both give prize 21, and 2–20 give 22–40 one each. Prize 21 therefore has
		// a 2/106 chance and 22–40 have 1/106 each.
		if (this.A == 0)
		{
			this.B = 21;
		}
		if (this.A == 1)
		{
			this.B = 21;
		}
		if (this.A == 2)
		{
			this.B = 22;
		}
		if (this.A == 3)
		{
			this.B = 23;
		}
		if (this.A == 4)
		{
			this.B = 24;
		}
		if (this.A == 5)
		{
			this.B = 25;
		}
		if (this.A == 6)
		{
			this.B = 26;
		}
		if (this.A == 7)
		{
			this.B = 27;
		}
		if (this.A == 8)
		{
			this.B = 28;
		}
		if (this.A == 9)
		{
			this.B = 29;
		}
		if (this.A == 10)
		{
			this.B = 30;
		}
		if (this.A == 11)
		{
			this.B = 31;
		}
		if (this.A == 12)
		{
			this.B = 32;
		}
		if (this.A == 13)
		{
			this.B = 33;
		}
		if (this.A == 14)
		{
			this.B = 34;
		}
		if (this.A == 15)
		{
			this.B = 35;
		}
		if (this.A == 16)
		{
			this.B = 36;
		}
		if (this.A == 17)
		{
			this.B = 37;
		}
		if (this.A == 18)
		{
			this.B = 38;
		}
		if (this.A == 19)
		{
			this.B = 39;
		}
		if (this.A == 20)
		{
			this.B = 40;
		}
		// Bands of five: 21–25 gives 41, up to 91–95 giving 55, each with a 5/106 chance. For
		// example, A = 58 falls in 56–60 and gives 48.
		if (21 <= this.A && this.A < 26)
		{
			this.B = 41;
		}
		if (26 <= this.A && this.A < 31)
		{
			this.B = 42;
		}
		if (31 <= this.A && this.A < 36)
		{
			this.B = 43;
		}
		if (36 <= this.A && this.A < 41)
		{
			this.B = 44;
		}
		if (41 <= this.A && this.A < 46)
		{
			this.B = 45;
		}
		if (46 <= this.A && this.A < 51)
		{
			this.B = 46;
		}
		if (51 <= this.A && this.A < 56)
		{
			this.B = 47;
		}
		if (56 <= this.A && this.A < 61)
		{
			this.B = 48;
		}
		if (61 <= this.A && this.A < 66)
		{
			this.B = 49;
		}
		if (66 <= this.A && this.A < 71)
		{
			this.B = 50;
		}
		if (71 <= this.A && this.A < 76)
		{
			this.B = 51;
		}
		if (76 <= this.A && this.A < 81)
		{
			this.B = 52;
		}
		if (81 <= this.A && this.A < 86)
		{
			this.B = 53;
		}
		if (86 <= this.A && this.A < 91)
		{
			this.B = 54;
		}
		if (91 <= this.A && this.A < 96)
		{
			this.B = 55;
		}
		// Top tier: A = 96 gives 56, up to A = 105 giving 65, each with a 1/106 chance.
		if (this.A == 96)
		{
			this.B = 56;
		}
		if (this.A == 97)
		{
			this.B = 57;
		}
		if (this.A == 98)
		{
			this.B = 58;
		}
		if (this.A == 99)
		{
			this.B = 59;
		}
		if (this.A == 100)
		{
			this.B = 60;
		}
		if (this.A == 101)
		{
			this.B = 61;
		}
		if (this.A == 102)
		{
			this.B = 62;
		}
		if (this.A == 103)
		{
			this.B = 63;
		}
		if (this.A == 104)
		{
			this.B = 64;
		}
		if (this.A == 105)
		{
			this.B = 65;
		}
		if (this.A == 106)
		{
			this.B = 64;
		}
		// Same clearing step as in the other reveals: effect 2, then every capsule button and the
		// menu are hidden.
		this.BGMplay(2);
		this.buttun_gacya1a.SetActive(false);
		this.buttun_gacya1b.SetActive(false);
		this.buttun_gacya2a.SetActive(false);
		this.buttun_gacya2b.SetActive(false);
		this.buttun_gacya3a.SetActive(false);
		this.buttun_gacya3b.SetActive(false);
		this.buttun_gacya3c.SetActive(false);
		this.menu.SetActive(false);
		// The three A bands match the prize tiers set above, so the capsule and flash colour show
		// the tier.
		if (this.A < 21)
		{
			this.obj_gacya01.SetActive(true);
			this.obj_gacya01.animation.CrossFade("gacya@open", 0.3f);
			yield return new WaitForSeconds(0.5f);
			this.flash_bule.SetActive(true);
		}
		// A from 21 to 95 opens obj_gacya02 with the red flash.
		if (21 <= this.A && this.A < 96)
		{
			this.obj_gacya02.SetActive(true);
			this.obj_gacya02.animation.CrossFade("gacya@open", 0.3f);
			yield return new WaitForSeconds(0.5f);
			this.flash_red.SetActive(true);
		}
		// A from 96 to 105 opens obj_gacya03 with the niji flash, the only pull that reaches this
		// capsule.
		if (96 <= this.A && this.A < 106)
		{
			this.obj_gacya03.SetActive(true);
			this.obj_gacya03.animation.CrossFade("gacya@open", 0.3f);
			yield return new WaitForSeconds(0.5f);
			this.flash_niji.SetActive(true);
		}
		this.BGMplay(1);
		this.speak2.SetActive(true);
		// Prizes 21–55 follow the same counting and point rules as in gacya_02.
		if (this.B == 21)
		{
			this.chara_21.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.21 ミコ（メイド）";
			this.chara_21.animation.CrossFade("chara_miko@action01", 0.3f);
			if (GacyaFlag.G_21 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_21++;
		}
		if (this.B == 22)
		{
			this.chara_22.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.22 タロウマル（ナイト）";
			this.chara_22.animation.CrossFade("chara_taromaru@action01", 0.3f);
			if (GacyaFlag.G_22 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_22++;
		}
		if (this.B == 23)
		{
			this.chara_23.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.23 ルナール先輩（巫女）";
			this.chara_23.animation.CrossFade("chara_runaru@action01", 0.3f);
			if (GacyaFlag.G_23 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_23++;
		}
		if (this.B == 24)
		{
			this.chara_24.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.24 サギヤマ部長（商人）";
			this.chara_24.animation.CrossFade("chara_bucyo@think", 0.3f);
			if (GacyaFlag.G_24 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_24++;
		}
		if (this.B == 25)
		{
			this.chara_25.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.25 ミワさん（白衣）";
			this.chara_25.animation.CrossFade("chara_miwa@action01", 0.3f);
			if (GacyaFlag.G_25 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_25++;
		}
		if (this.B == 26)
		{
			this.chara_26.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.26 ホマレ部長（執事）";
			this.chara_26.animation.CrossFade("chara_homare@action01", 0.3f);
			if (GacyaFlag.G_26 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_26++;
		}
		if (this.B == 27)
		{
			this.chara_27.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\nNO.27 カガミシマ生徒会長（鳥）";
			this.chara_27.animation.CrossFade("chara_kaicyo@think", 0.3f);
			if (GacyaFlag.G_27 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_27++;
		}
		if (this.B == 28)
		{
			this.chara_28.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.28 シオ（体操着）";
			this.chara_28.animation.CrossFade("chara_neo@action01", 0.3f);
			if (GacyaFlag.G_28 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_28++;
		}
		if (this.B == 29)
		{
			this.chara_29.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.29 ミコ（チャイナ服）";
			this.chara_29.animation.CrossFade("chara_miko@action01", 0.3f);
			if (GacyaFlag.G_29 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_29++;
		}
		if (this.B == 30)
		{
			this.chara_30.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\nNO.30 タロウマル（ミリタリー）";
			this.chara_30.animation.CrossFade("chara_taromaru@action01", 0.3f);
			if (GacyaFlag.G_30 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_30++;
		}
		if (this.B == 31)
		{
			this.chara_31.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.31 ルナール先輩（バニー）";
			this.chara_31.animation.CrossFade("chara_runaru@action01", 0.3f);
			if (GacyaFlag.G_31 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_31++;
		}
		if (this.B == 32)
		{
			this.chara_32.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.32 サギヤマ部長（白衣）";
			this.chara_32.animation.CrossFade("chara_bucyo@think", 0.3f);
			if (GacyaFlag.G_32 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_32++;
		}
		if (this.B == 33)
		{
			this.chara_33.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.33 ミワさん（山伏）";
			this.chara_33.animation.CrossFade("chara_miwa@action01", 0.3f);
			if (GacyaFlag.G_33 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_33++;
		}
		if (this.B == 34)
		{
			this.chara_34.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.34 ホマレ部長（甲冑）";
			this.chara_34.animation.CrossFade("chara_homare@action01", 0.3f);
			if (GacyaFlag.G_34 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_34++;
		}
		if (this.B == 35)
		{
			this.chara_35.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\nNO.35 カガミシマ生徒会長（猫）";
			this.chara_35.animation.CrossFade("chara_kaicyo@think", 0.3f);
			if (GacyaFlag.G_35 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_35++;
		}
		if (this.B == 36)
		{
			this.chara_36.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.36 シオ（忍者）";
			this.chara_36.animation.CrossFade("chara_neo@action01", 0.3f);
			if (GacyaFlag.G_36 == 0)
			{
				GacyaFlag.GameP++;
			}
			GacyaFlag.G_36++;
		}
		if (this.B == 37)
		{
			this.chara_37.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.37 ミナミちゃん";
			this.chara_37.animation.CrossFade("chara_minami@panic", 0.3f);
			GacyaFlag.G_37++;
		}
		if (this.B == 38)
		{
			this.chara_38.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000\u3000NO.38 タクトくん";
			this.chara_38.animation.CrossFade("chara_takuto@idel", 0.3f);
			GacyaFlag.G_38++;
		}
		if (this.B == 39)
		{
			this.chara_39.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000NO.39 ミナミちゃん（夏）";
			this.chara_39.animation.CrossFade("chara_minami@panic", 0.3f);
			GacyaFlag.G_39++;
		}
		if (this.B == 40)
		{
			this.chara_40.SetActive(true);
			this.speaktext2.text = "\u3000\u3000\u3000レアＧＥＴ\n\u3000\u3000NO.40 タクトくん（夏）";
			this.chara_40.animation.CrossFade("chara_takuto@idel", 0.3f);
			GacyaFlag.G_40++;
		}
		if (this.B == 41)
		{
			this.chara_41.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000\u3000NO.41 ミコ（私服）";
			this.chara_41.animation.CrossFade("chara_miko@action01", 0.3f);
			if (GacyaFlag.G_41 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_41++;
		}
		if (this.B == 42)
		{
			this.chara_42.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.42 タロウマル（私服）";
			this.chara_42.animation.CrossFade("chara_taromaru@action01", 0.3f);
			if (GacyaFlag.G_42 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_42++;
		}
		if (this.B == 43)
		{
			this.chara_43.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.43 ルナール先輩（私服）";
			this.chara_43.animation.CrossFade("chara_runaru@action01", 0.3f);
			if (GacyaFlag.G_43 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_43++;
		}
		if (this.B == 44)
		{
			this.chara_44.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.44 サギヤマ部長（私服）";
			this.chara_44.animation.CrossFade("chara_bucyo@think", 0.3f);
			if (GacyaFlag.G_44 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_44++;
		}
		if (this.B == 45)
		{
			this.chara_45.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000\u3000NO.45 ミワさん（私服）";
			this.chara_45.animation.CrossFade("chara_miwa@action01", 0.3f);
			if (GacyaFlag.G_45 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_45++;
		}
		if (this.B == 46)
		{
			this.chara_46.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.46 ホマレ部長（私服）";
			this.chara_46.animation.CrossFade("chara_homare@action01", 0.3f);
			if (GacyaFlag.G_46 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_46++;
		}
		if (this.B == 47)
		{
			this.chara_47.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\nNO.47 カガミシマ生徒会長(私服)";
			this.chara_47.animation.CrossFade("chara_kaicyo@think", 0.3f);
			if (GacyaFlag.G_47 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_47++;
		}
		if (this.B == 48)
		{
			this.chara_48.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000\u3000NO.48 シオ（私服）";
			this.chara_48.animation.CrossFade("chara_neo@action01", 0.3f);
			if (GacyaFlag.G_48 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_48++;
		}
		if (this.B == 49)
		{
			this.chara_49.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.49 ミナミちゃん（私服）";
			this.chara_49.animation.CrossFade("chara_minami@panic", 0.3f);
			if (GacyaFlag.G_49 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_49++;
		}
		if (this.B == 50)
		{
			this.chara_50.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.50 タクトくん（私服）";
			this.chara_50.animation.CrossFade("chara_takuto@idel", 0.3f);
			if (GacyaFlag.G_50 == 0)
			{
				GacyaFlag.HoutiP++;
			}
			GacyaFlag.G_50++;
		}
		if (this.B == 51)
		{
			this.chara_51.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.51 ルシウムさま";
			this.chara_51.animation.CrossFade("chara_lcium@idel", 0.3f);
			GacyaFlag.G_51++;
		}
		if (this.B == 52)
		{
			this.chara_52.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000\u3000NO.52 ナガラ先生";
			this.chara_52.animation.CrossFade("chara_nagara@idel", 0.3f);
			GacyaFlag.G_52++;
		}
		if (this.B == 53)
		{
			this.chara_53.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000\u3000NO.53 ミコ（男装）";
			this.chara_53.animation.CrossFade("chara_taromaru@action01", 0.3f);
			GacyaFlag.G_53++;
		}
		if (this.B == 54)
		{
			this.chara_54.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000NO.54 タロウマル（女装）";
			this.chara_54.animation.CrossFade("chara_miko@action01", 0.3f);
			GacyaFlag.G_54++;
		}
		if (this.B == 55)
		{
			this.chara_55.SetActive(true);
			this.speaktext2.text = "\u3000\u3000ＳレアＧＥＴ\n\u3000\u3000NO.55 カスミ嬢";
			this.chara_55.animation.CrossFade("chara_kasumi@idel", 0.3f);
			GacyaFlag.G_55++;
		}
		if (this.B == 56)
		{
			this.chara_56.SetActive(true);
			this.speaktext2.text = "\u3000ＳＳレアＧＥＴ\n\u3000\u3000NO.56 ミコ（春）";
			this.chara_56.animation.CrossFade("chara_miko@action01", 0.3f);
			// For prizes 56–59, the first copy raises KangenP by one. KangenP raises the refund on
			// every later pull, so owning all four brings it to the level-4 cap used in OK01–OK03.
			if (GacyaFlag.G_56 == 0)
			{
				GacyaFlag.KangenP++;
			}
			GacyaFlag.G_56++;
		}
		if (this.B == 57)
		{
			this.chara_57.SetActive(true);
			this.speaktext2.text = "\u3000ＳＳレアＧＥＴ\n\u3000\u3000NO.57 シオ（夏）";
			this.chara_57.animation.CrossFade("chara_neo@action01", 0.3f);
			if (GacyaFlag.G_57 == 0)
			{
				GacyaFlag.KangenP++;
			}
			GacyaFlag.G_57++;
		}
		if (this.B == 58)
		{
			this.chara_58.SetActive(true);
			this.speaktext2.text = "\u3000ＳＳレアＧＥＴ\n\u3000\u3000NO.58 ミナミ（秋）";
			this.chara_58.animation.CrossFade("chara_minami@panic", 0.3f);
			if (GacyaFlag.G_58 == 0)
			{
				GacyaFlag.KangenP++;
			}
			GacyaFlag.G_58++;
		}
		if (this.B == 59)
		{
			this.chara_59.SetActive(true);
			this.speaktext2.text = "\u3000ＳＳレアＧＥＴ\n\u3000NO.59 タロウマル（冬）";
			this.chara_59.animation.CrossFade("chara_taromaru@action01", 0.3f);
			if (GacyaFlag.G_59 == 0)
			{
				GacyaFlag.KangenP++;
			}
			GacyaFlag.G_59++;
		}
		if (this.B == 60)
		{
			this.chara_60.SetActive(true);
			this.speaktext2.text = "\u3000ＳＳレアＧＥＴ\n\u3000\u3000NO.60 ガチャ石";
			// Prize 60 adds 5000 points at once and plays no animation. Update shows the new
			// balance on the next frame. SAVE does not write the balance, so it reaches
			// PlayerPrefs at the next OK handler or at Shutdown.
			GacyaFlag.money += 5000;
			GacyaFlag.G_60++;
		}
		if (this.B == 61)
		{
			this.chara_61.SetActive(true);
			this.speaktext2.text = "\u3000ＳＳレアＧＥＴ\n\u3000\u3000NO.61 火の鏡魔";
			this.chara_61.animation.CrossFade("chara_miko@action01", 0.3f);
			// Prizes 61–65 raise only their own counts and grant no points.
			GacyaFlag.G_61++;
		}
		if (this.B == 62)
		{
			this.chara_62.SetActive(true);
			this.speaktext2.text = "\u3000ＳＳレアＧＥＴ\n\u3000\u3000NO.62 地の鏡魔";
			this.chara_62.animation.CrossFade("chara_neo@action01", 0.3f);
			GacyaFlag.G_62++;
		}
		if (this.B == 63)
		{
			this.chara_63.SetActive(true);
			this.speaktext2.text = "\u3000ＳＳレアＧＥＴ\n\u3000\u3000NO.63 風の鏡魔";
			this.chara_63.animation.CrossFade("chara_minami@panic", 0.3f);
			GacyaFlag.G_63++;
		}
		if (this.B == 64)
		{
			this.chara_64.SetActive(true);
			this.speaktext2.text = "\u3000ＳＳレアＧＥＴ\n\u3000NO.64 水の鏡魔";
			this.chara_64.animation.CrossFade("chara_taromaru@action01", 0.3f);
			GacyaFlag.G_64++;
		}
		if (this.B == 65)
		{
			this.chara_65.SetActive(true);
			this.speaktext2.text = "\u3000ＳＳレアＧＥＴ\n\u3000\u3000NO.65 ？？？";
			this.chara_65.animation.CrossFade("chara_miko@action01", 0.3f);
			GacyaFlag.G_65++;
		}
		// Same ending as the other reveals: save, pause 0.6 s, then show buttun_ok.
		this.SAVE();
		yield return new WaitForSeconds(0.6f);
		this.buttun_ok.SetActive(true);
	}

	/// <summary>
	/// Cancels the confirm dialog. It plays effect 3, clears and hides the prompt, and shows the
	/// menu and the on version of the END icon again.
	/// </summary>
	public virtual void NO()
	{
		this.BGMplay(3);
		this.speaktext.text = string.Empty;
		this.speak.SetActive(false);
		this.menu.SetActive(true);
		this.ENDicon_on.SetActive(true);
		this.ENDicon_off.SetActive(false);
	}

	/// <summary>
	/// Closes a result or shortage message and resets the scene for the next pull. It hides the
	/// balloon, all capsules, flashes and buttun_ok, restores the END icon, the selection and the
	/// menu, and deactivates every prize object. The gacya coroutines only activate objects, so
	/// without this call the previous prize would stay visible under the next one.
	/// </summary>
	public virtual void SpeakFalse()
	{
		this.speaktext2.text = string.Empty;
		this.speak2.SetActive(false);
		this.obj_gacya00.SetActive(false);
		this.obj_gacya01.SetActive(false);
		this.obj_gacya02.SetActive(false);
		this.obj_gacya03.SetActive(false);
		this.flash_bule.SetActive(false);
		this.flash_red.SetActive(false);
		this.flash_niji.SetActive(false);
		this.buttun_ok.SetActive(false);
		this.ENDicon_on.SetActive(true);
		this.ENDicon_off.SetActive(false);
		this.select.SetActive(true);
		this.menu.SetActive(true);
		this.chara_01.SetActive(false);
		this.chara_02.SetActive(false);
		this.chara_03.SetActive(false);
		this.chara_04.SetActive(false);
		this.chara_05.SetActive(false);
		this.chara_06.SetActive(false);
		this.chara_07.SetActive(false);
		this.chara_08.SetActive(false);
		this.chara_09.SetActive(false);
		this.chara_10.SetActive(false);
		this.chara_11.SetActive(false);
		this.chara_12.SetActive(false);
		this.chara_13.SetActive(false);
		this.chara_14.SetActive(false);
		this.chara_15.SetActive(false);
		this.chara_16.SetActive(false);
		this.chara_17.SetActive(false);
		this.chara_18.SetActive(false);
		this.chara_19.SetActive(false);
		this.chara_20.SetActive(false);
		this.chara_21.SetActive(false);
		this.chara_22.SetActive(false);
		this.chara_23.SetActive(false);
		this.chara_24.SetActive(false);
		this.chara_25.SetActive(false);
		this.chara_26.SetActive(false);
		this.chara_27.SetActive(false);
		this.chara_28.SetActive(false);
		this.chara_29.SetActive(false);
		this.chara_30.SetActive(false);
		this.chara_31.SetActive(false);
		this.chara_32.SetActive(false);
		this.chara_33.SetActive(false);
		this.chara_34.SetActive(false);
		this.chara_35.SetActive(false);
		this.chara_36.SetActive(false);
		this.chara_37.SetActive(false);
		this.chara_38.SetActive(false);
		this.chara_39.SetActive(false);
		this.chara_40.SetActive(false);
		this.chara_41.SetActive(false);
		this.chara_42.SetActive(false);
		this.chara_43.SetActive(false);
		this.chara_44.SetActive(false);
		this.chara_45.SetActive(false);
		this.chara_46.SetActive(false);
		this.chara_47.SetActive(false);
		this.chara_48.SetActive(false);
		this.chara_49.SetActive(false);
		this.chara_50.SetActive(false);
		this.chara_51.SetActive(false);
		this.chara_52.SetActive(false);
		this.chara_53.SetActive(false);
		this.chara_54.SetActive(false);
		this.chara_55.SetActive(false);
		this.chara_56.SetActive(false);
		this.chara_57.SetActive(false);
		this.chara_58.SetActive(false);
		this.chara_59.SetActive(false);
		this.chara_60.SetActive(false);
		this.chara_61.SetActive(false);
		this.chara_62.SetActive(false);
		this.chara_63.SetActive(false);
		this.chara_64.SetActive(false);
		this.chara_65.SetActive(false);
	}

	/// <summary>
	/// Writes every prize counter G_01–G_65 and the GameP, HoutiP and KangenP totals to
	/// PlayerPrefs, one int key each. It does not write the balance and does not call
	/// PlayerPrefs.Save, so the write to disk happens when Unity flushes preferences, such as on
	/// application quit.
	/// </summary>
	public virtual void SAVE()
	{
		PlayerPrefs.SetInt("「ガチャ01」", GacyaFlag.G_01);
		PlayerPrefs.SetInt("「ガチャ02」", GacyaFlag.G_02);
		PlayerPrefs.SetInt("「ガチャ03」", GacyaFlag.G_03);
		PlayerPrefs.SetInt("「ガチャ04」", GacyaFlag.G_04);
		PlayerPrefs.SetInt("「ガチャ05」", GacyaFlag.G_05);
		PlayerPrefs.SetInt("「ガチャ06」", GacyaFlag.G_06);
		PlayerPrefs.SetInt("「ガチャ07」", GacyaFlag.G_07);
		PlayerPrefs.SetInt("「ガチャ08」", GacyaFlag.G_08);
		PlayerPrefs.SetInt("「ガチャ09」", GacyaFlag.G_09);
		PlayerPrefs.SetInt("「ガチャ10」", GacyaFlag.G_10);
		PlayerPrefs.SetInt("「ガチャ11」", GacyaFlag.G_11);
		PlayerPrefs.SetInt("「ガチャ12」", GacyaFlag.G_12);
		PlayerPrefs.SetInt("「ガチャ13」", GacyaFlag.G_13);
		PlayerPrefs.SetInt("「ガチャ14」", GacyaFlag.G_14);
		PlayerPrefs.SetInt("「ガチャ15」", GacyaFlag.G_15);
		PlayerPrefs.SetInt("「ガチャ16」", GacyaFlag.G_16);
		PlayerPrefs.SetInt("「ガチャ17」", GacyaFlag.G_17);
		PlayerPrefs.SetInt("「ガチャ18」", GacyaFlag.G_18);
		PlayerPrefs.SetInt("「ガチャ19」", GacyaFlag.G_19);
		PlayerPrefs.SetInt("「ガチャ20」", GacyaFlag.G_20);
		PlayerPrefs.SetInt("「ガチャ21」", GacyaFlag.G_21);
		PlayerPrefs.SetInt("「ガチャ22」", GacyaFlag.G_22);
		PlayerPrefs.SetInt("「ガチャ23」", GacyaFlag.G_23);
		PlayerPrefs.SetInt("「ガチャ24」", GacyaFlag.G_24);
		PlayerPrefs.SetInt("「ガチャ25」", GacyaFlag.G_25);
		PlayerPrefs.SetInt("「ガチャ26」", GacyaFlag.G_26);
		PlayerPrefs.SetInt("「ガチャ27」", GacyaFlag.G_27);
		PlayerPrefs.SetInt("「ガチャ28」", GacyaFlag.G_28);
		PlayerPrefs.SetInt("「ガチャ29」", GacyaFlag.G_29);
		PlayerPrefs.SetInt("「ガチャ30」", GacyaFlag.G_30);
		PlayerPrefs.SetInt("「ガチャ31」", GacyaFlag.G_31);
		PlayerPrefs.SetInt("「ガチャ32」", GacyaFlag.G_32);
		PlayerPrefs.SetInt("「ガチャ33」", GacyaFlag.G_33);
		PlayerPrefs.SetInt("「ガチャ34」", GacyaFlag.G_34);
		PlayerPrefs.SetInt("「ガチャ35」", GacyaFlag.G_35);
		PlayerPrefs.SetInt("「ガチャ36」", GacyaFlag.G_36);
		PlayerPrefs.SetInt("「ガチャ37」", GacyaFlag.G_37);
		PlayerPrefs.SetInt("「ガチャ38」", GacyaFlag.G_38);
		PlayerPrefs.SetInt("「ガチャ39」", GacyaFlag.G_39);
		PlayerPrefs.SetInt("「ガチャ40」", GacyaFlag.G_40);
		PlayerPrefs.SetInt("「ガチャ41」", GacyaFlag.G_41);
		PlayerPrefs.SetInt("「ガチャ42」", GacyaFlag.G_42);
		PlayerPrefs.SetInt("「ガチャ43」", GacyaFlag.G_43);
		PlayerPrefs.SetInt("「ガチャ44」", GacyaFlag.G_44);
		PlayerPrefs.SetInt("「ガチャ45」", GacyaFlag.G_45);
		PlayerPrefs.SetInt("「ガチャ46」", GacyaFlag.G_46);
		PlayerPrefs.SetInt("「ガチャ47」", GacyaFlag.G_47);
		PlayerPrefs.SetInt("「ガチャ48」", GacyaFlag.G_48);
		PlayerPrefs.SetInt("「ガチャ49」", GacyaFlag.G_49);
		PlayerPrefs.SetInt("「ガチャ50」", GacyaFlag.G_50);
		PlayerPrefs.SetInt("「ガチャ51」", GacyaFlag.G_51);
		PlayerPrefs.SetInt("「ガチャ52」", GacyaFlag.G_52);
		PlayerPrefs.SetInt("「ガチャ53」", GacyaFlag.G_53);
		PlayerPrefs.SetInt("「ガチャ54」", GacyaFlag.G_54);
		PlayerPrefs.SetInt("「ガチャ55」", GacyaFlag.G_55);
		PlayerPrefs.SetInt("「ガチャ56」", GacyaFlag.G_56);
		PlayerPrefs.SetInt("「ガチャ57」", GacyaFlag.G_57);
		PlayerPrefs.SetInt("「ガチャ58」", GacyaFlag.G_58);
		PlayerPrefs.SetInt("「ガチャ59」", GacyaFlag.G_59);
		PlayerPrefs.SetInt("「ガチャ60」", GacyaFlag.G_60);
		PlayerPrefs.SetInt("「ガチャ61」", GacyaFlag.G_61);
		PlayerPrefs.SetInt("「ガチャ62」", GacyaFlag.G_62);
		PlayerPrefs.SetInt("「ガチャ63」", GacyaFlag.G_63);
		PlayerPrefs.SetInt("「ガチャ64」", GacyaFlag.G_64);
		PlayerPrefs.SetInt("「ガチャ65」", GacyaFlag.G_65);
		PlayerPrefs.SetInt("「ゲームＰ」", GacyaFlag.GameP);
		PlayerPrefs.SetInt("「放置Ｐ」", GacyaFlag.HoutiP);
		PlayerPrefs.SetInt("「還元Ｐ」", GacyaFlag.KangenP);
	}

	/// <summary>
	/// Plays effect 0, waits 0.2 s so the effect can be heard, then loads the named scene. The
	/// scene must be listed in the build settings for Application.LoadLevel to find it. Because
	/// this returns IEnumerator, it must be run through StartCoroutine; a plain call does nothing.
	/// </summary>
	public virtual IEnumerator Go_home()
	{
		this.BGMplay(0);
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("Gacya_home");
	}

	/// <summary>
	/// Same pattern as Go_home, loading the Gacya_game scene.
	/// </summary>
	public virtual IEnumerator Go_game()
	{
		this.BGMplay(0);
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("Gacya_game");
	}

	public virtual void Go_gacya()
	{
	}

	/// <summary>
	/// Same pattern as Go_home, loading the Gacya_story scene.
	/// </summary>
	public virtual IEnumerator Go_story()
	{
		this.BGMplay(0);
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("Gacya_story");
	}

	/// <summary>
	/// Same pattern as Go_home, loading the Gacya_archive scene.
	/// </summary>
	public virtual IEnumerator Go_archive()
	{
		this.BGMplay(0);
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("Gacya_archive");
	}

	/// <summary>
	/// Swaps the selection panel for the staff panel, switches the STAFF icon to its off version
	/// and plays effect 0. Back reverses each step.
	/// </summary>
	public virtual void STAFF()
	{
		this.select.SetActive(false);
		this.staff.SetActive(true);
		this.STAFFicon_on.SetActive(false);
		this.STAFFicon_off.SetActive(true);
		this.BGMplay(0);
	}

	/// <summary>
	/// Restores the selection panel and the STAFF on icon, then plays effect 3, the same cancel
	/// sound that NO uses.
	/// </summary>
	public virtual void Back()
	{
		this.select.SetActive(true);
		this.staff.SetActive(false);
		this.STAFFicon_on.SetActive(true);
		this.STAFFicon_off.SetActive(false);
		this.BGMplay(3);
	}

	/// <summary>
	/// Toggles the shared sound flag. A value of 0 becomes 1, with BGMONOFF muted and stopped,
	/// BGMBASE hidden and the off icon set. Any other value becomes 0, with the source unmuted and
	/// restarted and the on icon set. Update redraws the icon from the flag each frame, so the
	/// sprite set here matches what Update writes next.
	/// </summary>
	public virtual void SoundONOFF()
	{
		if (StageSaveFlag.soundONOFF == 0)
		{
			StageSaveFlag.soundONOFF = 1;
			this.BGMONOFF.mute = true;
			this.BGMONOFF.Stop();
			this.BGMBASE.SetActive(false);
			this.BGMicon_onoff.spriteName = "icon_sound-";
			print("off");
		}
		else
		{
			// BGMBASE is activated before Play, because an AudioSource on an inactive object does
			// not play.
			this.BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			this.BGMONOFF.mute = false;
			this.BGMONOFF.Play();
			this.BGMicon_onoff.spriteName = "icon_sound";
			print("on");
		}
	}

	/// <summary>
	/// Opens the quit confirmation and stores the current balance first, so the points are kept
	/// even if Select_OK quits right after.
	/// </summary>
	public virtual void Shutdown()
	{
		this.lastmessage.SetActive(true);
		PlayerPrefs.SetInt("「金」", GacyaFlag.money);
		this.BGMplay(0);
	}

	/// <summary>
	/// Application.Quit closes a built player and is ignored in the editor.
	/// </summary>
	public virtual void Select_OK()
	{
		Application.Quit();
	}

	/// <summary>
	/// Plays the cancel sound and closes the quit panel. The balance written by Shutdown stays
	/// stored.
	/// </summary>
	public virtual void Select_NO()
	{
		this.BGMplay(3);
		this.lastmessage.SetActive(false);
	}

	/// <summary>
	/// Puts the indexed BGM clip on audioSource and restarts it. An index outside the BGM array
	/// throws IndexOutOfRangeException.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{
		this.audioSource.clip = this.BGM[BGMno];
		this.audioSource.Play();
	}

	/// <summary>
	/// Same as BGMplay, for audioSource2 and its three-slot BGM2 array.
	/// </summary>
	public virtual void BGM2play(int BGMno)
	{
		this.audioSource2.clip = this.BGM2[BGMno];
		this.audioSource2.Play();
	}
}
