/*
 * Plays stages 09 to 11 and their old and shio variants. Input goes through the same command
 * strings, and each test checks dialogue, active objects, costume arrays on aa and StageSaveFlag
 * fields. Depending on the stage, the costume state sits on Game_item_twin or Game_item, and tests
 * read whichever component that stage uses. Trial11ToAccusation holds the long scripted walk
 * through stage 11's trial so that several tests reach the accusation menu in the same state.
 * Routes end in stageselect, with Levels holding exactly that one name, and some tests also
 * compare which stage-select icons appear.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Stages09to11Tests : GameTest
{
	/// <summary>
	/// Builds 54 presses in order: 13 speaknext, 12 speaknext2, 8 speaknext3, 11 speaknext4 and 10
	/// speaknext5. Each block runs on its own button, so the blocks cannot be reordered.
	/// </summary>
	static string[] Trial11ToAccusation()
	{
		return Times(13, "press speaknext").Concat(Times(12, "press speaknext2")).Concat(Times(8, "press speaknext3"))
			.Concat(Times(11, "press speaknext4")).Concat(Times(10, "press speaknext5")).ToArray();
	}

	[Fact]
	public void Stage09TarosMerchantCostumeOpensTheBoxThenTheExitClears()
	{
		Start("Stage_09");
		// Wearing equip_8 lets the box open and sets item[9] on Game_item_twin.
		Do("press aa.equip_8", "click obj_box");
		Assert.True(Obj("aa").GetComponent<Game_item_twin>().item[9]);
		Assert.Contains("山伏装束を手に入れた", Text("speaktext"));
		Do("touch chara_miko2", "wait 2");
		Assert.Equal(1, StageSaveFlag.stage10);
		Assert.Equal(new[] { "stageselect" }, Levels);
		// Clearing through the exit shows stageicon_10 and keeps the shio icon hidden, which is
		// the reverse of the plate route below.
		Assert.True(Active("stageicon_10"));
		Assert.False(Active("stageicon_00sio"));
		NoErrors();
	}

	[Fact]
	public void Stage09BoxStaysShutWithoutTheCostumeAndIsEmptyOnceOpened()
	{
		Start("Stage_09");
		Do("click obj_box");
		Assert.Contains("がっちり閉じてて開かない", Text("speaktext"));
		Assert.False(Obj("aa").GetComponent<Game_item_twin>().item[9]);
		// The first click with the costume takes it, and the second shows exactly the empty line,
		// leading newline and full-width space included.
		Do("press aa.equip_8", "click obj_box", "click obj_box");
		Assert.Equal("\n　からっぽ！", Text("speaktext"));
		NoErrors();
	}

	[Fact]
	public void Stage09SecondPlatePurifiesTheGhostsAndStageSelectShowsTheShioRoute()
	{
		Start("Stage_09");
		// Touching the second plate purifies ghostobj4, and the following speaknext2 reveals
		// anotheropen and sets stage00sio.
		Do("press SpeakFalse", "touch chara_miko2 InBoxFlagON_twin2", "wait 1.1");
		Assert.False(Active("ghostobj4"));
		Assert.Contains("浄化された", Text("speaktext"));
		Do("press speaknext2");
		Assert.True(Active("anotheropen"));
		Assert.Equal(1, StageSaveFlag.stage00sio);
		Do("press SpeakFalse", "click chara_neo");
		Assert.Equal("ミコ…私は…私は…", Text("speaktext"));
		// Giving up after the plate route still reaches stageselect, now with the shio icon shown
		// and icon 10 hidden.
		Do("press SpeakFalse", "press GiveupSel", "press GiveupOK");
		Assert.Equal(new[] { "stageselect" }, Levels);
		Assert.True(Active("stageicon_00sio"));
		Assert.False(Active("stageicon_10"));
		NoErrors();
	}

	[Fact]
	public void Stage09FirstPlateClearsTheFenceGhostsButNotTheShioRoute()
	{
		Start("Stage_09");
		// The first plate removes ghostobj1 and itself but leaves ghostobj4, so stage00sio stays
		// 0.
		Do("press SpeakFalse", "touch chara_miko2 InBoxFlagON_twin1", "wait 1.1");
		Assert.False(Active("ghostobj1"));
		Assert.True(Active("ghostobj4"));
		Assert.False(Active("InBoxFlagON_twin1"));
		Do("press speaknext");
		Assert.Contains("柵まで消えてくれた", Text("speaktext"));
		Assert.Equal(0, StageSaveFlag.stage00sio);
		NoErrors();
	}

	[Theory]
	[InlineData("Stage_09ss")]
	[InlineData("Stage_10sssio")]
	public void ShortStoryIgnoresATwoFingerTap(string scene)
	{
		Start(scene);
		// Stores the first line so the test can show that a two-finger tap keeps it and a single
		// tap replaces it.
		string opening = Text("speaktext");
		Do("fingers 2", "press speaknext");
		Assert.Equal(opening, Text("speaktext"));
		Do("press speaknext");
		Assert.NotEqual(opening, Text("speaktext"));
	}

	[Fact]
	public void Stage09OldDetectiveCostumeOpensTheGoal()
	{
		Start("Click_Stage09old");
		// This stage uses Game_item, and the detective costume sits at item[8]. Taking it also
		// shows goalgate.
		Do("click obj_box", "press speaknext");
		Assert.True(Obj("aa").GetComponent<Game_item>().item[8]);
		Assert.Contains("探偵服を手に入れた", Text("speaktext"));
		Assert.True(Active("goalgate"));
		// A second click on the box repeats the costume message.
		Do("click obj_box");
		Assert.Contains("探偵服を手に入れた", Text("speaktext"));
		Do("touch chara_miko", "wait 2");
		Assert.Equal(1, StageSaveFlag.stage10);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage09OldPasswordBoxTakesItsWordOnceThenIgnoresClicks()
	{
		Start("Click_Stage09old");
		Do("click PassBox3");
		Assert.Contains("パスワード３を入力してください", Text("speaktext"));
		// Types the word into field ward01 and confirms. This sets gameflag[4], shows hikari_E and
		// hides board passbord03.
		Do("type ward01 ミッシング", "press passbord03.PASS");
		Assert.True(Obj("aa").GetComponent<Game_item>().gameflag[4]);
		Assert.True(Active("hikari_E"));
		Assert.False(Active("passbord03"));
		// Once solved, the box only reports that the answer is correct and leaves the board
		// hidden.
		Do("click PassBox3");
		Assert.Contains("正解です", Text("speaktext"));
		Assert.False(Active("passbord03"));
		NoErrors();
	}

	[Fact]
	public void Stage10JizouHintThenTheChestsNoteClearsTheStage()
	{
		Start("Stage_10");
		Do("click Crossroad_jizou");
		Assert.Contains("四つの道の先にそれぞれ台座がある", Text("speaktext"));
		// After the jizou hint, the chest's first line gives item[4], and six more lines plus the
		// wait unlock stage 11.
		Do("click obj_box", "press speaknext");
		Assert.True(Obj("aa").GetComponent<Game_item_twin>().item[4]);
		Do(Times(6, "press speaknext"));
		Do("wait 2");
		Assert.Equal(1, StageSaveFlag.stage11);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage10ChestIgnoresClicksOnceTheCostumeIsTaken()
	{
		Start("Stage_10");
		// After the costume is taken, clicking the chest again only mentions the note left inside.
		Do("click obj_box", "press speaknext", "press speaknext", "click obj_box");
		Assert.Contains("まだなんか箱の中に紙切れが入ってる", Text("speaktext"));
		NoErrors();
	}

	[Fact]
	public void Stage10OldTrialNamesRunaruAndEnds()
	{
		Start("Click_Stage10old");
		// Twelve presses reach the key question, and the next 43 presses across four buttons lead
		// to the accusation menu.
		Do(Times(12, "press speaknext"));
		Assert.Contains("最後の扉を開く鍵になっていたものは？", Text("speaktext"));
		Do(Times(10, "press speaknext2").Concat(Times(9, "press speaknext3")).Concat(Times(13, "press speaknext4"))
			.Concat(Times(11, "press speaknext5")).ToArray());
		// Choosing Taro first opens the sel_taro confirmation, and NO closes it so Runaru can be
		// picked.
		Do("press select_taro");
		Assert.True(Active("sel_taro"));
		Do("press NO");
		Assert.False(Active("sel_taro"));
		Do("press select_runaru");
		Do(Times(24, "press speak_runaru"));
		Do("wait 2.8");
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage10OldWrongAnswerEndsTheTrial()
	{
		Start("Click_Stage10old");
		Do(Times(12, "press speaknext"));
		// Four gameover presses reach the line giving up on the thought, and the fifth press plus
		// the wait ends the trial.
		Do(Times(4, "press gameover"));
		Assert.Contains("考えがまとまらないわ", Text("speaktext"));
		Do("press gameover", "wait 2.8");
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage10ShioStoryUnlocksStage11ShioAndIsToldToItsEnd()
	{
		Start("Stage_10sssio");
		// stage11sio is already 1 right after Start, before any line has been read.
		Assert.Equal(1, StageSaveFlag.stage11sio);
		Do(Times(7, "press speaknext"));
		Do("wait 1.8");
		Do(Times(5, "press speaknext"));
		// The ball appears only after the second pause of 1.8 seconds, not at the press before it.
		Assert.False(Active("ball"));
		Do("wait 1.8");
		Assert.True(Active("ball"));
		Do(Times(8, "press speaknext"));
		Do("wait 0.8");
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage11AccusingHomareClearsTheStage()
	{
		Start("Stage_11");
		Do(Trial11ToAccusation());
		// Taro is chosen and declined with NO, and Homare's 17 lines after the accusation set
		// stage12.
		Do("press select_taro", "press NO", "press select_homare");
		Do(Times(17, "press speak_homare"));
		Do("wait 2.8");
		Assert.Equal(1, StageSaveFlag.stage12);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage11MikosAnswerIsLabelledWithHerName()
	{
		Start("Stage_11");
		// 13 speaknext and 6 speaknext2 presses reach Miko's answer, which begins with her name in
		// one colour tag and the line in another.
		Do(Times(13, "press speaknext").Concat(Times(6, "press speaknext2")).ToArray());
		Assert.StartsWith("[ffff00]ミコ\n[ffffff]「えっとそうね確か", Text("speaktext"));
	}

	[Fact]
	public void Stage11WrongAnswerEndsWithoutClearing()
	{
		Start("Stage_11");
		Do(Times(13, "press speaknext"));
		Assert.Contains("この条件でミコ以外に除外される人は？", Text("speaktext"));
		// Five gameover presses after the question end the trial without setting stage12.
		Do(Times(5, "press gameover"));
		Do("wait 2.8");
		Assert.Equal(0, StageSaveFlag.stage12);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage11AccusingTaroEndsWithoutClearing()
	{
		Start("Stage_11");
		Do(Trial11ToAccusation());
		Do("press select_taro");
		Do(Times(6, "press speak_taro"));
		Do("wait 2.8");
		Assert.Equal(0, StageSaveFlag.stage12);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage11OldDoorGoesThenMikoReachesTheGoal()
	{
		Start("Click_Stage11old");
		// Pressing DOOR and waiting 5.5 seconds removes the door. Taro touching the goal loads
		// nothing, and only Miko clears it.
		Do("press DOOR", "wait 5.5");
		Assert.False(Active("door"));
		Assert.Equal("これでよし！", Text("speaktext"));
		Do("touch chara_taro", "wait 2");
		Assert.Empty(Levels);
		Do("touch chara_miko", "wait 2");
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage11ShioButtonOpensTheWayAndMikoRescuesShio()
	{
		Start("Stage_11sio");
		Assert.False(Active("box"));
		// Both plates, twin3 and twin4, are needed before the box appears and wall_col is removed.
		Do("press SpeakFalse", "touch chara_miko2 InBoxFlagON_twin3", "touch chara_miko2 InBoxFlagON_twin4");
		Assert.True(Active("box"));
		Assert.False(Active("wall_col"));
		Do("click obj_box", "press speaknext3");
		Assert.True(Obj("aa").GetComponent<Game_item_twin>().item[4]);
		// One wearer of equip_4 is not enough, since sioway_col stays active until the second
		// character joins with equip_7.
		Do("press SpeakFalse", "press aa.equip_4", "touch chara_miko2 sioway_col", "wait 1.1");
		Assert.True(Active("sioway_col"));
		Do("press CHANGE", "press aa.equip_7", "wait 2.1");
		Assert.Contains("二人分の聖なる力でボタンが作動した", Text("speaktext"));
		Assert.False(Active("sioway_col"));
		Do("press SpeakFalse", "press CHANGE", "click chara_neo2");
		Assert.Equal("シオ！！", Text("speaktext"));
		Do(Times(5, "press speaknext2"));
		Do("wait 2");
		Assert.Equal(1, StageSaveFlag.stage12sio);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage11ShioCannotBeRescuedFromTheOtherSide()
	{
		Start("Stage_11sio");
		// Switching characters first leaves Shio with no strength to stand, so no level loads and
		// stage12sio stays 0.
		Do("press CHANGE", "click chara_neo2", "wait 2");
		Assert.Contains("立ち上がる気力もない", Text("speaktext"));
		Assert.Empty(Levels);
		Assert.Equal(0, StageSaveFlag.stage12sio);
		NoErrors();
	}

	[Fact]
	public void Stage11ShioTaromaruWalksAgainAfterATalk()
	{
		Start("Stage_11sio");
		// After the talk is closed, dragging moves chara_taro2 past x = 1, showing Taromaru can
		// walk again.
		Do("press SpeakFalse", "press CHANGE", "click chara_neo2", "wait 2", "press SpeakFalse", "drag 100 0 1");
		Assert.True(Obj("chara_taro2").transform.position.x > 1);
		NoErrors();
	}
}
