/*
 * Plays stage 12 and its shio variant, the EX stages and the four endings. Each test passes
 * command strings to Do and checks dialogue, active objects, component flags and which ending
 * flags on StageSaveFlag were set. The stage 12 tests show that the order of acts decides the
 * ending: returning both characters gives ending B, and purifying the shrine first gives ending A.
 * HiddenMembers drives both EX2 tests, which must find all eight characters before the darkness
 * lifts. One EX2 test sets every other ending flag before Start to reach the mirror room.
 */
using UnityEngine;
using Xunit;

public class Stages12ExEdTests : GameTest
{
	/// <summary>
	/// The order of this list is the order in which EX2 clicks the hidden characters.
	/// </summary>
	static readonly string[] HiddenMembers = { "chara_taro2", "chara_runaru", "chara_kaicyo", "chara_homare", "chara_bucyo", "chara_neo", "chara_miwa", "chara_minami" };

	[Fact]
	public void Stage12BothBackAtTheArrivalPointGiveEndingB()
	{
		Start("Stage_12");
		// Taromaru reaches InBoxFlag through CHANGE, then CHANGE back lets Miko walk out, which
		// records ED01 and not ED02.
		Do("press SpeakFalse", "press CHANGE", "touch chara_taro2 InBoxFlag", "press CHANGE", "touch chara_miko2", "wait 2");
		Assert.Equal(1, StageSaveFlag.stageED01);
		Assert.Equal(0, StageSaveFlag.stageED02);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage12RescuingHomareFirstGivesEndingA()
	{
		Start("Stage_12");
		// Purifying the shrine turns the cat back into chara_homare, and the same exit afterwards
		// records ED02 instead of ED01.
		Do("press SpeakFalse", "touch chara_miko2 shrine", "wait 1");
		Assert.Equal("\n不気味な気配が祈りによって浄化された", Text("speaktext"));
		Assert.False(Active("chara_cat_homare"));
		Assert.True(Active("chara_homare"));
		Do(Times(5, "press speaknext2"));
		Assert.StartsWith("むぅ…よくわからんが", Text("speaktext"));
		Do("press SpeakFalse", "press CHANGE", "touch chara_taro2 InBoxFlag", "press CHANGE", "touch chara_miko2", "wait 2");
		Assert.Equal(1, StageSaveFlag.stageED02);
		Assert.Equal(0, StageSaveFlag.stageED01);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage12MikoAloneAtTheArrivalPointStays()
	{
		Start("Stage_12");
		// Miko alone at the arrival point loads no level and records no ending.
		Do("press SpeakFalse", "touch chara_miko2 InBoxFlag", "touch chara_miko2", "wait 2");
		Assert.Equal(0, StageSaveFlag.stageED01);
		Assert.Empty(Levels);
	}

	[Fact]
	public void Stage12SioWillNotSayFarewellToTaromaru()
	{
		Start("Stage_12");
		// Clicking Neo as Taromaru gets only the request to switch to Miko, and Click_Stage12.val
		// stays 0.
		Do("press SpeakFalse", "press CHANGE", "click chara_neo");
		Assert.Equal("よぉ…ちっこいの\n悪いけどミコに変わってくれねぇか？", Text("speaktext"));
		Assert.Equal(0, Script<Click_Stage12>().val);
		NoErrors();
	}

	[Fact]
	public void Stage12neoUnmaskingHomareGivesTheTrueEnding()
	{
		Start("Stage_12sio");
		// 13 lines reach the menu and 22 of Homare's lines reach the clue. After 38 more lines and
		// the wait, homare is hidden, jinrou is shown, and two more presses end with ED03.
		Do(Times(13, "press speaknext"));
		Do("press select_homare");
		Do(Times(22, "press speak_homare"));
		Assert.Contains("生徒会長の発言で気になった", Text("speaktext"));
		Do(Times(12, "press speaknext2"));
		Do(Times(17, "press speaknext3"));
		Do(Times(9, "press speaknext4"));
		Do("wait 0.4");
		Assert.False(Active("homare"));
		Assert.True(Active("jinrou"));
		Assert.StartsWith("[ffff00]ホマレ副会長？", Text("speaktext"));
		Do("press speaknext4", "press speaknext4", "wait 2.8");
		Assert.Equal(1, StageSaveFlag.stageED03);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Theory]
	[InlineData("select_taro", 0, "speak_taro", 6)]
	[InlineData("select_homare", 22, "gameover", 5)]
	public void Stage12neoAWrongAccusationOrAnswerEndsTheTrial(string accuse, int homareLines, string wrong, int lines)
	{
		Start("Stage_12sio");
		Do(Times(13, "press speaknext"));
		Do("press " + accuse);
		Do(Times(homareLines, "press speak_homare"));
		// Accusing Taro reads no Homare lines and six of Taro's. Accusing Homare reads 22 lines
		// and then five wrong answers. Either way gameend shows after one second and ED03 stays 0.
		Do(Times(lines, "press " + wrong));
		Do("wait 1");
		Assert.True(Active("gameend"));
		Do("wait 1.8");
		Assert.Equal(0, StageSaveFlag.stageED03);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void StageEXMinamiWakesMikoAndTalkingToHerClears()
	{
		Start("Stage_EX");
		// With equip_3 worn inside wait_col, ACTION and a two-second wait trigger Minami's power,
		// which swaps the sleeping chara_miko2- for chara_miko2.
		Do("press SpeakFalse", "press aa.equip_3", "touch wait_col WoodBox_flower", "press ACTION", "wait 2", "leave wait_col WoodBox_flower");
		Assert.Equal("\nミナミの不思議な力が発動した", Text("speaktext"));
		Assert.False(Active("chara_miko2-"));
		Assert.True(Active("chara_miko2"));
		Do("press speaknext", "press SpeakFalse", "click chara_miko2");
		Assert.Equal("ミコちゃん", Text("speaktext"));
		Do(Times(5, "press speaknext2"));
		Do("wait 1");
		Assert.True(Active("stageclear"));
		Do("wait 1");
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void StageEXTheSleepingMikoDoesNotAnswer()
	{
		Start("Stage_EX");
		// The sleeping form only gives a description, leaving gameflag[2] false and loading
		// nothing.
		Do("press SpeakFalse", "click chara_miko2-", "wait 2");
		Assert.Equal("\n　ミコちゃんが眠っている\n　…まるで死んでいるかのように", Text("speaktext"));
		Assert.False(Script<Game_item_miko>().gameflag[2]);
		Assert.Empty(Levels);
	}

	[Fact]
	public void StageEX2FindingAllEightLiftsTheDarknessAndTheExitClears()
	{
		Start("Stage_EX2");
		Do("press SpeakFalse");
		foreach (string member in HiddenMembers)
		{
			// Checked before each click, so darkness stays until the eighth character is found.
			Assert.True(Active("dark"));
			Do("click " + member, "press SpeakFalse");
		}
		Assert.False(Active("dark"));
		Do("click chara_taro2");
		Assert.StartsWith("あ…闇が晴れた", Text("speaktext"));
		Do("press SpeakFalse", "touch chara_miko2", "wait 1");
		Assert.True(Active("stageclear"));
		Do("wait 1");
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void StageEX2EveryEndingOpensTheMirrorRoom()
	{
		// Sets the other endings' flags (but not stageED03) before Start, so they are already 1
		// when the scene loads.
		StageSaveFlag.stageEDif = StageSaveFlag.stageBAD01 = StageSaveFlag.stageBAD02 = 1;
		StageSaveFlag.stageED01 = StageSaveFlag.stageED02 = 1;
		Start("Stage_EX2");
		Do("press SpeakFalse");
		foreach (string member in HiddenMembers) Do("click " + member, "press SpeakFalse");
		Assert.False(Active("nextoff2"));
		// With those flags set, nextoff2 is hidden and clicking chara_miko starts the mirror
		// conversation.
		Do("click chara_miko");
		Assert.Equal("うわっ…私？", Text("speaktext"));
		Do(Times(9, "press speaknext"));
		Do("press SpeakFalse", "touch chara_miko2", "wait 1");
		// This exit shows stageclear2, hides BGMBOX and needs 6.1 seconds before stageselect.
		Assert.True(Active("stageclear2"));
		Assert.False(Active("BGMBOX"));
		Do("wait 6.1");
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void StageEX2TheBookstandWantsItsMissingBooks()
	{
		Start("Stage_EX2");
		Do("press SpeakFalse", "click office_bookstand");
		Assert.Equal("\n色々な本が入っているみたいね…\n[FFFD77]本が欠けている箇所があるわ", Text("speaktext"));
		// Looking at the bookstand only points out the gaps and leaves gameflag[13] false.
		Assert.False(Script<Game_item_miko>().gameflag[13]);
	}

	[Fact]
	public void StageEX3PurifiedThenOutThroughTheExit()
	{
		Start("Click_StageEX3");
		// Touching shrine1 purifies ghostobj1, and the following line notes the fence vanished
		// too.
		Do("press SpeakFalse", "touch chara_miko2 shrine1", "wait 1");
		Assert.Equal("\n不気味な気配が祈りによって浄化された", Text("speaktext"));
		Assert.False(Active("ghostobj1"));
		Do("press speaknext");
		Assert.StartsWith("お！ご丁寧に柵まで消えてくれたわ！", Text("speaktext"));
		Do("press SpeakFalse", "touch chara_miko2", "wait 1");
		Assert.True(Active("stageclear"));
		Do("wait 1");
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void StageEX3TheBoxGivesNoCostumeWithoutTheRightOne()
	{
		Start("Click_StageEX3");
		Do("press SpeakFalse", "click obj_box");
		Assert.DoesNotContain("山伏装束", Text("speaktext"));
		// Without the right costume, the box neither names the mountain-priest garb nor plays
		// box@open.
		Assert.NotEqual("box@open", Obj("obj_box").animation.playing);
	}

	[Theory]
	[InlineData("ED_01", 24, "ＥＤ-Ｂ-「生還の代償」", 0)]
	[InlineData("ED_02", 24, "ＥＤ-Ａ-「日常への帰還」", 0)]
	[InlineData("ED_03", 35, "ＴＲＵＥ ＥＤ「皆と一緒に」", 0)]
	[InlineData("ED_04", 28, "if ＥＤ「完璧人間なんていない」", 1)]
	public void EndingIsToldToItsEndThenStageSelect(string scene, int lines, string title, int edif)
	{
		Start(scene);
		// lines presses bring the text to the ending's title with EDpic shown. One more press and
		// 3.5 seconds return to stageselect, and only ED_04 expects stageEDif to be 1.
		Do(Times(lines, "press speaknext"));
		Assert.EndsWith(title, Text("speaktext"));
		Assert.True(Active("EDpic"));
		Do("press speaknext", "wait 3.5");
		Assert.Equal(new[] { "stageselect" }, Levels);
		Assert.Equal(edif, StageSaveFlag.stageEDif);
		NoErrors();
	}

	[Theory]
	[InlineData("ED_01")]
	[InlineData("ED_02")]
	[InlineData("ED_03")]
	[InlineData("ED_04")]
	public void EndingIgnoresATwoFingerTap(string scene)
	{
		Start(scene);
		// The opening line must survive a two-finger tap and change on a normal tap.
		string opening = Text("speaktext");
		Do("fingers 2", "press speaknext");
		Assert.Equal(opening, Text("speaktext"));
		Do("press speaknext");
		Assert.NotEqual(opening, Text("speaktext"));
	}
}
