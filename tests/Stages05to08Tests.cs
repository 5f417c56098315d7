/*
 * Plays stages 05 to 08, their taro variants and a set of cut scenes by passing scripted command
 * strings to Do. Each test checks the outcome through the dialogue in speaktext, which objects are
 * active, component fields, and the static StageSaveFlag fields that record unlocked stages. A
 * winning route ends by asserting the next stage's flag, the return to stageselect and NoErrors. A
 * failing route checks the refusal line and that a progress flag stayed unset. Where a scene opens
 * with dialogue, the test first closes it with "press SpeakFalse", and it closes each later
 * dialogue the same way before the next click.
 */
using UnityEngine;
using Xunit;

public class Stages05to08Tests : GameTest
{
	/// <summary>
	/// Reads the Game_item_miko component on object aa, whose gameflag and item arrays the later
	/// tests index to confirm a step did or did not register.
	/// </summary>
	static Game_item_miko Costumes() { return Obj("aa").GetComponent<Game_item_miko>(); }

	[Fact]
	public void Stage05CatsShowTheDoorThatOpensToThreeMeows()
	{
		Start("Stage_05");
		WoodDoor_cat door = Script<WoodDoor_cat>();
		// equip_2 is the costume the cats respond to; the next test shows equip_1 gets only a
		// generic reply and leaves chara_cat1 hidden.
		Do("press SpeakFalse", "press aa.equip_2");
		// Talks to the four cats in order and closes each reply, so every cat has spoken once
		// before chara_cat3 is clicked a second time for the hint.
		foreach (string cat in new[] { "chara_cat", "chara_cat1", "chara_cat2", "chara_cat3" })
			Do("click " + cat, "press SpeakFalse");
		Do("click chara_cat3");
		Assert.Contains("３回鳴くと扉が開く", Text("speaktext"));
		Do("press SpeakFalse");
		// Each ActAt on cat_col at the door counts one meow in door.val, so two actions give 2 and
		// the third opens the door.
		ActAt("cat_col", "WoodDoor_cat");
		ActAt("cat_col", "WoodDoor_cat");
		Assert.Equal(2, door.val);
		ActAt("cat_col", "WoodDoor_cat");
		// The wait gives the door time to finish moving before its x position is compared to three
		// decimal places.
		Do("wait 5");
		Assert.Equal(54.941f, door.Door.transform.position.x, 3);
		Do("touch chara_miko2", "wait 2");
		Assert.Equal(1, StageSaveFlag.stage06);
		Assert.Equal("stageselect", Level);
		NoErrors();
	}

	[Fact]
	public void Stage05CatWithoutTheCatSuitOnlyMeows()
	{
		Start("Stage_05");
		// Same cat click as the main route but with equip_1, which gets the stray-cat reply
		// instead of starting the chain.
		Do("press SpeakFalse", "press aa.equip_1", "click chara_cat");
		Assert.Contains("野良猫だろう", Text("speaktext"));
		Assert.False(Active("chara_cat1"));
	}

	[Fact]
	public void Stage05iShadowTalkEndsTheStoryWithoutAFlag()
	{
		Start("Click_Stage05i");
		Do("press SpeakFalse", "click chara_miko2");
		Assert.Contains("これは…私…？", Text("speaktext"));
		// 14 presses after the first line reach the closing line, and one more press plus the wait
		// leaves the scene without setting stage06.
		Do(Times(14, "press speaknext"));
		Assert.Contains("ふふふ…", Text("speaktext"));
		Do("press speaknext", "wait 2");
		Assert.Equal("stageselect", Level);
		Assert.Equal(0, StageSaveFlag.stage06);
		NoErrors();
	}

	[Fact]
	public void Stage05iOthersAnswerOnlyMinami()
	{
		Start("Click_Stage05i");
		Do("press SpeakFalse", "click chara_taromaru");
		// Before CHANGE the click produces an empty speaktext. After CHANGE the same click gives
		// the refusal that only Minami may enter.
		Assert.Equal("", Text("speaktext"));
		Do("press CHANGE", "click chara_taromaru");
		Assert.Contains("ミコちゃんだけしか入れない", Text("speaktext"));
	}

	[Fact]
	public void Stage05taroKeyFromTheClockOpensTheStationDoor()
	{
		Start("Stage_05taro");
		// Box, costume equip_1 and the book come before the watch, and this order yields the
		// station key.
		Do("press SpeakFalse", "click obj_box", "press SpeakFalse", "press aa.equip_1",
			"click station_Book02", "press SpeakFalse", "click station_Watch");
		Assert.Contains("駅舎のカギを見つけた", Text("speaktext"));
		Do("press SpeakFalse", "click platform_Door01");
		Assert.Contains("見つけた鍵を使って扉を開けた", Text("speaktext"));
		Do("press SpeakFalse", "touch chara_taro2", "wait 2");
		Assert.Equal(1, StageSaveFlag.stage06taro);
		Assert.Equal("stageselect", Level);
		NoErrors();
	}

	[Fact]
	public void Stage05taroDoorStaysShutWithoutTheKey()
	{
		Start("Stage_05taro");
		// Clicking the watch without the earlier steps gives no key, so the door refuses and
		// gameflag[3] stays false.
		Do("press SpeakFalse", "click station_Watch", "press SpeakFalse", "click platform_Door01");
		Assert.Contains("扉はがっちりしまっている", Text("speaktext"));
		Assert.False(Costumes().gameflag[3]);
	}

	[Fact]
	public void Stage06ScreensBoxAndGunshotWakeNeo()
	{
		Start("Stage_06");
		// The box is hidden until both game screens have been clicked with equip_1 and the TV with
		// equip_2.
		Assert.False(Active("box"));
		Do("press SpeakFalse", "press aa.equip_1", "click gamehouse_Game01", "click gamehouse_Game02",
			"press aa.equip_2", "click gamehouse_TV");
		Assert.True(Active("box"));
		Do("press SpeakFalse", "click obj_box");
		Assert.Contains("ミリタリー服を手に入れた", Text("speaktext"));
		Do("press SpeakFalse", "press aa.equip_3");
		// With the military suit from the box on equip_3, the action at combat_col is the gunshot
		// that lets chara_neo wake.
		ActAt("combat_col", "WoodMan_clear");
		Do("click chara_neo");
		Assert.Contains("うるせぇなぁ", Text("speaktext"));
		// Three presses finish Neo's lines, and the wait lets the exit to stageselect run.
		Do(Times(3, "press speaknext"));
		Do("wait 2");
		Assert.Equal(1, StageSaveFlag.stage07);
		Assert.Equal("stageselect", Level);
		NoErrors();
	}

	[Fact]
	public void Stage06NeoSleepsThroughAnotherCostumesAction()
	{
		Start("Stage_06");
		Do("press SpeakFalse", "press aa.equip_2");
		// The cat costume's action at the same target leaves Neo asleep and gameflag[6] unset.
		ActAt("cat_col", "WoodMan_clear");
		Do("click chara_neo");
		Assert.Contains("目を覚ます気配がない", Text("speaktext"));
		Assert.False(Costumes().gameflag[6]);
	}

	[Theory]
	[InlineData("Stage_02ss", 15, "異変の地で部の先輩を仲間に")]
	[InlineData("Stage_04ss", 20, "ひょんな揉め事がきっかけで")]
	[InlineData("Stage_06ss", 18, "かつての親友と再会した")]
	[InlineData("Stage_06sstaro", 18, "奇妙な偶然で顔なじみに")]
	[InlineData("BAD_01", 15, "「無謀と勇敢は違う」")]
	[InlineData("BAD_02", 13, "「意味なき脱出」")]
	[InlineData("Stage_09ss", 21, "脱出への活路を見出した二人")]
	public void CutSceneIsToldToItsEnd(string scene, int steps, string last)
	{
		Start(scene);
		// steps counts every line of the scene. For Stage_02ss, 14 presses show the last line
		// while Levels is still empty, and the 15th press loads stageselect exactly once.
		Do(Times(steps - 1, "press speaknext"));
		Assert.Contains(last, Text("speaktext"));
		Assert.Empty(Levels);
		Do("press speaknext");
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void CutSceneIgnoresATwoFingerTap()
	{
		Start("Stage_06ss");
		// With two fingers down the press is ignored, so Click_Stage06SS.val stays at 0.
		Do("fingers 2", "press speaknext");
		Assert.Equal(0, Script<Click_Stage06SS>().val);
	}

	[Fact]
	public void Stage06taroJuiceRevivesMiwa()
	{
		Start("Stage_06taro");
		// Both books must be collected before the bookstand accepts them, and only then does the
		// box hold the merchant costume.
		Do("press SpeakFalse", "click station_Book01", "press SpeakFalse", "click station_Book02", "press SpeakFalse",
			"click office_bookstand");
		Assert.Contains("回収した本を挿しこんで", Text("speaktext"));
		Do("press SpeakFalse", "click obj_box");
		Assert.Contains("商人服を手に入れた", Text("speaktext"));
		// The can only turns up when obj_shine is clicked while the merchant costume on equip_2 is
		// worn.
		Do("press SpeakFalse", "press aa.equip_2", "click obj_shine");
		Assert.Contains("缶ジュースを見つけた", Text("speaktext"));
		Do("press SpeakFalse", "click chara_miwa");
		Assert.Contains("大丈夫！？", Text("speaktext"));
		Do(Times(3, "press speaknext"));
		Do("wait 2");
		Assert.Equal(1, StageSaveFlag.stage07taro);
		Assert.Equal("stageselect", Level);
		NoErrors();
	}

	[Fact]
	public void Stage06taroMiwaAsksForADrinkFirst()
	{
		Start("Stage_06taro");
		Do("press SpeakFalse", "click chara_miwa");
		Assert.Contains("飲み物を求めている", Text("speaktext"));
	}

	[Fact]
	public void Stage07NunsHabitOpensTheWayToTheStation()
	{
		Start("Stage_07");
		Do("press SpeakFalse", "click obj_box");
		Assert.Contains("修道服を手に入れた", Text("speaktext"));
		Do("press SpeakFalse", "press aa.equip_4");
		// Wearing the nun's habit on equip_4 hides next01off, which opens the exit Miko then walks
		// through.
		Assert.False(Active("next01off"));
		Do("touch chara_miko2", "wait 2");
		Assert.Equal(1, StageSaveFlag.stage08);
		Assert.Equal("stageselect", Level);
		NoErrors();
	}

	[Fact]
	public void Stage07BoxIsEmptyTheSecondTime()
	{
		Start("Stage_07");
		// The second click on the same box gives the empty message instead of a second costume.
		Do("press SpeakFalse", "click obj_box", "press SpeakFalse", "click obj_box");
		Assert.Contains("からっぽ！", Text("speaktext"));
	}

	[Fact]
	public void Stage07taroBatteryMakesTheRadioWarnOfAnImpostor()
	{
		Start("Stage_07taro");
		Do("press SpeakFalse");
		// The dustbin needs five clicks, each dialogue closed in turn, before item[2] (the
		// battery) is set.
		for (int i = 0; i < 5; i++) Do("click station_Dustbox", "press SpeakFalse");
		Assert.True(Costumes().item[2]);
		Do("press aa.equip_3", "click chara_homare");
		// Homare's talk uses speaknext, while the radio's lines use the separate speaknext2
		// button.
		Do(Times(4, "press speaknext"));
		Do("press SpeakFalse", "click office_radio");
		Do(Times(2, "press speaknext2"));
		Assert.Contains("偽物がいます", Text("speaktext"));
		Do(Times(2, "press speaknext2"));
		Do("wait 2");
		Assert.Equal(1, StageSaveFlag.stage08taro);
		Assert.Equal("stageselect", Level);
		NoErrors();
	}

	[Fact]
	public void Stage07taroRadioIsFlatWithoutTheBattery()
	{
		Start("Stage_07taro");
		Do("press SpeakFalse", "click office_radio");
		Assert.Contains("電池切れ", Text("speaktext"));
	}

	[Theory]
	[InlineData("Stage_06", "chara_miko2", "stage07")]
	[InlineData("Stage_06taro", "chara_taro2", "stage07taro")]
	[InlineData("Stage_07taro", "chara_taro2", "stage08taro")]
	public void WalkingOutUnlocksTheNextStage(string scene, string character, string next)
	{
		Start(scene);
		Do("press SpeakFalse", "touch " + character, "wait 2");
		// Reads the static StageSaveFlag field named by next through reflection, with null as the
		// target because the field is static, and compares it with 1.
		Assert.Equal(1, typeof(StageSaveFlag).GetField(next).GetValue(null));
		Assert.Equal("stageselect", Level);
		NoErrors();
	}

	[Fact]
	public void Stage08TalkingToTaromaruUnlocksStage09()
	{
		Start("Stage_08");
		Do("press SpeakFalse", "click obj_shine");
		Assert.Contains("こっちを見ている", Text("speaktext"));
		Do("press SpeakFalse", "click chara_taromaru");
		Assert.Contains("タロマル！", Text("speaktext"));
		Do(Times(3, "press speaknext"));
		// Stage 08 needs 2.6 seconds before the switch to stageselect, longer than the two used
		// elsewhere.
		Do("wait 2.6");
		Assert.Equal(1, StageSaveFlag.stage09);
		// Taking the Taromaru route must not also record the bad ending.
		Assert.Equal(0, StageSaveFlag.stageBAD01);
		Assert.Equal("stageselect", Level);
		NoErrors();
	}

	[Theory]
	[InlineData("Stage_08", "chara_miko2")]
	[InlineData("Stage_08taro", "chara_taro2")]
	public void Stage08WalkingOnGivesTheBadEnding(string scene, string walker)
	{
		Start(scene);
		// After one second the bad-ending marker stageclear2 is shown, and after another the flag
		// is set and stageselect loads.
		Do("press SpeakFalse", "touch " + walker, "wait 1");
		Assert.True(Active("stageclear2"));
		Do("wait 1");
		// Stage_08 records stageBAD01 and leaves stage09 at 0, while Stage_08taro records
		// stageBAD02 and leaves stage09taro at 0.
		Assert.Equal(1, scene == "Stage_08" ? StageSaveFlag.stageBAD01 : StageSaveFlag.stageBAD02);
		Assert.Equal(0, scene == "Stage_08" ? StageSaveFlag.stage09 : StageSaveFlag.stage09taro);
		Assert.Equal("stageselect", Level);
	}

	/// <summary>Stage 08B's three bulbs, watered with the waiter's action in the given order.</summary>
	void Water(params int[] order)
	{
		// Water(0, 1, 2) acts at wait_col on WoodBox_flower0, then 1, then 2. Clicking chara_cat
		// and waiting 0.6 then ends the round.
		foreach (int i in order) ActAt("wait_col", "WoodBox_flower" + i);
		Do("click chara_cat", "wait 0.6");
	}

	[Fact]
	public void Stage08taroBulbsInOrderBringMikoBack()
	{
		Start("Stage_08taro");
		Do("press SpeakFalse", "click obj_box", "click chara_miko2");
		// Clicking chara_miko2 here opens no dialogue, since speak stays inactive.
		Assert.False(Active("speak"));
		Do("press aa.equip_3");
		// One round in order is not enough, because the box stays hidden until a second round of
		// 0, 1, 2.
		Water(0, 1, 2);
		Assert.False(Active("box"));
		Water(0, 1, 2);
		Assert.True(Active("box"));
		Assert.False(Active("chara_miko"));
		Do("press SpeakFalse", "click obj_box");
		Assert.Contains("西洋甲冑を手に入れた", Text("speaktext"));
		// Opening the box for the western armour is what brings chara_miko back into view.
		Assert.True(Active("chara_miko"));
		Do("press SpeakFalse", "click chara_miko2");
		Do(Times(3, "press speaknext"));
		Do("wait 2.6");
		Assert.Equal(1, StageSaveFlag.stage09taro);
		Assert.Equal("stageselect", Level);
		NoErrors();
	}
}
