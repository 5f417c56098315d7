/*
 * Drives a tap-advanced dialogue scene as a chain of sequences, each with its own step counter,
 * and rewrites the shared speech label, portraits, cameras and character animations on each step.
 * speaknext runs the opening and ends by showing select05. There the select_* methods show a
 * confirmation panel, NO hides every panel, and the speak_* methods play out the chosen
 * accusation. Most accusation branches fade to gameend and load the stageselect scene.
 * speak_homare instead ends by showing select01, which speaknext2 hides on its first step;
 * speaknext2 and speaknext3 likewise open select02 and select03 for the next sequence, and
 * speaknext4 sets StageSaveFlag.stageED03 before leaving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A single MonoBehaviour whose public fields are wired in the inspector; every method reads or
/// writes these scene references directly, so any renamed or unassigned field breaks the steps that
/// touch it with a null reference at run time.
/// </summary>
[Serializable]
public class Click_Stage12sio : MonoBehaviour
{
	/// <summary>
	/// Gives the two clip arrays default lengths of 6 and 3 at construction; serialized arrays
	/// assigned in the inspector take their place when the component is loaded, and those assigned
	/// lengths are what the index-based play methods actually see.
	/// </summary>
	public Click_Stage12sio()
	{
		BGM = new AudioClip[6];
		BGM2 = new AudioClip[3];
	}

	/// <summary>
	/// Applies the stored sound setting to the second audio source, then plays clip 0 and opens the
	/// speech panel with the stage's goal text. This is step 0 of speaknext, so the first tap that
	/// calls speaknext moves on to step 1.
	/// </summary>
	public virtual void Start()
	{
		// A value of 0 turns the audio source in BGMBOX on and starts it. Only 0 and 1 are
		// handled, so any other value leaves audioSource2 and BGMBOX as the scene has them.
		if (StageSaveFlag.soundONOFF == 0)
		{
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
		}

		// A value of 1 mutes and stops audioSource2 before disabling BGMBOX. This setting only
		// touches audioSource2; clips played through audioSource by BGMplay are not muted here.
		if (StageSaveFlag.soundONOFF == 1)
		{
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
		}

		// Plays clip 0 through audioSource. Every ordinary dialogue step below repeats this call,
		// so each tap is paired with the same clip.
		BGMplay(0);
		speak.SetActive(true);
		// The bracketed hex codes are NGUI colour tags in the UILabel text: the first one colours
		// the heading, and in the dialogue lines a second tag switches the body text to another
		// colour after the speaker's name line.
		speaktext.text = "\n[FFFF00]ステージ12neo　クリア条件\n「この中にいる偽者を追い詰めろ！」";
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Opening dialogue, advanced one step per call. With val starting at 0, the first accepted
	/// call makes it 1 and runs step 1, and the thirteenth runs step 13, which hands over to
	/// select05. A fourteenth call makes val 14, matches no branch and leaves the scene unchanged.
	/// </summary>
	public virtual void speaknext()
	{

		// Multi-touch taps are ignored before the counter moves, so a two-finger press neither
		// advances nor skips a step.
		if (Input.touchCount > 1)
			return;


		// The counter is raised before the checks, so each branch tests the new value; the print
		// call only logs the number to the console.
		val++;
		print(val + 1);

		// Camera switches always pair enabling the new camera object with disabling the current
		// one, so exactly one of camera1 to camera8 is meant to be active; a later step disables
		// whichever camera the previous switch enabled.
		if (val == 1)
		{
			BGMplay(0);
			camera1.SetActive(false);
			camera8.SetActive(true);
			// Animation.CrossFade blends the legacy Animation component on the character into the
			// named clip over 0.3 seconds; the clip names must exist on that object's Animation
			// component.
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「全員集まってくれたのね\n　本物のシオも助けることができたし\n　この探偵服で犯人を追及してみるわ！」";
		}

		if (val == 2)
		{
			BGMplay(0);
			// charapic shows the full portrait sprite and charapic_face a face overlay; their
			// sprites are set by spriteName on picturesprite_chara and picturesprite_chara_face,
			// and later steps that only change spriteName rely on these objects still being
			// active.
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru03";
			taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「さっきまでいたのは偽者のシオさんで\n　今いるのが本物のシオさん…てこと？\n　でもそれって…」";

		}

		if (val == 3)
		{
			BGMplay(0);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare02";
			taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
			homare.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「そうだ！\n　まぎれていた偽者はその彼女だった\n　…それですべては解決だろう！」";
		}

		if (val == 4)
		{
			BGMplay(0);
			// Hiding both portrait objects leaves just the speech label, which is how steps where
			// the narrator character speaks are presented.
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			homare.animation.CrossFade("chara_taromaru@sit", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「ちょっと待ちなさいよ！\n　まだこの中に偽物がいるらしいのよ\n　ここから帰れないのがその証拠よ！」";
		}

		if (val == 5)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru03";
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			runaru.animation.CrossFade("chara_runaru@sit2", 0.3f);
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「確かに…それはそうだね\n　でもミコちゃんこれ以上どうしたら\n　いいのか分からなくないかな…」";
		}

		if (val == 6)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「シオを助けた時に入った\n　洞窟の中でこの探偵服と一緒に\n　３つのヒントをもらったのよ…」";
		}

		if (val == 7)
		{
			BGMplay(0);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「まず一つ目によるとその偽者は\n　コスプレができないらしいわ…\n　つまり今回コスプレ変化した人は除外」";
		}

		if (val == 8)
		{
			BGMplay(0);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「そしてヒントの二つ目は偽者は\n　単独犯みたい…口裏合わせとか\n　見られての入れ替わりは無理そうね」";
		}

		if (val == 9)
		{
			BGMplay(0);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「最後だけど…記憶の真似はできない\n　つまり偽者が入れ替わってから\n　過去の話をしない…できない人よ」";
		}

		// charapic2 is a second portrait slot with its own sprite (picturesprite_chara2); steps
		// that use it switch charapic off, and the next step switches charapic2 off again so the
		// two slots do not overlap.
		if (val == 10)
		{
			BGMplay(0);
			charapic2.SetActive(true);
			picturesprite_chara2.spriteName = "chara_kaicyo00";
			kaicyo.animation.CrossFade("chara_runaru@sit2", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「ふむ…ではミコさん\n　貴女にはその偽者が誰なのか\n　目星はついているのでしょうか？」";
		}

		if (val == 11)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic2.SetActive(false);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_miwa00";
			picturesprite_chara_face.spriteName = "chara_miwa01";
			kaicyo.animation.CrossFade("chara_runaru@sit", 0.3f);
			miwa.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]ミワ\n[ffffff]「そうですね\n　一番動き回れてたし色々見てそうです\n　答えを期待しますよ…ふひ」";
		}

		if (val == 12)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「そうね…これらの手がかりから\n　私たちの中にいる偽者だと思われる\n　人物…それは…」";
		}

		// Final step: plays clip 7, hides the give-up, share and cicon controls, swaps flame01 for
		// flame_last and shows select05, the panel from which the select_* methods are reached.
		// The icons stay hidden until a speak_* method restores cicon on its first step.
		if (val == 13)
		{
			BGMplay(7);
			giveup_icon.SetActive(false);
			twitter_icon.SetActive(false);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			flame_last.SetActive(true);
			flame01.SetActive(false);
			select05.SetActive(true);
			cicon.SetActive(false);
		}

	}
	/// <summary>
	/// Second investigation sequence, counted by val2. Its first step hides select01 and
	/// flame_homare, both left shown by the end of speak_homare, and its twelfth step opens
	/// select02 for speaknext3.
	/// </summary>
	public virtual void speaknext2()
	{

		// Same multi-touch guard as speaknext: the step counter stays put when more than one
		// finger is down.
		if (Input.touchCount > 1)
			return;

		val2++;
		print(val2 + 1);

		// Step 1 plays clip 8, restores the give-up, share and cicon controls hidden at the end of
		// speak_homare, moves from camera5 to camera6 and shows flame02 in place of flame_homare.
		if (val2 == 1)
		{
			BGMplay(8);
			camera5.SetActive(false);
			camera6.SetActive(true);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru02";
			giveup_icon.SetActive(true);
			twitter_icon.SetActive(true);
			flame02.SetActive(true);
			flame_homare.SetActive(false);
			select01.SetActive(false);
			cicon.SetActive(true);
			taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「猫アレルギー…そうだ…\n　ホマレ副会長は猫アレルギーだって\n　生徒会長さんが…」";

		}

		if (val2 == 2)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_kaicyo00";
			picturesprite_chara_face.spriteName = "chara_kaicyo04";
			taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
			kaicyo.animation.CrossFade("chara_runaru@sit2", 0.3f);
			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「ああ…お伝えしましたっけ\n　そうです…彼は猫アレルギーですから\n　心配してたんです…野良猫が多いので」";
		}

		if (val2 == 3)
		{
			BGMplay(0);
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			kaicyo.animation.CrossFade("chara_runaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「どういうこと…？\n　だとしてそれが何か……」";
		}

		if (val2 == 4)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru03";
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「うん…その話を聞いたのは\n　二手に分かれた時だったんだ…その時\n　僕はホマレ副会長とも話したんだけど」";
		}

		if (val2 == 5)
		{
			BGMplay(0);
			// Only the face sprite changes here; charapic and charapic_face are still active from
			// step 4, so the same portrait stays up with a new expression.
			picturesprite_chara_face.spriteName = "chara_taromaru02";
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「この時に僕は見てたんだ…\n　すぐそばに猫がいるのに\n　顔色一つ変えないホマレ副会長を！」";

		}

		// Camera6 gives way to camera7 here and camera7 to camera8 at step 8, keeping the
		// one-active-camera pattern inside this sequence.
		if (val2 == 6)
		{
			BGMplay(0);
			camera6.SetActive(false);
			camera7.SetActive(true);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare04";
			taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
			homare.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「な…ッ！ぐぐぐ…いやしかし\n　それを見てたのは君だけだろう？\n　でまかせを言っている可能性がある！」";
		}

		if (val2 == 7)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru03";
			taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			homare.animation.CrossFade("chara_taromaru@sit", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「うう…」";

		}

		if (val2 == 8)
		{
			BGMplay(0);
			camera7.SetActive(false);
			camera8.SetActive(true);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「大丈夫よタロマル…\n　少しずつだけど確実に追い詰めてるわ\n　それに私も思い出したことがあるわ！」";

		}

		if (val2 == 9)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru04";
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			runaru.animation.CrossFade("chara_runaru@sit2", 0.3f);
			speaktext.text = "[ffff00]ルナール\n[ffffff]「え？ミコちゃんも何か\n　気になったことがあるの？」";

		}

		if (val2 == 10)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「タロマル達と合流した後なんだけど\n　ある衣装で話しかけたら\n　既に見てるような感想を言ったのよ」";

		}

		if (val2 == 11)
		{
			BGMplay(0);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「ホマレ副会長と別チーム行動中に\n　手に入れた衣装だから初めて\n　見たような反応をするはずなのに」";

		}

		// Last step: plays clip 7, hides the three icons again and shows select02 with the
		// question text. Calls after this one move val2 past 12 and change nothing.
		if (val2 == 12)
		{
			BGMplay(7);
			giveup_icon.SetActive(false);
			twitter_icon.SetActive(false);
			select02.SetActive(true);
			cicon.SetActive(false);
			speaktext.text = "\n[ffff00]　ホマレ副会長が事前に知ってた\n　可能性がある初見の衣装は？[ffffff]";

		}
	}
	/// <summary>
	/// Third investigation sequence on val3, 17 steps long. Step 1 hides select02 and flame02 and
	/// shows flame03; step 17 shows select03, which speaknext4 hides on its first step.
	/// </summary>
	public virtual void speaknext3()
	{

		if (Input.touchCount > 1)
			return;

		val3++;
		print(val3 + 1);

		// Plays clip 8 and restores the icons hidden at the end of speaknext2, then returns from
		// camera8 to camera1.
		if (val3 == 1)
		{
			BGMplay(8);
			giveup_icon.SetActive(true);
			twitter_icon.SetActive(true);
			camera8.SetActive(false);
			camera1.SetActive(true);
			flame03.SetActive(true);
			flame02.SetActive(false);
			select02.SetActive(false);
			cicon.SetActive(true);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「二手に分かれてる時に手に入れた\n　ミリタリー服…それのオマケの\n　音の出るモデルガンのことよ…」";

		}

		if (val3 == 2)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_miwa00";
			picturesprite_chara_face.spriteName = "chara_miwa04";
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			miwa.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「ああ…あれですか…\n　私はあの銃本物かと思いましたよ\n　怖かったですよ…」";

		}

		if (val3 == 3)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「そう…合流したばかりのタロマル組は\n　少なからず初見らしい反応をするはず\n　なんだそれ…的な」";

		}

		if (val3 == 4)
		{
			BGMplay(0);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「でもホマレ副会長はこれが\n　大音を出すのを聞いたことがあって\n　びっくりしたらしいのよ…」";
		}

		if (val3 == 5)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru03";
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「確か分かれてる時は森の道が\n　変なことになってて僕たちは\n　普通には行き来できなかったはず…」";
		}

		// Uses the second portrait slot with the face overlay for this speaker, so charapic is
		// switched off first to avoid two portraits at once.
		if (val3 == 6)
		{

			BGMplay(0);
			camera1.SetActive(false);
			camera4.SetActive(true);
			charapic.SetActive(false);
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_neo00";
			picturesprite_chara_face.spriteName = "chara_neo03";
			neo.animation.CrossFade("chara_miko@sit2", 0.3f);
			taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
			speaktext.text = "[ffff00]シオ\n[ffffff]「普通の人間じゃなかった\n　…ってことじゃねぇのか？」";
		}

		if (val3 == 7)
		{
			BGMplay(0);
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			neo.animation.CrossFade("chara_miko@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「あの銃声を聞いてるとすれば\n　たぶんあの森の道で感じた\n　妙な視線というか気配…」";
		}

		if (val3 == 8)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare04";
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			homare.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「ば…ばかばかしい…！\n　それもまたもや証言者が一人だけ\n　ミコ君だけではないか！」";
		}

		// The camera path in this sequence runs camera8, camera1, camera4, camera2, camera7; each
		// switch disables the camera the previous switch turned on.
		if (val3 == 9)
		{
			BGMplay(0);
			camera4.SetActive(false);
			camera2.SetActive(true);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_miwa00";
			picturesprite_chara_face.spriteName = "chara_miwa01";
			homare.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miwa.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「その会話…駅のホームでの\n　ことですよね…実は駅舎にいた私も\n　聞いてるんですよね…うふふ」";

		}

		if (val3 == 10)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_bucyo00";
			picturesprite_chara_face.spriteName = "chara_bucyo03";
			bucyo.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
			speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「ん…あー…そういうや\n　そんなこと言ってたような気もする\n　ような…よう覚えとるな自分」";

		}

		if (val3 == 11)
		{
			BGMplay(0);
			camera2.SetActive(false);
			camera7.SetActive(true);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare04";
			bucyo.animation.CrossFade("chara_taromaru@sit", 0.3f);
			homare.animation.CrossFade("chara_homare@action01", 0.3f);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「ふざけるなァ！\n　そんな…そんな言い分が通るとッ！」";

		}

		if (val3 == 12)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「…\n　……？\n　……あッ！！」";

		}

		if (val3 == 13)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_neo00";
			picturesprite_chara_face.spriteName = "chara_neo04";
			neo.animation.CrossFade("chara_miko@sit2", 0.3f);
			speaktext.text = "[ffff00]シオ\n[ffffff]「急にどうしたんだ！？\n　ミコ…？」";
		}

		if (val3 == 14)
		{
			BGMplay(0);
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「今…副会長を見てて\n　ずっと感じてた違和感に\n　気がついちゃったのよ…」";
		}

		if (val3 == 15)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru02";
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「え…！？\n　ミコちゃん…それって…！？」";

		}

		if (val3 == 16)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);

			speaktext.text = "[ffff00]ミコ\n[ffffff]「今思えば最初と今とで副会長の\n　様子が変わった気がしたのは\n　これだったのね…ケリをつけるわ」";
		}

		// Closes the sequence like the others: clip 7, icons hidden, select03 shown with its
		// question text.
		if (val3 == 17)
		{
			BGMplay(7);
			giveup_icon.SetActive(false);
			twitter_icon.SetActive(false);
			select03.SetActive(true);
			cicon.SetActive(false);
			speaktext.text = "\n[ffff00]　ホマレ副会長が最初に会った時と\n　変わっているところは？[ffffff]";

		}

	}

	/// <summary>
	/// Final sequence on val4. Being an iterator method, its body only runs when Unity enumerates
	/// it, for example via StartCoroutine; calling it as a plain method returns an enumerator and
	/// executes nothing, not even the counter increment.
	/// </summary>
	public virtual IEnumerator speaknext4()
	{

		// In a coroutine the multi-touch guard ends the enumerator at once with yield break,
		// before the counter moves.
		if (Input.touchCount > 1)
			yield break;


		// The counter is raised before any wait, so if this method is started again while step 9
		// or 11 is still waiting, the new run handles the next step while the earlier one finishes
		// its remaining lines.
		val4++;
		print(val4 + 1);

		// Plays clip 8, restores the icons, switches camera7 to camera8 and replaces flame03 and
		// select03 with flame04.
		if (val4 == 1)
		{
			BGMplay(8);
			giveup_icon.SetActive(true);
			twitter_icon.SetActive(true);
			camera7.SetActive(false);
			camera8.SetActive(true);
			flame04.SetActive(true);
			flame03.SetActive(false);
			select03.SetActive(false);
			cicon.SetActive(true);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「…思えばいつからかずっと\n　ホマレ副会長の動作が\n　左右逆になってるのよ…」";

		}

		if (val4 == 2)
		{
			BGMplay(0);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「それだけじゃないわ！\n　細かいけれどそれこそ鏡みたいに\n　まるっと左右逆転してるのよ…」";

		}

		// This step switches camera7 back on and camera8 off, the reverse of step 1, so the next
		// speaker is framed again.
		if (val4 == 3)
		{
			BGMplay(0);
			camera7.SetActive(true);
			camera8.SetActive(false);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare04";
			runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
			homare.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「う…ば…ばか…な…」";

		}

		if (val4 == 4)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic2.SetActive(true);
			charapic_face.SetActive(false);
			picturesprite_chara2.spriteName = "chara_kaicyo00";
			kaicyo.animation.CrossFade("chara_runaru@sit2", 0.3f);
			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「！…確かに利き手が逆に…\n　普段の身振り手振りの癖は\n　そう変わるものではないですね」";
		}

		if (val4 == 5)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic2.SetActive(false);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru04";
			kaicyo.animation.CrossFade("chara_runaru@sit", 0.3f);
			runaru.animation.CrossFade("chara_runaru@sit2", 0.3f);
			speaktext.text = "[ffff00]ルナール\n[ffffff]「本当だ…！シンメトリーな外見だし\n　会話時の手付きはそのままだから\n　気づきにくかったけど…」";
		}

		if (val4 == 6)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「どういう仕組みで化けたかは\n　わからないけどたぶん鏡みたいに\n　反転しちゃうんじゃないかしら？」";
		}

		if (val4 == 7)
		{
			BGMplay(0);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「だからたとえば\n　上着を脱いでもらってシャツ姿に\n　なってもらうとか…」";
		}

		if (val4 == 8)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]謎の電子音声\n「十分です…見事偽者を追い詰めました\n　これより偽者を排除し解放します\n　オツカレサマデシタ」";
		}

		// Step 9 hides the speech panel, fades, swaps homare for jinrou while the fade covers the
		// scene, then fades back and reopens the panel with the new portrait. Each wait is 0.2
		// seconds, so the swap happens about 0.2 seconds in and the panel returns about 0.4
		// seconds after the step starts.
		if (val4 == 9)
		{
			BGMplay(0);
			speak.SetActive(false);
			// Looks up the TweenAlpha on the fadein object and keeps it in ef3; the cast fails
			// with an exception if fadein has no TweenAlpha component.
			ef3 = (TweenAlpha)(fadein.GetComponent(typeof(TweenAlpha)));
			// Play(true) runs the tween forward; fadein2 is enabled alongside it while the
			// characters are swapped.
			ef3.Play(true);
			fadein2.SetActive(true);
			yield return new WaitForSeconds(0.2f);
			homare.SetActive(false);
			jinrou.SetActive(true);
			// Play(false) runs the same tween in reverse to undo the fade before fadein2 is
			// disabled again.
			ef3.Play(false);
			yield return new WaitForSeconds(0.2f);
			speak.SetActive(true);
			fadein2.SetActive(false);
			charapic2.SetActive(true);
			charapic_face.SetActive(false);
			picturesprite_chara2.spriteName = "chara_jinrou";
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]ホマレ副会長？\n[ffffff]「ちきしょう……\n　謎の声め！お前のルールさえなければ\n　オレは…オレは…っ！」";
		}

		if (val4 == 10)
		{
			BGMplay(0);
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]謎の電子音声\n「これよりあなたがた人間を\n　元の世界へと返します\n　マタ…オアイシマショウ」";
		}

		// Clearing step: plays clip 11, hides the panel and portraits and starts the fadein tween.
		// After 0.8 seconds it shows stageclear, records the clear flag, waits 2 more seconds and
		// loads the stageselect scene.
		if (val4 == 11)
		{
			BGMplay(11);
			speak.SetActive(false);
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			ef2 = (TweenAlpha)(fadein.GetComponent(typeof(TweenAlpha)));
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.8f);
			stageclear.SetActive(true);
			// StageSaveFlag.stageED03 is a static field, so the value survives the scene load on
			// the next lines; this is the only place in this class where it is written.
			StageSaveFlag.stageED03 = 1;
			yield return new WaitForSeconds(2);
			// Application.LoadLevel loads the scene by name, which must be in the build settings;
			// the coroutine ends with this object when the scene is replaced.
			Application.LoadLevel("stageselect");
		}

	}

	/// <summary>
	/// Each select_* method plays clip 0 and shows one confirmation panel (sel_*). None of them
	/// hides the others, so NO is what clears every panel at once.
	/// </summary>
	public virtual void select_taro()
	{
		BGMplay(0);
		sel_taro.SetActive(true);
	}

	public virtual void select_bucyo()
	{
		BGMplay(0);
		sel_bucyo.SetActive(true);
	}

	public virtual void select_runaru()
	{
		BGMplay(0);
		sel_runaru.SetActive(true);
	}

	public virtual void select_miwa()
	{
		BGMplay(0);
		sel_miwa.SetActive(true);
	}

	public virtual void select_homare()
	{
		BGMplay(0);
		sel_homare.SetActive(true);
	}

	public virtual void select_kaicyo()
	{
		BGMplay(0);
		sel_kaicyo.SetActive(true);
	}

	public virtual void select_neo()
	{
		BGMplay(0);
		sel_neo.SetActive(true);
	}

	/// <summary>
	/// Plays clip 10 and hides all seven confirmation panels, whichever is open, so it is safe to
	/// call when none of them is showing.
	/// </summary>
	public virtual void NO()
	{
		BGMplay(10);
		sel_taro.SetActive(false);
		sel_runaru.SetActive(false);
		sel_bucyo.SetActive(false);
		sel_miwa.SetActive(false);
		sel_homare.SetActive(false);
		sel_kaicyo.SetActive(false);
		sel_neo.SetActive(false);
	}

	/// <summary>
	/// Wrong-accusation branch for this character, counted on val6. It has six steps: step 1 hides
	/// select05, sel_taro and flame_last and shows flame_taro, and step 6 fades to gameend and
	/// loads stageselect.
	/// </summary>
	public virtual IEnumerator speak_taro()
	{
		// Same guard as the other coroutines: a multi-touch call ends the enumerator before val6
		// changes.
		if (Input.touchCount > 1)
			yield break;

		// val6 is shared by every speak_* method, including speak_homare. Each branch assumes it
		// starts from 0, so a branch begun after another has already raised val6 would enter at a
		// later step.
		val6++;
		print(val6 + 1);

		// Step 1 plays clip 8, moves from camera1 to camera8 and brings cicon back, which step 13
		// of speaknext hid.
		if (val6 == 1)
		{
			BGMplay(8);
			camera8.SetActive(true);
			camera1.SetActive(false);
			flame_last.SetActive(false);
			cicon.SetActive(true);
			flame_taro.SetActive(true);
			flame05.SetActive(false);
			select05.SetActive(false);
			sel_taro.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者は…\n　タロウマル…あんたよ！」";

		}

		if (val6 == 2)
		{
			camera3.SetActive(true);
			camera8.SetActive(false);
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru04";
			taro.animation.CrossFade("chara_taromaru@sit4", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「うぇぇえぇっぇぇ！！！\n　ぼ…僕ぅ！？な…なんで？？？」";

		}

		if (val6 == 3)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru03";
			taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
			runaru.animation.CrossFade("chara_runaru@sit2", 0.3f);
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「ミコちゃん…タロウマル君は無いって\n　さっき自分で証明してたじゃない…」";

		}

		if (val6 == 4)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru02";
			taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「そうだよ！\n　こんな時にふざけて…怒るよ！？」";

		}

		if (val6 == 5)
		{
			BGMplay(0);
			camera8.SetActive(true);
			camera3.SetActive(false);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「あうっ…！\n　ちょ…ちょっと混乱しちゃって…\n　あのその…」";

		}

		// Failure ending shared by the accusation branches: the panel is hidden and the fadein
		// tween starts. After 0.8 seconds gameend is shown and clip 9 plays, then after 2 more
		// seconds the stageselect scene loads.
		if (val6 == 6)
		{
			speak.SetActive(false);
			// Fetches the TweenAlpha from fadein into ef2 each time rather than relying on an
			// inspector value; the cast throws if the component is missing.
			ef2 = (TweenAlpha)(fadein.GetComponent(typeof(TweenAlpha)));
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.8f);
			gameend.SetActive(true);
			BGMplay(9);
			yield return new WaitForSeconds(2);
			Application.LoadLevel("stageselect");
		}

	}

	/// <summary>
	/// Same shape as speak_taro for another suspect: six steps on val6, opening flame_runaru at
	/// step 1 and ending at step 6 with the gameend fade and scene load.
	/// </summary>
	public virtual IEnumerator speak_runaru()
	{
		if (Input.touchCount > 1)
			yield break;
		val6++;
		print(val6 + 1);

		if (val6 == 1)
		{
			BGMplay(8);
			camera8.SetActive(true);
			camera1.SetActive(false);
			flame_last.SetActive(false);
			cicon.SetActive(true);
			flame_runaru.SetActive(true);
			flame05.SetActive(false);
			select05.SetActive(false);
			sel_runaru.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者は…\n　ルナール先輩…あなたです！」";

		}

		if (val6 == 2)
		{
			camera3.SetActive(true);
			camera8.SetActive(false);
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru04";
			runaru.animation.CrossFade("chara_runaru@sit2", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「え…私は基本的に部長とか誰かと\n　いたから入れ替わるチャンスは無いはず\n　…というかミコちゃんが言ったのに」";

		}

		if (val6 == 3)
		{
			BGMplay(0);
			camera8.SetActive(true);
			camera3.SetActive(false);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「あっ…え…と…\n　じゃあ最初から化けてた…とか」";
		}

		if (val6 == 4)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru03";
			runaru.animation.CrossFade("chara_runaru@sit2", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]ルナール先輩\n[ffffff]「そんなに早くだと偽者が私の行動や\n　態度を真似るために観察して\n　学習する時間がないんじゃ…」";

		}

		if (val6 == 5)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			runaru.animation.CrossFade("chara_runaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@down01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「うう…ごめんなさい\n　私が間違ってたみたいです…」";

		}

		if (val6 == 6)
		{
			speak.SetActive(false);
			ef2 = (TweenAlpha)(fadein.GetComponent(typeof(TweenAlpha)));
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.8f);
			gameend.SetActive(true);
			BGMplay(9);
			yield return new WaitForSeconds(2);
			Application.LoadLevel("stageselect");
		}
	}

	/// <summary>
	/// Seven-step wrong-accusation branch on val6; it frames the suspect with camera2 instead of
	/// camera3, and step 7 runs the same fade, gameend display and stageselect load.
	/// </summary>
	public virtual IEnumerator speak_bucyo()
	{
		if (Input.touchCount > 1)
			yield break;
		val6++;
		print(val6 + 1);

		if (val6 == 1)
		{
			BGMplay(8);
			camera8.SetActive(true);
			camera1.SetActive(false);
			flame_last.SetActive(false);
			cicon.SetActive(true);
			flame_bucyo.SetActive(true);
			flame05.SetActive(false);
			select05.SetActive(false);
			sel_bucyo.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者は…\n　サギヤマ部長に化けたアンタよッ！！」";
		}

		if (val6 == 2)
		{
			camera2.SetActive(true);
			camera8.SetActive(false);
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_bucyo00";
			picturesprite_chara_face.spriteName = "chara_bucyo04";
			bucyo.animation.CrossFade("chara_taromaru@sit4", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「な…\n　なんやってーーーーー！！」";

		}

		if (val6 == 3)
		{
			BGMplay(0);
			picturesprite_chara_face.spriteName = "chara_bucyo03";
			bucyo.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「…ってアホ言わんといてや\n　俺ずっと誰かと二人以上でおったで？」";

		}

		if (val6 == 4)
		{
			BGMplay(0);
			camera8.SetActive(true);
			camera2.SetActive(false);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			bucyo.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「うっ…そ…それはウソです！\n　じゃ駄目…かな？」";

		}

		if (val6 == 5)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_bucyo00";
			picturesprite_chara_face.spriteName = "chara_bucyo02";
			bucyo.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「駄目やで？アカンで！\n　それに俺は服のことを過去の出来事\n　踏まえてしゃべってたで？」";

		}

		if (val6 == 6)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			bucyo.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「ぎにゃーーーー！\n　ごめんなさいごめんなさい\n　やりなおすから怒らないでよ…」";

		}

		if (val6 == 7)
		{
			speak.SetActive(false);
			ef2 = (TweenAlpha)(fadein.GetComponent(typeof(TweenAlpha)));
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.8f);
			gameend.SetActive(true);
			BGMplay(9);
			yield return new WaitForSeconds(2);
			Application.LoadLevel("stageselect");
		}

	}

	/// <summary>
	/// Eight-step wrong-accusation branch on val6. Steps 2 and 5 switch between camera2 and camera8
	/// around the suspect, and step 8 ends the game.
	/// </summary>
	public virtual IEnumerator speak_miwa()
	{
		if (Input.touchCount > 1)
			yield break;
		val6++;
		print(val6 + 1);

		if (val6 == 1)
		{
			BGMplay(8);
			camera8.SetActive(true);
			camera1.SetActive(false);
			flame_last.SetActive(false);
			cicon.SetActive(true);
			flame_miwa.SetActive(true);
			flame05.SetActive(false);
			select05.SetActive(false);
			sel_miwa.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者は…\n　ミワさん…あなたよッ！」";
		}

		if (val6 == 2)
		{
			camera2.SetActive(true);
			camera8.SetActive(false);
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_miwa00";
			picturesprite_chara_face.spriteName = "chara_miwa04";
			miwa.animation.CrossFade("chara_taromaru@sit4", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「ふ…ふふふ…そんな…\n　私が私ではなかったなんて…\n　これはすごい哲学的というか…」";

		}

		if (val6 == 3)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「ふん…どうですか！\n　反論できますか？」";

		}

		if (val6 == 4)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_miwa00";
			picturesprite_chara_face.spriteName = "chara_miwa01";
			miwa.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「記憶…ですよね？\n　私にはありますよ前回の校内での\n　異変も興味深かったので…」";

		}

		if (val6 == 5)
		{
			BGMplay(0);
			camera8.SetActive(true);
			camera2.SetActive(false);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「うぐっ…！\n　よ…よくごぞんじで…」";

		}

		if (val6 == 6)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_miwa00";
			picturesprite_chara_face.spriteName = "chara_miwa02";
			miwa.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]ミワさん\n[ffffff]「他には…オカ研で愛用してたので\n　白衣には思い入れがある…とか\n　ふひひ…変なこと言うと呪いますよ？」";

		}

		if (val6 == 7)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「うぐ…ご…ごめんなさい\n　だから呪わないで…」";

		}

		if (val6 == 8)
		{
			speak.SetActive(false);
			ef2 = (TweenAlpha)(fadein.GetComponent(typeof(TweenAlpha)));
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.8f);
			gameend.SetActive(true);
			BGMplay(9);
			yield return new WaitForSeconds(2);
			Application.LoadLevel("stageselect");
		}
	}

	/// <summary>
	/// Eight-step wrong-accusation branch on val6 that shows its suspect in the second portrait
	/// slot, charapic2, and uses camera4 for the close-up.
	/// </summary>
	public virtual IEnumerator speak_neo()
	{
		if (Input.touchCount > 1)
			yield break;
		val6++;
		print(val6 + 1);

		if (val6 == 1)
		{
			BGMplay(8);
			camera8.SetActive(true);
			camera1.SetActive(false);
			flame_last.SetActive(false);
			cicon.SetActive(true);
			flame_neo.SetActive(true);
			flame05.SetActive(false);
			select05.SetActive(false);
			sel_neo.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者は…偽者は…\n　シオ…あんただったのね！」";

		}

		// camera4 replaces camera8 here and the pair is reversed at step 5, leaving camera8 active
		// for the final fade.
		if (val6 == 2)
		{
			camera4.SetActive(true);
			camera8.SetActive(false);
			BGMplay(0);
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_neo00";
			picturesprite_chara_face.spriteName = "chara_neo04";
			neo.animation.CrossFade("chara_miko@sit3", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]シオ\n[ffffff]「…え？\n　あそこまでして助けてくれたのに\n　わ…私を疑うのかよ…？」";

		}

		if (val6 == 3)
		{
			BGMplay(0);
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			neo.animation.CrossFade("chara_miko@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「うっ…\n　でもこんな所にシオがいるのが\n　できすぎてるのよ！」";

		}

		if (val6 == 4)
		{
			BGMplay(0);
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_neo00";
			picturesprite_chara_face.spriteName = "chara_neo03";
			neo.animation.CrossFade("chara_miko@sit2", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]シオ\n[ffffff]「そんなこと言われても…\n　でもコスプレできないのが条件なら\n　私は一応コスプレできるぜ？」";

		}

		if (val6 == 5)
		{
			camera8.SetActive(true);
			camera4.SetActive(false);
			BGMplay(0);
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			neo.animation.CrossFade("chara_miko@sit", 0.3f);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「ああッ！？\n　そ…それは確かに…」";

		}

		if (val6 == 6)
		{
			BGMplay(0);
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_neo00";
			picturesprite_chara_face.spriteName = "chara_neo03";
			neo.animation.CrossFade("chara_miko@sit2", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]シオ\n[ffffff]「私がお前に嫌われちまうのは\n　たぶん仕方がないことだけど\n　偽者見つけないと困るのはお前だし…」";

		}

		if (val6 == 7)
		{
			BGMplay(0);
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			neo.animation.CrossFade("chara_miko@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@down01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「別に…嫌ってないわよ…\n　ご…ごめん…シオ」";

		}

		if (val6 == 8)
		{
			speak.SetActive(false);
			ef2 = (TweenAlpha)(fadein.GetComponent(typeof(TweenAlpha)));
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.8f);
			gameend.SetActive(true);
			BGMplay(9);
			yield return new WaitForSeconds(2);
			Application.LoadLevel("stageselect");
		}

	}

	/// <summary>
	/// Nine-step wrong-accusation branch on val6 using camera5 and the second portrait slot; step 9
	/// fades out to gameend and loads stageselect like the other wrong picks.
	/// </summary>
	public virtual IEnumerator speak_kaicyo()
	{
		if (Input.touchCount > 1)
			yield break;
		val6++;
		print(val6 + 1);

		if (val6 == 1)
		{
			BGMplay(8);
			camera8.SetActive(true);
			camera1.SetActive(false);
			flame_last.SetActive(false);
			cicon.SetActive(true);
			flame_kaicyo.SetActive(true);
			flame05.SetActive(false);
			select05.SetActive(false);
			sel_kaicyo.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者はカガミシマ生徒会長！\n　あなたですッ！！」";
		}

		if (val6 == 2)
		{
			camera5.SetActive(true);
			camera8.SetActive(false);
			BGMplay(0);
			charapic2.SetActive(true);
			picturesprite_chara2.spriteName = "chara_kaicyo00";
			kaicyo.animation.CrossFade("chara_runaru@sit2", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「…ほう？\n　してその心は？」";
		}

		if (val6 == 3)
		{
			BGMplay(0);
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			kaicyo.animation.CrossFade("chara_runaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「生徒会長は条件に当てはまるんです！\n　入れ替わるチャンスがあって\n　前回の異変の記憶もなくて…」";
		}

		if (val6 == 4)
		{
			BGMplay(0);
			charapic2.SetActive(true);
			picturesprite_chara2.spriteName = "chara_kaicyo00";
			kaicyo.animation.CrossFade("chara_runaru@sit2", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「私は前回の異変とやらには\n　巻き込まれていませんからねぇ」";
		}

		if (val6 == 5)
		{
			BGMplay(0);
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_kaicyo00";
			picturesprite_chara_face.spriteName = "chara_kaicyo02";
			kaicyo.animation.CrossFade("chara_runaru@sit2", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「しかし学校での生徒会の役割などの\n　お話はあなたやタロウマル君に\n　お話してると思いますが？」";
		}

		if (val6 == 6)
		{
			camera8.SetActive(true);
			camera5.SetActive(false);
			BGMplay(0);
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			kaicyo.animation.CrossFade("chara_runaru@sit", 0.3f);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「あぐッ！？\n　そ…そうでしたっけ？？」";
		}

		if (val6 == 7)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru03";
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ミコちゃん…そうだよ…\n　生徒会のお仕事のことなんて\n　こんな所では知りえないよ…」";
		}

		if (val6 == 8)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@down01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「…とんでもない敵意を感じるわ…\n　やっぱ生徒会長怖い…」";
		}

		if (val6 == 9)
		{
			speak.SetActive(false);
			ef2 = (TweenAlpha)(fadein.GetComponent(typeof(TweenAlpha)));
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.8f);
			gameend.SetActive(true);
			BGMplay(9);
			yield return new WaitForSeconds(2);
			Application.LoadLevel("stageselect");
		}
	}

	/// <summary>
	/// The correct-accusation branch, also counted on val6. Unlike the other speak_* methods it is
	/// a plain method, not a coroutine, so it runs directly when called and never waits. Its 22
	/// steps end by showing select01, which speaknext2 hides on its first step.
	/// </summary>
	public virtual void speak_homare()
	{
		// The multi-touch guard here uses return instead of yield break because the method is not
		// an iterator.
		if (Input.touchCount > 1)
			return;
		val6++;
		print(val6 + 1);

		// Step 1 matches the other branches' opening but shows flame_homare; that frame stays up
		// until step 1 of speaknext2 hides it.
		if (val6 == 1)
		{
			BGMplay(8);
			camera8.SetActive(true);
			camera1.SetActive(false);
			flame_last.SetActive(false);
			cicon.SetActive(true);
			flame_homare.SetActive(true);
			flame05.SetActive(false);
			select05.SetActive(false);
			sel_homare.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「偽者はホマレ副会長さん\n　あんたよッ！」";

		}

		if (val6 == 2)
		{
			camera5.SetActive(true);
			camera8.SetActive(false);
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare04";
			homare.animation.CrossFade("chara_taromaru@sit4", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「なっ…！？私が偽者だと…？\n　ミコ君…馬鹿を言っちゃいけない」";

		}

		if (val6 == 3)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare01";
			homare.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「だいたい私のどこが怪しいのだね？\n　生徒会副会長であるこの私の…」";

		}

		// camera1 is enabled here while camera5 goes off; camera8 returns at step 7 and camera5 at
		// step 8, keeping one camera active as the speakers alternate.
		if (val6 == 4)
		{
			BGMplay(0);
			camera1.SetActive(true);
			camera5.SetActive(false);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			homare.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「自分の役職は理解してるみたいだけど\n　それはこの廃村に来てからでも\n　十分に分かる情報なのよね」";
		}

		if (val6 == 5)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru03";
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「入れ替わるチャンスも多かったかも\n　ミワさんが気絶してる時とか…\n　出口側に立ってことも多かったし」";

		}

		if (val6 == 6)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare02";
			taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
			homare.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「ええい！バカなことを！\n　決定的な証拠にはならないではないか！\n　そんなことで…」";
		}

		if (val6 == 7)
		{
			camera8.SetActive(true);
			camera1.SetActive(false);
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			homare.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「…好きな衣装…」";
		}

		if (val6 == 8)
		{
			BGMplay(0);
			camera5.SetActive(true);
			camera8.SetActive(false);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare02";
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			homare.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「…なんだと？」";

		}

		if (val6 == 9)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			homare.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「色々あって本物の副会長が好きな\n　コスプレが前にバレちゃってるのよ\n　それを言ってみなさいよ」";
		}

		if (val6 == 10)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru01";
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「あっ！前回の異変の時の話だね\n　ここにいる半数の人が知ってるし\n　本人も自分の口から言ってたよね」";
		}

		if (val6 == 11)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare01";
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			homare.animation.CrossFade("chara_taromaru@sit4", 0.3f);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「……わ…忘れた…\n　いやすまないが本当に\n　忘れてしまったのだ」";
		}

		if (val6 == 12)
		{
			BGMplay(0);
			camera8.SetActive(true);
			camera5.SetActive(false);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「な…！？なんですって！\n　すっとぼけるのはやめなさいよ！」";
		}

		if (val6 == 13)
		{
			BGMplay(0);
			charapic.SetActive(true);
			picturesprite_chara.spriteName = "chara_homare00";
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「いやいや…そもそもだな\n　そのヒントそのものが怪しい\n　信じていいものかどうか…」";
		}

		if (val6 == 14)
		{
			BGMplay(0);
			speaktext.text = "[ffff00]ホマレ副会長\n[ffffff]「ともすればだ…\n　ミコ君の言ってることを\n　本当に信じていいのか…だ！」";

		}

		if (val6 == 15)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「この期に及んで！\n　ぐぬぬぬぬ…！」";

		}

		if (val6 == 16)
		{
			BGMplay(0);
			camera3.SetActive(true);
			camera8.SetActive(false);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru02";
			taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「ミコちゃん……だったら\n　一人で追いつめるのが難しいなら\n　皆の言葉や記憶を力にしようよ！」";

		}

		if (val6 == 17)
		{
			BGMplay(0);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「タロマル…\n　どういうこと？」";

		}

		if (val6 == 18)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru02";
			taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「たとえば普段のホマレ副会長のことを\n　知ってる人の発言を掘り下げるとか…\n　僕も見聞きしたことで協力するよ！」";

		}

		if (val6 == 19)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_bucyo00";
			picturesprite_chara_face.spriteName = "chara_bucyo02";
			taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
			bucyo.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			speaktext.text = "[ffff00]サギヤマ部長\n[ffffff]「なるほどな！本人がすっとぼけても\n　普段のホマレ副会長の様子との矛盾が\n　複数出てこりゃ…言い逃れ不可能や」";

		}
		if (val6 == 20)
		{
			BGMplay(0);
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			picturesprite_chara_face.spriteName = "chara_taromaru02";
			taro.animation.CrossFade("chara_taromaru@sit5", 0.3f);
			bucyo.animation.CrossFade("chara_taromaru@sit", 0.3f);
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「でね…ホマレ副会長とよく一緒にいる\n　カガミシマ生徒会長に話した時に\n　言ってたあることがひっかかったんだ」";

		}

		if (val6 == 21)
		{
			BGMplay(0);
			camera5.SetActive(true);
			camera3.SetActive(false);
			charapic.SetActive(false);
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName = "chara_kaicyo00";
			picturesprite_chara_face.spriteName = "chara_kaicyo03";
			taro.animation.CrossFade("chara_taromaru@sit", 0.3f);
			kaicyo.animation.CrossFade("chara_runaru@sit2", 0.3f);
			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「はて…？\n　私は何か副会長のことを\n　タロウマル君に喋ったでしょうか？」";

		}
		// Last step: plays clip 7, hides the portrait slots and the three icons, and shows
		// select01 with the question. Later calls raise val6 past 22 without any effect.
		if (val6 == 22)
		{
			BGMplay(7);
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			select01.SetActive(true);
			cicon.SetActive(false);
			giveup_icon.SetActive(false);
			twitter_icon.SetActive(false);
			kaicyo.animation.CrossFade("chara_runaru@sit", 0.3f);
			speaktext.text = "\n[ffff00]　生徒会長の発言で気になった\n　ホマレ副会長の特徴とは…？[ffffff]";

		}

	}

	/// <summary>
	/// Failure sequence on its own counter, val_gameover. Step 1 hides the numbered frames flame01
	/// to flame04 and panels select01 to select04 and shows flame_gameover; step 5 fades to gameend
	/// and loads stageselect.
	/// </summary>
	public virtual IEnumerator gameover()
	{
		// This coroutine has no multi-touch guard, so every call advances val_gameover regardless
		// of how many fingers are down.
		val_gameover++;
		print(val_gameover + 1);
		// Clip 0 plays before the step checks, so it sounds on every call, including the fifth,
		// where clip 9 replaces it after the 0.8 second wait, and calls past step 5 that change
		// nothing else.
		BGMplay(0);
		if (val_gameover == 1)
		{
			// The icons are turned back on here because each choice panel's opening step hid them.
			cicon.SetActive(true);
			giveup_icon.SetActive(true);
			twitter_icon.SetActive(true);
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
			speaktext.text = "[ffff00]タロウマル\n[ffffff]「…え？\n　そういうことになるの？\n　おかしくない…かな？」";
		}

		// Step 2 turns camera1 on and all seven others off explicitly, since the failure can be
		// reached after any of the camera switches in the earlier sequences.
		if (val_gameover == 2)
		{
			camera1.SetActive(true);
			camera2.SetActive(false);
			camera3.SetActive(false);
			camera4.SetActive(false);
			camera5.SetActive(false);
			camera6.SetActive(false);
			camera7.SetActive(false);
			camera8.SetActive(false);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「え…え！？\n　えっとそれは…あーっと…」";

		}

		if (val_gameover == 3)
		{
			charapic2.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara2.spriteName = "chara_kaicyo00";
			picturesprite_chara_face.spriteName = "chara_kaicyo02";
			speaktext.text = "[ffff00]カガミシマ生徒会長\n[ffffff]「ミコさん…\n　そんないい加減な推理では\n　困りますよ…？」";
		}

		if (val_gameover == 4)
		{
			charapic2.SetActive(false);
			charapic_face.SetActive(false);
			miko.animation.CrossFade("chara_miko@down01", 0.3f);
			speaktext.text = "[ffff00]ミコ\n[ffffff]「くやしー！\n　考えがまとまらないわ！\n　ぐぬぬー…」";
		}

		// Same ending as the wrong accusations: the panel is hidden, the fadein tween starts,
		// gameend appears after 0.8 seconds, and the scene loads after 2 more seconds.
		if (val_gameover == 5)
		{
			speak.SetActive(false);
			ef2 = (TweenAlpha)(fadein.GetComponent(typeof(TweenAlpha)));
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.8f);
			gameend.SetActive(true);
			BGMplay(9);
			yield return new WaitForSeconds(2);
			Application.LoadLevel("stageselect");
		}
	}

	/// <summary>
	/// Loads the stageselect scene at once, with no fade or clip.
	/// </summary>
	public virtual void stageselect()
	{
		Application.LoadLevel("stageselect");
	}

	public virtual void TWT()
	{
		Application.OpenURL(("http://twitter.com/share?url=http://game-studio.example/regebu_app.htm&text=" + WWW.EscapeURL(("現在１2面neo攻略中！ コスプレ系脱出ゲーム「れげぶ！続」"))));
	}

	/// <summary>
	/// Swaps the clip on audioSource and restarts it, cutting off any clip still playing. The index
	/// is not range-checked: calls in this class pass 0, 7, 8, 9, 10 and 11, so the assigned BGM
	/// array needs at least 12 entries or the lookup throws IndexOutOfRangeException.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	/// <summary>
	/// Does for audioSource2 and BGM2 what BGMplay does for audioSource and BGM, with the same
	/// unchecked index.
	/// </summary>
	public virtual void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}

	/// <summary>
	/// Sets every step counter back to 0, so each sequence would start again from its step 1 on its
	/// next accepted call.
	/// </summary>
	public virtual void Main()
	{
		val = 0;
		val2 = 0;
		val3 = 0;
		val4 = 0;
		val5 = 0;
		val6 = 0;
		val_gameover = 0;
	}

	/// <summary>
	/// Clips indexed by BGMplay; the order in the inspector decides which sound each step plays.
	/// </summary>
	public AudioClip[] BGM;

	/// <summary>
	/// Single source for the per-step clips; since every step restarts it, only the most recent
	/// clip is ever heard.
	/// </summary>
	public AudioSource audioSource;

	public AudioClip[] BGM2;

	/// <summary>
	/// Source whose mute and playback Start sets from StageSaveFlag.soundONOFF.
	/// </summary>
	public AudioSource audioSource2;

	/// <summary>
	/// Object enabled or disabled together with audioSource2 by the sound setting in Start.
	/// </summary>
	public GameObject BGMBOX;

	/// <summary>
	/// NGUI label whose text each dialogue step overwrites whole; the colour tags in that text rely
	/// on the label having colour encoding enabled.
	/// </summary>
	public UILabel speaktext;

	/// <summary>
	/// Speech panel hidden during fades and reopened afterwards; the failure and clearing steps
	/// leave it hidden as the scene is replaced.
	/// </summary>
	public GameObject speak;

	/// <summary>
	/// Hidden whenever a choice panel opens and shown again on the first step of the following
	/// sequence.
	/// </summary>
	public GameObject cicon;

	public GameObject twitter_icon;

	public GameObject giveup_icon;

	/// <summary>
	/// flame01 to flame04 are shown one at a time as the scene moves from the opening through the
	/// three investigation sequences; each first step hides the previous one.
	/// </summary>
	public GameObject flame01;

	public GameObject flame02;

	public GameObject flame03;

	public GameObject flame04;

	public GameObject flame05;

	/// <summary>
	/// Shown only by gameover, which hides flame01 to flame04 to make room for it.
	/// </summary>
	public GameObject flame_gameover;

	/// <summary>
	/// Shown at the end of speaknext alongside select05 and hidden by the first step of whichever
	/// speak_* method runs next.
	/// </summary>
	public GameObject flame_last;

	/// <summary>
	/// The flame_* objects for each suspect are shown on the first step of the matching speak_*
	/// method; only flame_homare is later hidden, by speaknext2.
	/// </summary>
	public GameObject flame_taro;

	public GameObject flame_bucyo;

	public GameObject flame_runaru;

	public GameObject flame_miwa;

	public GameObject flame_homare;

	public GameObject flame_kaicyo;

	public GameObject flame_neo;

	/// <summary>
	/// Character objects whose legacy Animation components receive the CrossFade calls; several
	/// characters reuse clips named after other characters, so each object's Animation component
	/// needs every clip name used on it.
	/// </summary>
	public GameObject miko;

	public GameObject taro;

	public GameObject runaru;

	public GameObject homare;

	public GameObject bucyo;

	public GameObject kaicyo;

	public GameObject neo;

	public GameObject miwa;

	/// <summary>
	/// Hidden until step 9 of speaknext4, where it is enabled as homare is disabled under the fade.
	/// </summary>
	public GameObject jinrou;

	/// <summary>
	/// Eight camera objects, one active at a time by the switching pattern in each sequence;
	/// gameover resets them to camera1 alone.
	/// </summary>
	public GameObject camera1;

	public GameObject camera2;

	public GameObject camera3;

	public GameObject camera4;

	public GameObject camera5;

	public GameObject camera6;

	public GameObject camera7;

	public GameObject camera8;

	/// <summary>
	/// Choice panels: select01 to select03 are opened at the ends of speak_homare, speaknext2 and
	/// speaknext3, and select05 at the end of speaknext. select04 is only ever hidden, by gameover.
	/// </summary>
	public GameObject select01;

	public GameObject select02;

	public GameObject select03;

	public GameObject select04;

	public GameObject select05;

	/// <summary>
	/// Step counter for speaknext; 0 means the Start text is showing.
	/// </summary>
	public int val;

	public int val2;

	public int val3;

	public int val4;

	public int val5;

	/// <summary>
	/// Step counter shared by all seven speak_* methods.
	/// </summary>
	public int val6;

	/// <summary>
	/// Step counter for gameover, separate from val6, so a failure shows its own steps from 1
	/// whatever the accusation branch reached.
	/// </summary>
	public int val_gameover;

	public UISprite picturesprite_memo;

	public UISprite picturesprite_item;

	public UISprite picturesprite_item_mini;

	/// <summary>
	/// Sprite shown through charapic; setting spriteName picks a sprite by name from the atlas NGUI
	/// has assigned to it.
	/// </summary>
	public UISprite picturesprite_chara;

	/// <summary>
	/// Sprite for the second portrait slot, charapic2.
	/// </summary>
	public UISprite picturesprite_chara2;

	/// <summary>
	/// Face overlay sprite; steps change only this name to switch expression while the body sprite
	/// stays the same.
	/// </summary>
	public UISprite picturesprite_chara_face;

	public GameObject memopic;

	public GameObject itempic;

	public GameObject itempic_mini;

	public GameObject charapic;

	public GameObject charapic2;

	public GameObject charapic_face;

	/// <summary>
	/// Holds the TweenAlpha that every fade in this class uses, both the brief swap in speaknext4
	/// and the closing fades.
	/// </summary>
	public GameObject fadein;

	/// <summary>
	/// Overwritten from fadein each time a closing fade starts.
	/// </summary>
	public TweenAlpha ef2;

	/// <summary>
	/// Enabled only while the character swap in speaknext4 step 9 is under way.
	/// </summary>
	public GameObject fadein2;

	/// <summary>
	/// Set from fadein's TweenAlpha in speaknext4 step 9 and run forward then in reverse around the
	/// swap.
	/// </summary>
	public TweenAlpha ef3;

	/// <summary>
	/// Shown 0.8 seconds into the clearing fade, before the scene changes.
	/// </summary>
	public GameObject stageclear;

	/// <summary>
	/// Shown 0.8 seconds into every failure fade, both wrong accusations and gameover.
	/// </summary>
	public GameObject gameend;

	/// <summary>
	/// Confirmation panels opened by the select_* methods and cleared together by NO; each speak_*
	/// method also hides its own panel on step 1.
	/// </summary>
	public GameObject sel_taro;

	public GameObject sel_runaru;

	public GameObject sel_bucyo;

	public GameObject sel_miwa;

	public GameObject sel_homare;

	public GameObject sel_kaicyo;

	public GameObject sel_neo;
}
