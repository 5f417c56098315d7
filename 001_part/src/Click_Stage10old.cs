/*
 * Runs a scripted dialogue scene as a chain of click handlers. Each speaknext method advances its
 * own counter and, for each counter value, changes the speaker portraits, the active camera, the
 * animation on the miko object, the audio track and the text in speaktext. The last step of each
 * phase shows a choice panel and hides cicon, and the first step of the next phase hides that
 * panel again, so the phases run in order from speaknext through speaknext5. After the final
 * panel, the select_* methods and NO show or hide one confirmation panel per candidate, and five
 * speak_* coroutines share val6 to play out an accusation. speak_runaru ends on stageclear; the
 * other four and gameover end on gameend, and every ending reloads the stageselect scene.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Every reference is a public field set in the Unity inspector. The only lookup done in code is
/// the TweenAlpha fetched from fadein, so an unassigned field shows up as a null reference at the
/// first step that touches it.
/// </summary>
[System.Serializable]
public class Click_Stage10old : MonoBehaviour
{
	/// <summary>
	/// Indexed only through BGMplay. Index 7 goes with every choice panel, 8 with the first step
	/// after a choice, 6 with the failure endings, 1 with the clear ending, and 0 with ordinary
	/// dialogue steps.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	/// <summary>
	/// The single source every track plays through. Changing tracks replaces its clip, so only one
	/// track sounds at a time.
	/// </summary>
	public AudioSource audioSource;

	public bool[] gameflag = new bool[12];

	/// <summary>
	/// NGUI label for all dialogue. Bracketed hex codes such as [ffff00] are NGUI colour tags: the
	/// speaker name line is tinted, then [ffffff] switches the spoken text back to white.
	/// </summary>
	public UILabel speaktext;
	/// <summary>
	/// Container of the dialogue box. Each ending turns it off before the fade so no text shows
	/// over the result screen.
	/// </summary>
	public GameObject speak;
	/// <summary>
	/// Turned off whenever a choice panel opens and back on at the next phase's first step, so it
	/// is visible only while clicking advances the dialogue.
	/// </summary>
	public GameObject cicon;

	/// <summary>
	/// One frame object per dialogue phase. Each phase's first step turns the next frame on and the
	/// previous one off, so exactly one of these is active at a time.
	/// </summary>
	public GameObject flame01;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame04;
	public GameObject flame05;
	/// <summary>
	/// Frames for the five accusation outcomes and the failure path. Each one replaces flame05, or
	/// for gameover the first four frames, on its first step.
	/// </summary>
	public GameObject flame_taro;
	public GameObject flame_bucyo;
	public GameObject flame_runaru;
	public GameObject flame_miwa;
	public GameObject flame_homare;
	public GameObject flame_gameover;

	/// <summary>
	/// Holds a legacy Animation component whose clips are blended with CrossFade over 0.3 seconds.
	/// The clip names used here must exist on it.
	/// </summary>
	public GameObject miko;
	public GameObject taromaru;
	public GameObject runaru;
	public GameObject miwa;
	public GameObject homare;
	public GameObject bucyo;

	/// <summary>
	/// Step counter for speaknext. It starts at 0, so the first call makes it 1. Only 1 through 12
	/// have a branch, and later calls just keep counting.
	/// </summary>
	public int val;
	/// <summary>
	/// Step counter for speaknext2, with branches for 1 through 10.
	/// </summary>
	public int val2;
	/// <summary>
	/// Step counter for speaknext3, with branches for 1 through 9.
	/// </summary>
	public int val3;
	/// <summary>
	/// Step counter for speaknext4, with branches for 1 through 13.
	/// </summary>
	public int val4;
	/// <summary>
	/// Step counter for speaknext5, with branches for 1 through 11.
	/// </summary>
	public int val5;
	/// <summary>
	/// Shared by all five speak_* coroutines, so the step reached depends on the total number of
	/// accusation calls, not on which method made them.
	/// </summary>
	public int val6;
	/// <summary>
	/// Step counter for the gameover sequence, with branches for 1 through 5.
	/// </summary>
	public int val_gameover;

	/// <summary>
	/// Sprite names assigned to these must exist in the NGUI atlas each sprite uses. A name may be
	/// set while its object is hidden and takes effect once the object is turned on.
	/// </summary>
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara_face;

	/// <summary>
	/// The item picture, the character body and a face overlay drawn on the body. Steps turn
	/// charapic_face off whenever the portrait should show no expression layer.
	/// </summary>
	public GameObject itempic;
	public GameObject charapic;
	public GameObject charapic_face;

	/// <summary>
	/// Screen-covering object faded in by every ending. ef2 is refetched from it each time rather
	/// than relied on as an inspector value.
	/// </summary>
	public GameObject fadein;
	public TweenAlpha ef2;

	public GameObject stageclear;
	public GameObject gameend;

	/// <summary>
	/// Alternative viewpoints. Each switch turns off the camera the script expects to be active and
	/// turns on another, so the sequence assumes exactly one is on. Only camera0 to camera5 are
	/// switched in this class.
	/// </summary>
	public GameObject camera0;
	public GameObject camera1;
	public GameObject camera2;
	public GameObject camera3;
	public GameObject camera4;
	public GameObject camera5;
	public GameObject camera6;
	public GameObject camera7;
	public GameObject camera8;
	public GameObject camera9;

	/// <summary>
	/// Choice panels, one per phase. Each appears on its phase's last step and is hidden on the
	/// next phase's first step or by gameover.
	/// </summary>
	public GameObject select01;
	public GameObject select02;
	public GameObject select03;
	public GameObject select04;
	public GameObject select05;

	/// <summary>
	/// Confirmation panels, one per candidate. A select_* method opens each one; NO or the matching
	/// speak_* coroutine closes it.
	/// </summary>
	public GameObject sel_taro;
	public GameObject sel_runaru;
	public GameObject sel_bucyo;
	public GameObject sel_miwa;
	public GameObject sel_homare;


	/// <summary>
	/// Unity calls this once when the component starts. It only fills the dialogue box with the
	/// stage goal; speaknext supplies everything after that.
	/// </summary>
	public void Start()
	{
		BGMplay(0);
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]ステージ10　クリア条件\n「異変を長引かせている犯人を見つけろ」";
	}

	public void Update()
	{
	}

	/// <summary>
	/// Loads the scene named stageselect, which must be included in the build for the load to
	/// succeed.
	/// </summary>
	public void stageselect()
	{
		Application.LoadLevel("stageselect");
	}


	/// <summary>
	/// Advances the opening phase one line per call. The counter is raised first and then tested
	/// against each step, so call 1 shows the first line and call 12 opens select01. A thirteenth
	/// call matches no branch and changes nothing on screen.
	/// </summary>
	public void speaknext()
	{
		val++;
		// Logs the counter plus one, so the first call prints 2.
		print(val + 1);
		// These are separate if statements rather than else-if, but since val changes only once
		// per call, at most one branch runs.
		if (val == 1)
		{
			// BGMplay restarts the clip from the beginning, so the track starts over on every
			// click of these steps.
			BGMplay(0);
			speaktext.text = "　生徒会室にはミコの指示によって\n　今回呪いによって閉じ込められた\n　全員が集められていた";
		}

		if (val == 2)
		{
			BGMplay(0);
			charapic.SetActive(true);
			picturesprite_chara.spriteName = "chara_bucyo00";
			speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「よし準備ええで\n　ミコちゃん始めたってや」";
		}

		if (val == 3)
		{
			BGMplay(0);
			charapic.SetActive(false);

			// The camera switch relies on camera0 being the active one at this point, as it is
			// when the scene begins.
			camera0.SetActive(false);
			camera1.SetActive(true);

			// Blends the miko animation into the named clip over 0.3 seconds instead of cutting to
			// it.
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「えっと…いざこうなると\n　ちょっと緊張するわね…」";
		}
		if (val == 4)
		{
			BGMplay(0);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「さっき入ってきた奥の部屋にも\n　不思議な紙があったんだけど…」";
		}
		if (val == 5)
		{
			BGMplay(0);
			itempic.SetActive(true);
			picturesprite_item.spriteName = "Check_icon05";
			speaktext.text = "[ffff00]ミコ\n[ffffff]「どうやらこれによれば\n　この呪いを長引かせている犯人を\n　突き止める必要があるみたいなのよね」";
		}
		if (val == 6)
		{
			BGMplay(0);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			itempic.SetActive(false);
			// The body and face layers are switched on together so the face overlay never appears
			// without its body.
			charapic.SetActive(true);
			charapic_face.SetActive(true);

			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru04";
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「…！ということは\n　私たちの中に帰るのを阻止してる\n　人がいるってことになるんだね」";
		}

		if (val == 7)
		{
			BGMplay(0);
			picturesprite_chara_face.spriteName = "chara_taromaru03";
			picturesprite_chara.spriteName = "chara_taromaru00";
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「うう…それでもって\n　その人を見つけることが\n　この呪いの解決になるっていうこと？」";
		}
		if (val == 8)
		{
			BGMplay(0);
			camera1.SetActive(false);
			camera2.SetActive(true);

			charapic.SetActive(false);
			charapic_face.SetActive(false);

			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「そーみたいね\n　ということだから色々これまでのことを\n　まとめていこうと思うわ」";
		}

		if (val == 9)
		{
			BGMplay(0);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_miwa00";
			picturesprite_chara_face.spriteName = "chara_miwa01";
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「なるほど…ふふふ…\n　気になったことをピックアップすれば\n　怪しい人を絞り込めますね」";
		}
		if (val == 10)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare03";
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「わざと呪いを長引かせている\n　者がいるとは…\n　ミコくん説明を頼む」";
		}
		if (val == 11)
		{
			BGMplay(0);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「わかったわ\n　んじゃまずは最後の扉をひらく\n　鍵だったものだけどそれは…」";
		}
		if (val == 12)
		{
			// Track 7 plays while a choice is pending. The first step of the following phase
			// switches to track 8.
			BGMplay(7);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			select01.SetActive(true);

			// Hiding cicon here marks that clicks should now go to the choice panel rather than
			// advance the dialogue.
			cicon.SetActive(false);
			speaktext.text = "\n[ffff00]最後の扉を開く鍵になっていたものは？[ffffff]";
		}
	}


	/// <summary>
	/// Second phase. Its first step assumes select01 is open and camera2 is active, as speaknext
	/// leaves them, and its tenth step opens select02.
	/// </summary>
	public void speaknext2()
	{
		val2++;
		print(val2 + 1);
		if (val2 == 1)
		{
			BGMplay(8);
			// The new frame is turned on before the old one is turned off, so a frame is visible
			// at every point in this step.
			flame02.SetActive(true);
			flame01.SetActive(false);
			select01.SetActive(false);
			camera2.SetActive(false);
			camera1.SetActive(true);
			cicon.SetActive(true);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「そう！最後の鍵は\n　ゲームカセットだったのよ！」";
		}

		if (val2 == 2)
		{
			BGMplay(0);
			itempic.SetActive(true);
			picturesprite_item.spriteName = "Check_caset";
			speaktext.text = "[ffff00]ミコ\n[ffffff]「つまりこの鍵であるカセットが\n　持ち去られることが無ければ\n　最初から最後の部屋に行けたのよ！」";
		}

		if (val2 == 3)
		{
			BGMplay(0);
			itempic.SetActive(false);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru04";
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「誰かがカセットを隠して\n　この呪いを長引かせてた…\n　っていうこと？」";
		}

		if (val2 == 4)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「そういうことになるわね…\n　だからこのカセットを隠せた人を\n　探せば犯人がわかるはずよ」";
		}

		if (val2 == 5)
		{
			BGMplay(0);
			// Returns to the camera0 view, turning off the camera1 view that step 1 of this phase
			// selected.
			camera0.SetActive(true);
			camera1.SetActive(false);

			charapic.SetActive(true);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_homare00";
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「ふむ…私はカセットのあった部室に\n　入ってはいないから分からんが\n　それはいつ無くなったんだ？」";
		}

		if (val2 == 6)
		{
			BGMplay(0);
			// The body sprite stays active from the previous step, so only the face layer is
			// turned on here.
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_bucyo00";
			picturesprite_chara_face.spriteName = "chara_bucyo04";
			speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「あっ！ずるいで！\n　自分は犯人じゃないアピールや！\n　一人になるタイミングは皆あったで」";
		}
		if (val2 == 7)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare04";
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「な…！なんだと！！\n　私はそんなこと姑息なことはしない！」";
		}

		if (val2 == 8)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_runaru00";

			charapic_face.SetActive(false);
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「はいはい二人ともそこまでにしようね\n　ミコちゃん…カセットがどの\n　タイミングで無くなったか分かる？」";
		}

		if (val2 == 9)
		{
			BGMplay(0);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			charapic.SetActive(false);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「それをハッキリさせておくわね\n　一応私が一番あちこち動いてたから\n　見てるはずなのよね…えっと」";
		}

		if (val2 == 10)
		{
			BGMplay(7);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			select02.SetActive(true);

			cicon.SetActive(false);
			speaktext.text = "\n[ffff00]カセットが部室から消えたタイミングは？[ffffff]";
		}
	}


	/// <summary>
	/// Third phase. It starts from the camera0 view and the open select02 that speaknext2 leaves,
	/// and its ninth step opens select03.
	/// </summary>
	public void speaknext3()
	{
		val3++;
		print(val3 + 1);
		if (val3 == 1)
		{
			BGMplay(8);
			camera0.SetActive(false);
			camera3.SetActive(true);
			flame03.SetActive(true);
			flame02.SetActive(false);
			select02.SetActive(false);
			cicon.SetActive(true);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「最初の方だったと思う\n　ほら…廊下エリアに入った時には\n　もう扉が閉まってたわけだし」";
		}

		if (val3 == 2)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_miwa00";
			picturesprite_chara_face.spriteName = "chara_miwa03";
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「…ということは\n　やっぱり誰にでもチャンスはあった\n　ということですよね」";
		}

		if (val3 == 3)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);

			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「いや…ずっと廊下への入口に立ってた上\n　廊下エリアが開いたとたん生徒会室を\n　塞いだ副会長は除外されると思う」";
		}

		if (val3 == 4)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare03";
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「勿論だ！」";
		}

		if (val3 == 5)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_bucyo00";
			picturesprite_chara_face.spriteName = "chara_bucyo03";
			speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「う…そうか\n　でもこれだけじゃまだまだ\n　誰が犯人か分からんなー」";
		}
		if (val3 == 6)
		{
			BGMplay(0);
			// camera4 stays active into speaknext4, whose second step is the one that turns it
			// off.
			camera4.SetActive(true);
			camera3.SetActive(false);

			charapic_face.SetActive(false);
			picturesprite_chara.spriteName = "chara_taromaru00";
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「！　そういえばカセットって\n　どこで見つけたの？場所が何かの\n　ヒントにならないかな…」";
		}
		if (val3 == 7)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_runaru00";
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「なるほど…場所によっては\n　犯人につながる情報があるかも\n　しれないね…ミコちゃんどう？」";
		}
		if (val3 == 8)
		{
			BGMplay(0);
			charapic.SetActive(false);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「あのゲームカセットを\n　見つけた場所それは確か…」";
		}
		if (val3 == 9)
		{
			BGMplay(7);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			select03.SetActive(true);

			cicon.SetActive(false);
			speaktext.text = "\n[ffff00]カセットを見つけた場所は？[ffffff]";
		}
	}


	/// <summary>
	/// Fourth phase. Its first step changes no camera because camera4 is still active from
	/// speaknext3. The thirteenth step opens select04.
	/// </summary>
	public void speaknext4()
	{
		val4++;
		print(val4 + 1);
		if (val4 == 1)
		{
			BGMplay(8);
			flame04.SetActive(true);
			flame03.SetActive(false);
			select03.SetActive(false);
			cicon.SetActive(true);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「実はこの生徒会室の隅にある\n　隠し通路の奥で発見したのよ」";
		}

		if (val4 == 2)
		{
			BGMplay(0);
			camera4.SetActive(false);
			camera5.SetActive(true);

			charapic.SetActive(true);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_homare00";
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「あれを見つけたのか…」";
		}

		if (val4 == 3)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_taromaru00";
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ええっ！そんなものがあったんだ！？\n　よく見つけたねぇ…」";
		}

		if (val4 == 4)
		{
			BGMplay(0);
			charapic.SetActive(false);

			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「まぁ色々謎解きしてる時にね\n　にしてもアレは呪いで\n　できた通路じゃなかったのね」";
		}

		if (val4 == 5)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare03";
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「ああ…あれは生徒会長の\n　気まぐれで作られたものだ\n　だが…」";
		}
		if (val4 == 6)
		{
			BGMplay(0);
			picturesprite_chara_face.spriteName = "chara_homare02";
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「知ってる人間は一部の\n　生徒会の人間だけのはずだ」";
		}
		if (val4 == 7)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru03";
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「うーん…\n　生徒会以外の人でも発見できた\n　チャンスはなかったのかな？」";
		}

		if (val4 == 8)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare03";
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「普段は生徒会室に部外者は\n　入れないようになってる\n　何か用事でもなければな…」";
		}
		if (val4 == 9)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare04";
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「それに今回の呪いの間この部屋に\n　ほとんど私がいたぞ…ミコ君が教室に\n　閉じ込められた時に少し離れたが」";
		}

		if (val4 == 10)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);

			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「副会長が離れたその僅かな隙に\n　隠したとしたらあらかじめ\n　知ってた人じゃないと無理よね」";
		}
		if (val4 == 11)
		{
			BGMplay(0);
			// Returns to the camera2 view used in the opening phase. speaknext5 step 1 expects
			// this camera to be active.
			camera5.SetActive(false);
			camera2.SetActive(true);

			charapic.SetActive(true);
			charapic_face.SetActive(true);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_miwa00";
			picturesprite_chara_face.spriteName = "chara_miwa01";
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「ふふふ…誰か…以前に\n　生徒会室に入ったことがある人が\n　いるのかもしれませんね」";
		}

		if (val4 == 12)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「！そういえば…誰かが\n　そんなようなことを言ってたような？」";
		}
		if (val4 == 13)
		{
			BGMplay(7);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			select04.SetActive(true);

			cicon.SetActive(false);
			speaktext.text = "\n[ffff00]生徒会室に入っていた可能性があるのは？[ffffff]";
		}
	}


	/// <summary>
	/// Fifth phase. It turns off camera2 on its first step, and its eleventh step opens select05,
	/// the panel that leads to the accusation handlers.
	/// </summary>
	public void speaknext5()
	{
		val5++;
		print(val5 + 1);
		if (val5 == 1)
		{
			BGMplay(8);
			camera2.SetActive(false);
			camera1.SetActive(true);

			cicon.SetActive(true);
			flame05.SetActive(true);
			flame04.SetActive(false);
			select04.SetActive(false);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「そうよ…！\n　先日オカ研の人達が同好会のことで\n　生徒会室に呼ばれてるはずよ」";
		}

		if (val5 == 2)
		{
			BGMplay(0);
			charapic.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_miwa00";
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「そういえばそうでした…」";
		}

		if (val5 == 3)
		{
			BGMplay(0);
			charapic_face.SetActive(true);

			picturesprite_chara_face.spriteName = "chara_miwa03";
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「確かにあの時私たちは\n　生徒会室で待たされてましたから\n　気づいた人はいたかも…ですね」";
		}

		if (val5 == 4)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru03";
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「じ…実は僕も何度か\n　生徒会室に入ったことあるんだけど…」";
		}
		if (val5 == 5)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「なんでアンタが！？」";
		}

		if (val5 == 6)
		{
			BGMplay(0);
			charapic.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_homare00";
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「ああ…彼にはたまに指導調査の\n　手伝いをしてもらっているのだ\n　彼は生徒会長のお気に入りだからな」";
		}

		if (val5 == 7)
		{
			BGMplay(0);
			charapic.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「あっそ！\n　わざわざ申告してくれてどうも！\n　生徒会を探れた人は以上かしら」";
		}

		if (val5 == 8)
		{
			BGMplay(0);
			charapic.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_bucyo00";
			// Two CrossFade calls in one step: the second one, to the speak clip, is the one the
			// animation ends up blending toward.
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「俺も今さっき初めて入ったで！」";
		}

		if (val5 == 9)
		{
			BGMplay(0);
			charapic.SetActive(false);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「はいはい…」";
		}

		if (val5 == 10)
		{
			BGMplay(0);
			camera1.SetActive(false);
			camera0.SetActive(true);

			speaktext.text = "[ffff00]ミコ\n[ffffff]「さてここで出た情報と\n　これまでで得た皆の情報を\n　まとめれば…犯人は…」";
		}
		if (val5 == 11)
		{
			BGMplay(7);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			select05.SetActive(true);
			speaktext.text = "\n[ffff00]呪いを長引かせていた犯人を指名しろ！[ffffff]";
			cicon.SetActive(false);
		}
	}

	/// <summary>
	/// Opens the confirmation panel for one candidate without closing select05, so NO can return to
	/// the choice.
	/// </summary>
	public void select_taro()
	{
		BGMplay(0);
		sel_taro.SetActive(true);
	}

	public void select_bucyo()
	{
		BGMplay(0);
		sel_bucyo.SetActive(true);
	}

	public void select_runaru()
	{
		BGMplay(0);
		sel_runaru.SetActive(true);
	}

	public void select_miwa()
	{
		BGMplay(0);
		sel_miwa.SetActive(true);
	}

	public void select_homare()
	{
		BGMplay(0);
		sel_homare.SetActive(true);
	}


	/// <summary>
	/// Closes all five confirmation panels at once, whichever one is open, leaving select05 in
	/// place.
	/// </summary>
	public void NO()
	{
		BGMplay(0);
		sel_taro.SetActive(false);

		sel_runaru.SetActive(false);
		sel_bucyo.SetActive(false);

		sel_miwa.SetActive(false);
		sel_homare.SetActive(false);
	}

	/// <summary>
	/// An iterator, so calling it does nothing until it is enumerated, for example through
	/// StartCoroutine. Steps 1 to 6 run with no yield and finish at once. Step 7 fades out, waits
	/// 0.8 s, shows gameend with track 6, waits 2 s more and reloads stageselect.
	/// </summary>
	public IEnumerator speak_taro()
	{
		// val6 is shared: if another speak_* method already ran, this call continues from that
		// count rather than from step 1.
		val6++;

		print(val6 + 1);
		// Runs before the step test, so even the final step first restarts track 0 and then
		// switches to track 6.
		BGMplay(0);
		if (val6 == 1)
		{
			cicon.SetActive(true);

			flame_taro.SetActive(true);
			flame05.SetActive(false);
			select05.SetActive(false);
			// Closes only this candidate's confirmation panel, plus select05 and flame05, which
			// are the ones open when a candidate is confirmed.
			sel_taro.SetActive(false);

			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「犯人は…\n　タロウマル…あんたよ！」";
		}

		if (val6 == 2)
		{
			charapic.SetActive(true);
			charapic_face.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru04";
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ええッ！？僕ゥ！？\n　そ…そんなぁ…」";
		}

		if (val6 == 3)
		{
			charapic.SetActive(false);
			charapic_face.SetActive(false);

			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「面白半分でどうせやったんでしょ！\n　さあ観念しなさい！」";
		}

		if (val6 == 4)
		{
			charapic.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_homare00";
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「待ちたまえ！\n　私がこの生徒会室を離れたのは\n　ミコ君が教室に閉じ込められてた時だ」";
		}

		if (val6 == 5)
		{
			picturesprite_chara.spriteName = "chara_runaru00";
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「そっか…そういえば\n　あの時はミコちゃんと一緒に\n　タロウマル君も閉じ込められてたっけ」";
		}

		if (val6 == 6)
		{
			charapic.SetActive(false);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「あッ！！\n　そ…そっか…」";
		}
		if (val6 == 7)
		{
			speak.SetActive(false);
			// The tween is taken from fadein each time, so whatever was assigned to ef2 in the
			// inspector is replaced.
			ef2 = fadein.GetComponent<TweenAlpha>();
			// Passing true runs the tween forward, from its start alpha to its end alpha.
			ef2.Play(true);
			fadein.SetActive(true);
			// WaitForSeconds counts scaled game time, so a zero time scale would stall the ending
			// here.
			yield return new WaitForSeconds(0.8f);

			gameend.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(2f);
			// Calls made during the 2.8 seconds of waiting push val6 to 8 or more, which matches
			// no branch, so they have no effect.
			Application.LoadLevel("stageselect");
		}
	}


	/// <summary>
	/// Same seven-step shape and ending as speak_taro, with its own lines and frame.
	/// </summary>
	public IEnumerator speak_bucyo()
	{
		val6++;

		print(val6 + 1);
		BGMplay(0);
		if (val6 == 1)
		{
			cicon.SetActive(true);

			flame_bucyo.SetActive(true);
			flame05.SetActive(false);
			select05.SetActive(false);
			sel_bucyo.SetActive(false);

			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「犯人は…\n　部長！部長でしょ！」";
		}

		if (val6 == 2)
		{
			charapic.SetActive(true);
			charapic_face.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_bucyo00";
			picturesprite_chara_face.spriteName = "chara_bucyo02";
			speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「な…なんやってーーー！\n　…てそうやないわ\n　俺ちゃうよ」";
		}

		if (val6 == 3)
		{
			charapic.SetActive(false);
			charapic_face.SetActive(false);

			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「部長！\n　今さっき生徒会室に初めて\n　入ったって言いましたね？その時に…」";
		}

		if (val6 == 4)
		{
			charapic.SetActive(true);
			charapic_face.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_bucyo00";
			picturesprite_chara_face.spriteName = "chara_bucyo03";
			speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「だからさっき初めてや言うたやん\n　あの最後の鍵は最初の方に\n　とられたってミコちゃん言うたやん」";
		}

		if (val6 == 5)
		{
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare03";
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「うむ…彼の言うとおり\n　彼が部屋に入って私と話したのは\n　今さっき…最後の方なのだ」";
		}
		if (val6 == 6)
		{
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「あ…ぐ…」";
		}
		if (val6 == 7)
		{
			speak.SetActive(false);
			ef2 = fadein.GetComponent<TweenAlpha>();
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.8f);

			gameend.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(2f);
			Application.LoadLevel("stageselect");
		}
	}


	/// <summary>
	/// Same seven-step shape and ending as speak_taro, with its own lines and frame.
	/// </summary>
	public IEnumerator speak_miwa()
	{
		val6++;

		print(val6 + 1);
		BGMplay(0);
		if (val6 == 1)
		{
			cicon.SetActive(true);

			flame_miwa.SetActive(true);
			flame05.SetActive(false);
			select05.SetActive(false);
			sel_miwa.SetActive(false);

			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「犯人は…\n　ミワさん…あなたです！」";
		}

		if (val6 == 2)
		{
			charapic.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_miwa00";
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「…ほほう…してその心は？」";
		}

		if (val6 == 3)
		{
			charapic.SetActive(false);

			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「オカ研は生徒会室に\n　先日呼ばれたらしいですね！\n　そこであの隠し通路を見つけて…」";
		}

		if (val6 == 4)
		{
			charapic.SetActive(true);
			charapic_face.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_bucyo00";
			picturesprite_chara_face.spriteName = "chara_bucyo03";
			speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「待った！\n　ミワさんはあれや…閉所恐怖症な上に\n　暗所恐怖症なんやで？」";
		}

		if (val6 == 5)
		{
			picturesprite_chara.spriteName = "chara_miwa00";
			picturesprite_chara_face.spriteName = "chara_miwa03";
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「お恥ずかしながら…\n　とてもじゃないですが\n　あの隠し通路には…入れないです」";
		}

		if (val6 == 6)
		{
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「あ…そうだっけ…\n　一番呪いとか怪しいのに…」";
		}
		if (val6 == 7)
		{
			speak.SetActive(false);
			ef2 = fadein.GetComponent<TweenAlpha>();
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.8f);

			gameend.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(2f);
			Application.LoadLevel("stageselect");
		}
	}


	/// <summary>
	/// Same seven-step shape as speak_taro. Its last step also hides charapic, because step 6 left
	/// it showing.
	/// </summary>
	public IEnumerator speak_homare()
	{
		val6++;

		print(val6 + 1);
		BGMplay(0);
		if (val6 == 1)
		{
			cicon.SetActive(true);

			flame_homare.SetActive(true);
			flame05.SetActive(false);
			select05.SetActive(false);
			sel_homare.SetActive(false);

			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「犯人は…\n　ホマレ副会長…かなー」";
		}

		if (val6 == 2)
		{
			charapic.SetActive(true);
			charapic_face.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare03";
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「かなーって…ミコ君…今さっき\n　君が私には不可能だということを\n　証明してくれたではないか…」";
		}

		if (val6 == 3)
		{
			charapic.SetActive(false);
			charapic_face.SetActive(false);

			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「で…ですよねー」";
		}

		if (val6 == 4)
		{
			charapic.SetActive(true);
			charapic_face.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru03";
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「ミ…ミコちゃん…？」";
		}

		if (val6 == 5)
		{
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「怪しくない人こそが一番怪しいのよ…」";
		}

		if (val6 == 6)
		{
			charapic.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_runaru00";
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「推理モノの読みすぎだよミコちゃん…」";
		}
		if (val6 == 7)
		{
			charapic.SetActive(false);
			speak.SetActive(false);
			ef2 = fadein.GetComponent<TweenAlpha>();
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.8f);

			gameend.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(2f);
			Application.LoadLevel("stageselect");
		}
	}


	/// <summary>
	/// The only accusation path that ends on stageclear, and it runs 24 steps. Audio is chosen
	/// inside each branch instead of before the test, so step 1 can play track 8 where the other
	/// accusations play track 0.
	/// </summary>
	public IEnumerator speak_runaru()
	{
		val6++;

		print(val6 + 1);

		if (val6 == 1)
		{
			BGMplay(8);
			cicon.SetActive(true);

			flame_runaru.SetActive(true);
			flame05.SetActive(false);
			select05.SetActive(false);
			sel_runaru.SetActive(false);

			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「犯人は…\n　ルナール先輩でしょ？」";
		}

		if (val6 == 2)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru04";
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「…え？私？\n　ミコちゃんどういうことか\n　説明してもらえるかな？」";
		}

		if (val6 == 3)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);

			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「えっ…あっ…はい！」";
		}

		if (val6 == 4)
		{
			BGMplay(0);
			// A temporary move to the camera1 view for the explanation. Step 11 switches back to
			// camera0.
			camera0.SetActive(false);
			camera1.SetActive(true);

			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「消去法になっちゃうんですけど\n　あらかじめ生徒会室の秘密を知る\n　機会があったのは…」";
		}

		if (val6 == 5)
		{
			BGMplay(0);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「生徒会関係者のホマレ副会長と\n　タロウマルそして用事で呼ばれた\n　オカ研のミワさんとルナールさん」";
		}
		if (val6 == 6)
		{
			BGMplay(0);

			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「副会長は最初に私が証言したけど\n　廊下に入るまでに部室のカセットに\n　接触する機会が無かったわ」";
		}
		if (val6 == 7)
		{
			BGMplay(0);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「タロウマルの馬鹿だけどカセットが\n　隠された生徒会室から副会長が離れた時\n　私と一緒に教室に閉じ込められてたわ」";
		}

		if (val6 == 8)
		{
			BGMplay(0);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「そうなるとオカ研の二人だけど…\n　ミワさんは閉所恐怖症な上に\n　暗所恐怖症なのよね…」";
		}

		if (val6 == 9)
		{
			BGMplay(0);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「たぶんあの隠し通路に入るのは\n　無理なんじゃないかしら…\n　昔からそうだったみたいだし」";
		}

		if (val6 == 10)
		{
			BGMplay(0);

			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「となると先輩が一番可能性高いのよね\n　無理だっていう要素もないし\n　異変当初に割と部室にいたし…」";
		}

		if (val6 == 11)
		{
			BGMplay(0);
			camera1.SetActive(false);
			camera0.SetActive(true);

			charapic.SetActive(true);
			charapic_face.SetActive(true);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru03";
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ルナールさん…？」";
		}
		if (val6 == 12)
		{
			BGMplay(0);

			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru04";
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「……」";
		}
		if (val6 == 13)
		{
			BGMplay(0);

			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru03";
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「そうだよ\n　すごいね…ミコちゃん」";
		}
		if (val6 == 14)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「先輩！またなんでこんなことを！？」";
		}
		if (val6 == 15)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru03";
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「…ごめんね\n　こういう非現実にちょっと憧れてたの」";
		}
		if (val6 == 16)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「愉快犯ってこと？\n　勘弁してよ冗談じゃないわ！\n　私は鏡の世界で死にかけたのよ？」";
		}
		if (val6 == 17)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);

			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru03";
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「…本当にごめん\n　まさかこんなことになるとは\n　思ってなかったんだ…」";
		}
		if (val6 == 18)
		{
			BGMplay(0);
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「本当は自分から告白しようとも\n　思ったんだけどミコちゃんが犯人を\n　当てるのが条件だったから…」";
		}

		if (val6 == 19)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_miwa00";
			picturesprite_chara_face.spriteName = "chara_miwa01";
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「まぁまぁ…\n　ともあれ無事犯人を当てたわけですし…\n　なんだかんだで私も楽しかったですよ」";
		}
		if (val6 == 20)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare03";
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「あー…そうだな\n　ルナール君には後で厳重注意するとして\n　まずは一段落…としよう」";
		}
		if (val6 == 21)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「…」";
		}
		if (val6 == 22)
		{
			BGMplay(0);
			miko.animation.CrossFade("chara_miko@yareyare", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「ふぅ…それもそうね\n　さてこれからどうなるのかしら？」";
		}

		if (val6 == 23)
		{
			BGMplay(0);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]謎の電子音声\n「見事最後の謎がクリアされました\n　これより元の世界へ転送を開始します\n　オツカレサマデシタ」";
		}
		if (val6 == 24)
		{
			BGMplay(0);
			speak.SetActive(false);
			ef2 = fadein.GetComponent<TweenAlpha>();
			ef2.Play(true);
			fadein.SetActive(true);
			// Same fade and timing as the failure endings, but it shows stageclear and plays track
			// 1 before reloading stageselect.
			yield return new WaitForSeconds(0.8f);

			stageclear.SetActive(true);
			BGMplay(1);
			yield return new WaitForSeconds(2f);

			Application.LoadLevel("stageselect");
		}
	}


	/// <summary>
	/// A coroutine with five steps. It must be started as one for its body to run, and only step 5
	/// yields.
	/// </summary>
	public IEnumerator gameover()
	{
		val_gameover++;
		print(val_gameover + 1);
		BGMplay(0);


		if (val_gameover == 1)
		{
			cicon.SetActive(true);
			// Switches every frame and choice panel of the first four phases off without checking
			// which one is open, so the path can start from any of them.
			flame_gameover.SetActive(true);
			flame01.SetActive(false);
			flame02.SetActive(false);
			flame03.SetActive(false);
			flame04.SetActive(false);
			select01.SetActive(false);
			select02.SetActive(false);
			select03.SetActive(false);
			select04.SetActive(false);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru03";
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「…あれ？\n　そうだっけ？なんか違うような気が…」";
		}

		if (val_gameover == 2)
		{
			// Forces the camera1 view by turning off every other camera this class uses, since the
			// active one depends on the phase this path was reached from.
			camera0.SetActive(false);
			camera1.SetActive(true);
			camera2.SetActive(false);
			camera3.SetActive(false);
			camera4.SetActive(false);
			camera5.SetActive(false);

			charapic.SetActive(false);
			charapic_face.SetActive(false);
			// An animation clip name looked up on the miko object, like the other CrossFade calls.
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「え…え！？\n　えっとそれは…あーっと…」";
		}
		if (val_gameover == 3)
		{
			charapic.SetActive(true);
			charapic_face.SetActive(true);

			picturesprite_chara.spriteName = "chara_miwa00";
			picturesprite_chara_face.spriteName = "chara_miwa03";
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「ミコさぁん…\n　そんな適当では答えには\n　辿り着けないと思いますよ？」";
		}

		if (val_gameover == 4)
		{
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@down01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「くやしー！\n　考えがまとまらないわ！\n　んもー…」";
		}

		if (val_gameover == 5)
		{
			speak.SetActive(false);
			ef2 = fadein.GetComponent<TweenAlpha>();
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.8f);

			gameend.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(2f);
			Application.LoadLevel("stageselect");
		}
	}


	/// <summary>
	/// Opens a share page in the browser, with a fixed message appended to the base query string as
	/// the text parameter.
	/// </summary>
	public void TWT()
	{
		string http = "http://twitter.com/share?url=http://game-maker.example/regebu_app.htm&text=";
		// Percent-encodes the message so its non-ASCII characters and spaces are valid in the
		// query string.
		string mes = WWW.EscapeURL("現在１０面攻略中！ コスプレ系脱出ゲーム「れげぶ！」");
		string url = http + mes;
		Application.OpenURL(url);
	}

	/// <summary>
	/// Sets the clip and calls Play, which starts that clip from the beginning even when the same
	/// clip was already playing. The index must be within BGM's length.
	/// </summary>
	public void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	/// <summary>
	/// Sets all seven step counters back to 0 so each sequence starts at step 1 on its next call.
	/// It does not restore frames, panels, cameras or sprites.
	/// </summary>
	public void Main()
	{
		val = 0;
		val2 = 0;
		val3 = 0;
		val4 = 0;
		val5 = 0;
		val6 = 0;
		val_gameover = 0;
	}
}
