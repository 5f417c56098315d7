/*
 * Tests that play the opening stages and story scenes through the host, from the first tap to the
 * return to stageselect. A test starts a scene, usually presses SpeakFalse, then clicks objects,
 * presses buttons and walks characters in. It checks the speech label, the flag arrays read
 * through Js, StageSaveFlag values and Levels. Levels lists every scene loaded since start, so an
 * exact single stageselect entry proves nothing else was loaded. Failure tests check that a wrong
 * step sets no flag and loads no level.
 */
using UnityEngine;
using Xunit;

public class Stages00to04Tests : GameTest
{
	static T Js<T>() where T : Component
	{
		// Item panels such as Game_item_miko sit on the aa object, so Js reads flags straight from
		// there.
		return Obj("aa").GetComponent<T>();
	}

	[Fact]
	public void SioPrologueUnlocksStage01neoAndTellsItsStory()
	{
		// The unlock is set right after Start, before any tap. Nine presses reach the closing
		// narration, and the tenth loads stageselect.
		Start("Stage_00sssio");
		Assert.Equal(1, StageSaveFlag.stage01sio);
		Do(Times(9, "press speaknext"));
		Assert.StartsWith("　異変の地へと迷い込んでいたシオ", Text("speaktext"));
		Do("press speaknext");
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage01TutorialGivesTheChinaDressToWearOutOfTheCarriage()
	{
		// Steps run in tutorial order. The box click grants item 0 and shows flame_tuto3, and
		// TUTO3 hides it. Wearing equip_1 hides next01off, after which the walk out saves stage02.
		Start("Stage_01");
		Do("press TUTO1");
		Assert.Contains("キャラ移動の操作説明", Text("speaktext"));
		Do("press TUTO2");
		Assert.Contains("調べる方法についての説明", Text("speaktext"));
		Do("press SpeakFalse", "click obj_box");
		Assert.True(Js<Game_item_miko>().item[0]);
		Assert.Contains("チャイナ服を手に入れた！", Text("speaktext"));
		Assert.True(Active("flame_tuto3"));
		Do("press TUTO3");
		Assert.Contains("手に入れた衣装についての説明", Text("speaktext"));
		Assert.False(Active("flame_tuto3"));
		Do("press SpeakFalse", "press aa.equip_1");
		Assert.False(Active("next01off"));
		Do("touch chara_miko2", "wait 2");
		Assert.Equal(1, StageSaveFlag.stage02);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage01BoxIsEmptyTheSecondTime()
	{
		Start("Stage_01");
		// A second click on the emptied box shows the empty line.
		Do("press SpeakFalse", "click obj_box", "press SpeakFalse", "click obj_box");
		Assert.Equal("\n　からっぽ！", Text("speaktext"));
		NoErrors();
	}

	[Fact]
	public void MinamiPrologueUnlocksStage02ifAndReachesTheStation()
	{
		Start("Stage_01ssif");
		// stage02if is set at Start. Eight presses, COMEON and 1 s reach the station line; one
		// more second shows set2, flame04 and cicon. Six presses of speaknext2 then end the scene.
		Assert.Equal(1, StageSaveFlag.stage02if);
		Do(Times(8, "press speaknext"));
		Assert.Contains("まぁここにいても仕方ないっす", Text("speaktext"));
		Do("press COMEON", "wait 1");
		Assert.Contains("なんか開けた場所にでたっす", Text("speaktext"));
		Do("wait 1");
		Assert.True(Active("set2") && Active("flame04") && Active("cicon"));
		Do(Times(5, "press speaknext2"));
		Assert.Contains("招かれざる客が廃村へと迷い込み", Text("speaktext"));
		Do("press speaknext2");
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage01sioBoxAppearsAfterBothZonesAndItsStoryUnlocksStage02neo()
	{
		Start("Stage_01sio");
		// The box shows only after chara_neo has stood in both zones. Its talk takes five presses
		// and 2 s before stage02sio is saved.
		Do("press SpeakFalse", "touch chara_neo InBoxFlagON_sio1");
		Assert.False(Active("box"));
		Do("touch chara_neo InBoxFlagON_sio2");
		Assert.True(Active("box"));
		Do("click obj_box");
		Assert.Equal("なんだこりゃ？", Text("speaktext"));
		Do(Times(5, "press speaknext"));
		Do("wait 2");
		Assert.Equal(1, StageSaveFlag.stage02sio);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage01sioExitUnlocksStage02neoNotStage08()
	{
		Start("Stage_01sio");
		// Walking out without the box still saves stage02sio, and stage08 must stay 0.
		Do("press SpeakFalse", "touch chara_neo", "wait 2");
		Assert.Equal(1, StageSaveFlag.stage02sio);
		Assert.Equal(0, StageSaveFlag.stage08);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage02KeyOpensTheDoorAndRunaruClearsTheStage()
	{
		Start("Stage_02");
		// The key must come before the door, and the door before chara_runaru. Three presses and 2
		// s then save stage03.
		Do("press TUTO1");
		Assert.Contains("アクションボタンについての説明", Text("speaktext"));
		Do("press SpeakFalse", "click obj_shine");
		Assert.Contains("駅舎のカギを見つけた！", Text("speaktext"));
		Do("press SpeakFalse", "click platform_Door02");
		Assert.Contains("拾った鍵を使って扉を開けた", Text("speaktext"));
		Do("press SpeakFalse", "click chara_runaru");
		Assert.Equal("誰！？", Text("speaktext"));
		Do(Times(3, "press speaknext"));
		Do("wait 2");
		Assert.Equal(1, StageSaveFlag.stage03);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void ChinaKickShowsOnlyItsColliderForAMoment()
	{
		Start("Stage_02");
		Assert.False(Active("china_col"));
		// The kick collider shows only in a window. It is hidden before, shown 0.62 s after ACTION
		// with equip_1, and hidden again 0.1 s later. action_col[0] and cat_col stay hidden
		// throughout.
		Do("press SpeakFalse", "press aa.equip_1", "press ACTION", "wait 0.62");
		Assert.True(Active("china_col"));
		Assert.False(Active("action_col[0]") || Active("cat_col"));
		Do("wait 0.1");
		Assert.False(Active("china_col"));
		NoErrors();
	}

	[Fact]
	public void Stage02DoorStaysShutWithoutTheKey()
	{
		Start("Stage_02");
		// The door without the key gives the keyhole line and leaves gameflag 1 false.
		Do("press SpeakFalse", "click platform_Door02");
		Assert.Contains("鍵をさしこむような穴", Text("speaktext"));
		Assert.False(Js<Game_item_miko>().gameflag[1]);
		NoErrors();
	}

	[Fact]
	public void GivingUpAsksFirstThenLeavesWithoutProgress()
	{
		Start("Stage_02");
		// GiveupNG must hide both giveup and clickstop and load nothing. GiveupOK then loads
		// stageselect without saving stage03.
		Do("press SpeakFalse", "press GiveupSel");
		Assert.True(Active("giveup") && Active("clickstop"));
		Do("press GiveupNG");
		Assert.False(Active("giveup") || Active("clickstop"));
		Assert.Empty(Levels);
		Do("press GiveupSel", "press GiveupOK");
		Assert.Equal(new[] { "stageselect" }, Levels);
		Assert.Equal(0, StageSaveFlag.stage03);
		NoErrors();
	}

	[Fact]
	public void ShareButtonOpensTheShareUrl()
	{
		Start("Stage_03");
		// The share button must open exactly one address, and only its share prefix is checked.
		Do("press TWT");
		Assert.StartsWith("http://twitter.com/share?", Assert.Single(Engine.OpenedURLs));
		NoErrors();
	}

	[Fact]
	public void Stage02ifPasswordStopsTheSystemAndMikoClearsTheStage()
	{
		Start("Stage_02if");
		// The right answer sets gameflag 1, hides passbord01 and plays simbol_close. Clicking
		// miko2 then starts the clearing talk, and only its first line, split on the newline, is
		// checked.
		Do("press SpeakFalse", "click PassTV");
		Assert.Contains("パスワードを入力してください", Text("speaktext"));
		Assert.True(Active("passbord01"));
		Do("type ward01 クエスト", "press Passward.PASS");
		Assert.True(Js<Game_item_miko>().gameflag[1]);
		Assert.Contains("人狼システムを停止します", Text("speaktext"));
		Assert.False(Active("passbord01"));
		Assert.Equal("simbol_close", Obj("simbol").animation.playing);
		Do("press SpeakFalse", "click chara_miko2");
		Assert.Equal("ミコっち！", Text("speaktext").Split('\n')[0]);
		Do(Times(5, "press speaknext"));
		Do("wait 2");
		Assert.Equal(1, StageSaveFlag.stage03if);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage02ifWrongPasswordIsRefusedAndCleared()
	{
		Start("Stage_02if");
		// A wrong answer must empty ward01, restore the passlabel01 prompt and leave gameflag 1
		// false.
		Do("press SpeakFalse", "click PassTV", "type ward01 キウシテ", "press Passward.PASS");
		Assert.Contains("パスワードエラーです", Text("speaktext"));
		Assert.Equal("", Engine.Find("ward01").GetComponent<UIInput>().value);
		Assert.Equal("タップして入力", Text("passlabel01"));
		Assert.False(Js<Game_item_miko>().gameflag[1]);
		NoErrors();
	}

	[Fact]
	public void Stage02sioCostumesLightTheirOwnMarkersAndTheExitUnlocksSs03neo()
	{
		Start("Stage_02sio");
		// Each costume lights its own pair of markers. equip_1 shows shine01 and shine07; equip_2
		// shows shine05 and shine03 and hides the first pair.
		Do("press SpeakFalse", "click obj_box");
		Assert.Contains("赤と青の順に交互に道を選択しろ", Text("speaktext"));
		Do("press SpeakFalse", "press aa.equip_1");
		Assert.True(Active("shine01") && Active("shine07"));
		Do("press aa.equip_2");
		Assert.True(Active("shine05") && Active("shine03"));
		Assert.False(Active("shine01") || Active("shine07"));
		Do("touch chara_neo", "wait 2");
		Assert.Equal(1, StageSaveFlag.stage03sio);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage03PostersInColourOrderOpenTheDoor()
	{
		Start("Stage_03");
		// The posters are clicked in the order 02, 01, platform, 03, with SpeakFalse between each
		// click. The door-open line must follow, and chara_taromaru confirms the door opened.
		Do("press SpeakFalse", "click obj_shine");
		Assert.Contains("４色の絵札", Text("speaktext"));
		Do("press SpeakFalse", "click station_Poster02", "press SpeakFalse", "click station_Poster01",
			"press SpeakFalse", "click platform_Poster", "press SpeakFalse", "click station_Poster03");
		Assert.Contains("扉が開く音がした", Text("speaktext"));
		Do("press SpeakFalse", "click chara_taromaru");
		Assert.StartsWith("やったね！ドアが開いたよ！", Text("speaktext"));
		Do("press SpeakFalse", "touch chara_miko2", "wait 2");
		Assert.Equal(1, StageSaveFlag.stage04);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage03PosterOutOfOrderBreaksTheChain()
	{
		Start("Stage_03");
		// Poster 03 is clicked third, skipping the platform poster, and shows that poster's plain
		// line. gameflag 0, 1 and 3 must all be false afterwards.
		Do("press SpeakFalse", "click station_Poster02", "press SpeakFalse", "click station_Poster01",
			"press SpeakFalse", "click station_Poster03");
		Assert.StartsWith("\n野良猫出没注意！", Text("speaktext"));
		var js = Js<Game_item_miko>();
		Assert.False(js.gameflag[0] || js.gameflag[1] || js.gameflag[3]);
		NoErrors();
	}

	[Fact]
	public void SpiritMeetingUnlocksStage10neoAndTellsItsStory()
	{
		// stage10sio is set at Start. miko shows after six presses and 2 s and is gone after
		// thirteen more. One last press and 0.8 s make stageselect the first level loaded.
		Start("Stage_03sssio");
		Assert.Equal(1, StageSaveFlag.stage10sio);
		Do(Times(6, "press speaknext"));
		Do("wait 2");
		Assert.True(Active("miko"));
		Assert.Contains("無事にここの謎を解いて", Text("speaktext"));
		Do(Times(13, "press speaknext"));
		Do("wait 2");
		Assert.False(Active("miko"));
		Assert.Contains("……う…ミコ…", Text("speaktext"));
		Do("press speaknext", "wait 0.8");
		Assert.Equal("stageselect", Levels[0]);
		NoErrors();
	}

	[Fact]
	public void Stage03ifMinamiStopsTheDoppelSystemAndTalksToSio()
	{
		// The Passward2 board here sets Game_item_twin flag 1. chara_neo then greets, and five
		// speaknext2 presses and 2 s save stageEDif.
		Start("Stage_03if");
		Do("press SpeakFalse", "click PassTV");
		Assert.Contains("ドッペルシステムを停止させるには", Text("speaktext"));
		Do("type ward01 デバッグ", "press Passward2.PASS");
		Assert.True(Js<Game_item_twin>().gameflag[1]);
		Do("press SpeakFalse", "click chara_neo");
		Assert.Equal("おっすおっす", Text("speaktext"));
		Do(Times(5, "press speaknext2"));
		Do("wait 2");
		Assert.Equal(1, StageSaveFlag.stageEDif);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage03ifSioOnlyHintsBeforeThePassword()
	{
		Start("Stage_03if");
		// Without the password, chara_neo gives the startled opening line instead.
		Do("press SpeakFalse", "click chara_neo");
		Assert.StartsWith("うおっ！誰だお前…？", Text("speaktext"));
		NoErrors();
	}

	[Fact]
	public void Stage04FlowerbedRaisesTheCatSuitThatLetsMikoPass()
	{
		Start("Stage_04");
		Assert.False(Active("box"));
		// The box click before the flowerbed must leave the suit's name out of everything Seen
		// holds.
		Do("press SpeakFalse", "click obj_box");
		Assert.DoesNotContain("着ぐるみ", Seen.ToString());
		// The squares are touched in order 0 to 7. Each of the first seven touches shows the next
		// square and hides the current one, and after the eighth the box line shows.
		for (int k = 0; k < 8; k++)
		{
			Do($"touch chara_miko2 FlagBox[{k}]");
			if (k < 7) Assert.True(Active($"FlagBox[{k + 1}]") && !Active($"FlagBox[{k}]"));
		}
		Assert.Contains("花壇の中央に箱が出てきた！", Text("speaktext"));
		Assert.True(Active("box"));
		Do("press SpeakFalse", "click obj_box");
		Assert.Contains("着ぐるみを手に入れた！", Text("speaktext"));
		// The cat speaks only with equip_2 worn, as Stage04CatOnlyMewsWithoutTheSuit shows, and
		// next01off is hidden after the talk.
		Do("press SpeakFalse", "press aa.equip_2", "click chara_cat");
		Assert.StartsWith("にゃ？僕の言葉がわかるにゃか？", Text("speaktext"));
		Assert.False(Active("next01off"));
		Do("press SpeakFalse", "touch chara_miko2", "wait 2");
		Assert.Equal(1, StageSaveFlag.stage05);
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage04CatOnlyMewsWithoutTheSuit()
	{
		Start("Stage_04");
		Do("press SpeakFalse", "click chara_cat");
		Assert.Contains("灰色の猫がいる…野良猫だろう", Text("speaktext"));
		NoErrors();
	}

	[Fact]
	public void Stage04iMinamiGetsTheCartridgeBackAndBothHeroinesOpenTheCorridor()
	{
		Start("Click_Stage04i");
		Assert.False(Active("carpet"));
		// carpet stays hidden until runaru's seven-press talk sets Game_item gameflag 1. With miko
		// in Open_01 and minami in Open_02, the corridor opens and next01off and carpet hide. Back
		// on miko, the exit shows stageclear by 1 s and loads stageselect by 2 s.
		Do("press SpeakFalse", "press CHANGE", "click chara_runaru");
		Assert.Equal("おっすー！", Text("speaktext"));
		Do(Times(7, "press speaknext"));
		Assert.True(Js<Game_item>().gameflag[1]);
		Assert.True(Active("carpet"));
		Do("press SpeakFalse", "touch chara_miko Open_01", "touch chara_minami Open_02", "wait 0.1");
		Assert.Equal("[FFFD77]廊下の方への道が開いたようだ…", Text("speaktext"));
		Assert.False(Active("next01off") || Active("carpet"));
		Do("leave chara_miko Open_01", "leave chara_minami Open_02", "press SpeakFalse", "press CHANGE",
			"touch chara_miko", "wait 1");
		Assert.True(Active("stageclear"));
		Do("wait 1");
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void Stage04iSendsMinamiBackFromTheExit()
	{
		Start("Click_Stage04i");
		// With minami played, the exit returns her to (43.2, 0, -2.1) within 1.2 s and loads
		// nothing.
		Do("press SpeakFalse", "press CHANGE", "touch chara_minami", "wait 1.2");
		Assert.Equal(new Vector3(43.2f, 0, -2.1f), Obj("chara_minami").transform.position);
		Assert.Contains("ミコちゃんじゃないと", Text("speaktext"));
		Assert.Empty(Levels);
		NoErrors();
	}

	[Theory]
	[InlineData("Stage_00sssio", "speaknext")]
	[InlineData("Stage_01ssif", "speaknext2")]
	[InlineData("Stage_02ss", "speaknext")]
	[InlineData("Stage_03sssio", "speaknext")]
	[InlineData("Stage_04ss", "speaknext")]
	public void StoriesIgnoreTapsWithTwoFingers(string scene, string button)
	{
		Start(scene);
		string opening = Text("speaktext");
		// A press with two fingers down must leave the opening line unchanged, and the following
		// press must change it.
		Do("fingers 2", "press " + button);
		Assert.Equal(opening, Text("speaktext"));
		Do("press " + button);
		Assert.NotEqual(opening, Text("speaktext"));
		NoErrors();
	}
}
