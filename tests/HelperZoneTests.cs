/*
 * Tests for floor zones, step plates, boxes, doors, texture swaps and rigidbody blocks in the
 * partial HelperTests class. Most tests start a helper's scene with Begin and may wear a costume
 * first with press aa.equip_N. They then send a character or collider in with touch and out with
 * leave. Results are read from the flag arrays through Panel, from object activity, sprite and
 * clip names, and from the texture on a renderer's material. Two tests play whole stages, Stage_04
 * and Stage_08taro, to check a path or order rule in place.
 */
using UnityEngine;
using Xunit;

public partial class HelperTests
{
	// ---- H5 boxes, doors, people and floor zones ----

	[Fact]
	public void FlowerBedPathOnStage04TakesNoShortcut()
	{
		// FlagBox[7] is touched before the path starts, and FlagBox[2] is touched out of turn.
		// Neither touch may advance the path: it waits at FlagBox[1], with FlagBox[3] and the box
		// hidden.
		Begin("Stage_04");
		Do("touch chara_miko2 FlagBox[7]", "touch chara_miko2 FlagBox[0]", "leave chara_miko2 FlagBox[0]",
			"touch chara_miko2 FlagBox[2]");
		Assert.True(Active("FlagBox[1]"));
		Assert.False(Active("FlagBox[3]") || Active("box"));
		NoErrors();
	}

	[Fact]
	public void ResetSquareOnStage04StartsThePathAgain()
	{
		// InBoxFlagOFF sets the path back after its first square: FlagBox[0] shows again and
		// FlagBox[1] is hidden.
		Begin("Stage_04");
		Do("touch chara_miko2 FlagBox[0]", "touch chara_miko2 InBoxFlagOFF");
		Assert.True(Active("FlagBox[0]"));
		Assert.False(Active("FlagBox[1]"));
		NoErrors();
	}

	[Theory]
	[InlineData("0 1 2", true)]
	[InlineData("1 0 2", false)]
	public void FlowersOnStage08taroOpenTheBoxOnlyInOrder(string order, bool box)
	{
		Begin("Stage_08taro");
		// The waiter stands at each flower in the given order through ActAt.
		void Water(string flowers)
		{
			foreach (string i in flowers.Split(' ')) ActAt("wait_col", "WoodBox_flower" + i);
		}
		// The first round always waters in the order 0 1 2 with costume 3 worn. The ground click
		// then sets Game_item_miko flag 0 while the box stays hidden. Only the second round uses
		// the order under test, and the box shows only for 0 1 2.
		Do("press SpeakFalse", "press aa.equip_3");
		Water("0 1 2");
		Do("click ground", "wait 1");
		Assert.True(Panel("Game_item_miko")[0]);
		Assert.False(Active("box"));
		Water(order);
		Do("click ground");
		Assert.Equal(box, Active("box"));
		NoErrors();
	}

	[Theory]
	[InlineData("InBoxFlag", "Game_item_twin", "chara_miko2", 4, -1)]
	[InlineData("InBoxText", "Game_item_twin", "chara_taro2", 5, -1)]
	[InlineData("Open_01", "Game_item", "chara_minami", 2, -1)]
	[InlineData("Open_02", "Game_item", "chara_miko", 3, -1)]
	[InlineData("sioway_OPEN", "Game_item_twin", "chara_miko2", 1, 4)]
	public void StandingInAZoneHoldsItsFlagUntilLeaving(string zone, string panel, string character, int flag, int costume)
	{
		// held is read while the character is inside, and the flag must be false after the leave.
		// A costume of -1 means nothing is worn; only sioway_OPEN wears costume 4 first.
		Begin(zone);
		if (costume >= 0) Do("press aa.equip_" + costume);
		Do("touch " + character);
		bool held = Panel(panel)[flag];
		Do("leave " + character);
		Assert.True(held);
		Assert.False(Panel(panel)[flag]);
		NoErrors();
	}

	[Theory]
	[InlineData("InBoxFlagON_sio", "Game_item_sio", "chara_neo", 1)]
	[InlineData("InBoxFlagON_twin", "Game_item_twin", "chara_miko2", 3)]
	public void StepPlateSetsItsFlagAndGoesOut(string plate, string panel, string character, int num)
	{
		// A single touch, with no leave, must set flag num, hide the plate's col object and set
		// clip BGM[0].
		Begin(plate);
		Do("touch " + character);
		Assert.True(Panel(panel)[num]);
		Assert.False(Active("col"));
		Assert.Equal("BGM[0]", Clip("audioSource"));
		NoErrors();
	}

	[Fact]
	public void NeosPlateIgnoresMiko()
	{
		// chara_miko2 on Neo's plate changes nothing: flag 1 stays false and col stays shown.
		Begin("InBoxFlagON_sio");
		Do("touch chara_miko2");
		Assert.False(Panel("Game_item_sio")[1]);
		Assert.True(Active("col"));
		NoErrors();
	}

	[Theory]
	[InlineData("InBoxTrue", -1, "chara_miko2", "cube", true, true)]
	[InlineData("InBoxFalse", -1, "chara_miko2", "cube", false, false)]
	[InlineData("InBoxWhite", -1, "chara_miko", "cube", true, true)]
	[InlineData("InBoxFlagGhost", 11, "chara_taro2", "ghost", true, false)]
	[InlineData("WoodBox_flag", -1, "china_col", "flag", true, true)]
	[InlineData("WoodBox_sister", -1, "sister_col", "flag", true, true)]
	[InlineData("WoodBox_kickspeak", -1, "china_col", "speak", true, true)]
	[InlineData("WoodMan_wolf", -1, "combat_col", "flagon", true, true)]
	[InlineData("Shine_on", -1, "chara_miko2", "shine", true, false)]
	[InlineData("darkroom", -1, "chara_miko", "black", true, false)]
	[InlineData("darkroom", 4, "chara_miko", "black", false, false)]
	[InlineData("Tatamiopen", 1, "chara_miko", "door", false, true)]
	[InlineData("Tatamiopen", -1, "chara_miko", "door", true, true)]
	public void EachZoneShowsOrHidesItsObject(string zone, int costume, string who, string thing, bool inside, bool afterLeaving)
	{
		// Each row gives the object's active state while inside and after leaving, and -1 means no
		// costume. For example, darkroom shows black with nothing worn but not with costume 4.
		// Tatamiopen hides door while inside only when costume 1 is worn, and shows it after
		// leaving in both rows.
		Begin(zone);
		if (costume >= 0) Do("press aa.equip_" + costume);
		Do("touch " + who);
		Assert.Equal(inside, Active(thing));
		Do("leave " + who);
		Assert.Equal(afterLeaving, Active(thing));
		NoErrors();
	}

	[Theory]
	[InlineData(0, "dark_print01", 4)]
	[InlineData(3, "dark_print02", 5)]
	public void WardShowsThePrintOfTheWornCostume(int costume, string print, int flag)
	{
		// Costume 0 maps to dark_print01 and Game_item flag 4. Costume 3 maps to dark_print02 and
		// flag 5. itempic shows in both cases.
		Begin("Wardopen");
		Do($"press aa.equip_{costume}", "touch chara_miko");
		Assert.True(Active("itempic"));
		Assert.Equal(print, Sprite("picturesprite_item"));
		Assert.True(Panel("Game_item")[flag]);
		NoErrors();
	}

	[Fact]
	public void MilitaryCostumeOnTheManSetsItsFlag()
	{
		Begin("WoodMan_clear");
		Do("touch combat_col");
		Assert.True(Panel("Game_item_miko")[5]);
		NoErrors();
	}

	[Fact]
	public void FlowerOpenedByTheWaiterSetsItsFlag()
	{
		Begin("WoodBox_flower");
		Do("touch wait_col");
		Assert.True(Panel("Game_item_miko")[7]);
		Assert.Equal("flower@open", Obj("flower").animation.playing);
		NoErrors();
	}

	[Fact]
	public void DroppedBoxLandsWhereItIsSent()
	{
		// Pressing drop and waiting 1.1 s must leave obj at (1, 2, 3) with clip BGM[0].
		Begin("WoodBox_move2");
		Do("press drop", "wait 1.1");
		Assert.Equal(new Vector3(1, 2, 3), Obj("obj").transform.position);
		Assert.Equal("BGM[0]", Clip("audioSource"));
		NoErrors();
	}

	[Fact]
	public void NunsShineFlashesOnce()
	{
		Begin("WoodBox_sister2");
		// fadein2 shows on the press and is hidden again within 1 s, with its TweenAlpha's forward
		// left false.
		Do("press shine");
		Assert.True(Active("fadein2"));
		Do("wait 1");
		Assert.False(Active("fadein2"));
		Assert.False(Obj("fadein2").GetComponent<TweenAlpha>().forward);
		Assert.Equal("BGM[0]", Clip("audioSource"));
		NoErrors();
	}

	[Fact]
	public void ThirdCatActionSlidesTheDoorOpen()
	{
		Begin("WoodDoor_cat");
		// Three touch-and-leave pairs give three actions. The door must not move at once, and it
		// reaches the open point only after 5.7 s.
		for (int i = 0; i < 3; i++) Do("touch cat_col", "leave cat_col");
		Assert.Equal(new Vector3(), Obj("Door").transform.position);
		Do("wait 5.7");
		Assert.Equal(new Vector3(54.941f, 0.754f, -0.046f), Obj("Door").transform.position);
		NoErrors();
	}

	[Theory]
	[InlineData("InBoxEnd1", "speaknext2", "あれ？\nなんかあっさり戻ってこれたわ", 1)]
	[InlineData("InBoxEnd2", "speaknext4", "やれやれ…ただいま", 0)]
	public void ClosingTalkEndsAtStageSelect(string box, string next, string first, int saved)
	{
		Begin(box);
		Do("touch chara_miko");
		Assert.Equal(first, Text("speaktext"));
		// Nine presses of the box's own next button and 2 s end at stageselect. saved is the
		// required StageSaveFlag.stage10 value: 1 after InBoxEnd1, 0 after InBoxEnd2.
		for (int i = 0; i < 9; i++) Do($"press {box}.{next}");
		Do("wait 2");
		Assert.Equal("stageselect", Level);
		Assert.Equal(saved, StageSaveFlag.stage10);
		NoErrors();
	}

	// ---- H6 texture swaps and bodies ----

	[Fact]
	public void ChinaDressChangesMikosLookOnStage01()
	{
		Begin("Stage_01");
		// The script is taken before any press. Assert.Same compares texture references:
		// playerTexture2 while the china dress (equip_1) is worn, and playerTexture1 again after
		// costume 0.
		var skin = Script<Texchange_train>();
		Do("press SpeakFalse", "click obj_box", "press SpeakFalse", "press aa.equip_1");
		Assert.Same(skin.playerTexture2, skin.renderer.material.mainTexture);
		Do("press aa.equip_0");
		Assert.Same(skin.playerTexture1, skin.renderer.material.mainTexture);
		NoErrors();
	}

	[Fact]
	public void SkinFollowsTheWornCostume()
	{
		Begin("Texchange");
		var skin = Script<Texchange>();
		Do("press aa.equip_4");
		Assert.Same(skin.playerTexture2, skin.renderer.material.mainTexture);
		NoErrors();
	}

	[Fact]
	public void MirrorSkinIsSetAtStart()
	{
		// No action is taken, so playerTexture1 must already be on the material after Begin's 0.1
		// s wait.
		Begin("Texchange_mir");
		var skin = Script<Texchange_mir>();
		Assert.Same(skin.playerTexture1, skin.renderer.material.mainTexture);
		NoErrors();
	}

	[Fact]
	public void DoctorCoatStepsThroughItsLooksOnEachAction()
	{
		Begin("Texchange_docter");
		var skin = Script<Texchange_docter>();
		// With costume 1 the look starts at playerTexture1. An action at docter_col moves it to
		// playerTexture2 after 0.3 s, and a later action at wait_col leaves it there.
		Do("press aa.equip_1");
		Assert.Same(skin.playerTexture1, skin.renderer.material.mainTexture);
		Do("touch docter_col", "leave docter_col", "wait 0.3");
		Assert.Same(skin.playerTexture2, skin.renderer.material.mainTexture);
		Do("touch wait_col", "leave wait_col", "wait 0.3");
		Assert.Same(skin.playerTexture2, skin.renderer.material.mainTexture);
		NoErrors();
	}

	[Theory]
	[InlineData("Rididbody_on", 8, true)]
	[InlineData("Rididbody_on", 1, false)]
	[InlineData("Rididbody_on_twin", 7, true)]
	public void BlockMovesOnlyForItsCostume(string block, int costume, bool moves)
	{
		Begin(block);
		Component body = Helper(block);
		Do("press aa.equip_" + costume);
		// The constraints tell whether the block can slide: when it moves, only Y position and the
		// three rotations are frozen, otherwise FreezeAll. Rididbody_on moves for costume 8 but
		// not for 1, and the twin block moves for 7.
		var expected = moves
			? RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY
			: RigidbodyConstraints.FreezeAll;
		Assert.Equal(expected, body.rigidbody.constraints);
		NoErrors();
	}
}
