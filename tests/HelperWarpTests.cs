/*
 * Tests for the warp gates, push-backs and traps in the partial HelperTests class. Each test
 * starts a helper's scene with Begin and walks a character in with touch, sometimes followed by
 * leave or a wait. It then checks where characters stand, which objects show, what the speech
 * label says, which clip is set and which scene loaded. Push-backs and traps are checked against
 * elapsed time, so every wait sets when the next assertion is read. Each test ends with NoErrors,
 * so a script that threw fails the test even when the checked outcome is right.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public partial class HelperTests
{
	// ---- H3 warps and push-backs ----

	[Fact]
	public void WarpgateSendsTheCharacterThatWalksInToItsPoint()
	{
		// Only chara_taro2 walks in. The second assertion checks that chara_miko2 stays at the
		// zero vector, so the gate moves only the character that entered.
		Begin("Warpgate");
		Do("touch chara_taro2");
		Assert.Equal(new Vector3(3, 0, 7), Obj("chara_taro2").transform.position);
		Assert.Equal(new Vector3(), Obj("chara_miko2").transform.position);
		NoErrors();
	}

	[Theory]
	[InlineData("Warpgate", "chara_neo", 3)]
	[InlineData("Warpgate_frend", "chara_minami", 2)]
	[InlineData("Warpgate_minami", "chara_minami", 1)]
	[InlineData("Warpgate_gacya", "chara_miko", 1)]
	public void EachGateMovesItsCharacterToItsPoint(string gate, string character, float x)
	{
		// Only the x coordinate is compared. For example, Warpgate_frend must put chara_minami at
		// x = 2.
		Begin(gate);
		Do("touch " + character);
		Assert.Equal(x, Obj(character).transform.position.x);
		NoErrors();
	}

	[Fact]
	public void GateLeavesACharacterItDoesNotTake()
	{
		// chara_miko2 walks into the gate, and the check is that chara_miko is still at the zero
		// vector afterwards.
		Begin("Warpgate_minami");
		Do("touch chara_miko2");
		Assert.Equal(new Vector3(), Obj("chara_miko").transform.position);
		NoErrors();
	}

	[Fact]
	public void CountingGateSendsEveryFourthEntryElsewhere()
	{
		Begin("Warpgate_vol");
		// Each of the five passes is a touch followed by a leave, so each one counts as a new
		// entry. The expected list 1, 1, 1, 2, 1 means the fourth entry lands at x = 2 and the
		// fifth lands back at x = 1.
		var landed = new List<float>();
		for (int i = 0; i < 5; i++)
		{
			Do("touch chara_miko2", "leave chara_miko2");
			landed.Add(Obj("chara_miko2").transform.position.x);
		}
		Assert.Equal(new[] { 1f, 1f, 1f, 2f, 1f }, landed);
		NoErrors();
	}

	[Theory]
	[InlineData("Warpgate_dark_in", "chara_miko2", true)]
	[InlineData("Warpgate_dark_out", "chara_taro2", false)]
	public void DarkGatesMoveTheirCharaAndSwitchTheDark(string gate, string character, bool dark)
	{
		// Whichever character enters, the object named chara ends at (4, 0, 0). The dark parameter
		// is darkout's expected state: shown after the in gate, hidden after the out gate.
		Begin(gate);
		Do("touch " + character);
		Assert.Equal(new Vector3(4, 0, 0), Obj("chara").transform.position);
		Assert.Equal(dark, Active("darkout"));
		NoErrors();
	}

	[Fact]
	public void WarpstopFadesPutsMikoBackAndSaysSo()
	{
		// Right after the touch, the fade shows and the joystick script on UIcamera is disabled.
		// After 1.1 s, miko2 stands at (5, 0, 2), the fade is hidden and the label holds exactly
		// the push-back line.
		Begin("Warpstop");
		Do("touch chara_miko2");
		Assert.True(Active("fadein"));
		Assert.False(Obj("UIcamera").GetComponent<puniCon>().enabled);
		Do("wait 1.1");
		Assert.Equal(new Vector3(5, 0, 2), Obj("chara_miko2").transform.position);
		Assert.False(Active("fadein"));
		Assert.Equal("え？戻された？\nうへー不気味ねぇ…\nま…今はこの先に進めないみたいね", Text("speaktext"));
		NoErrors();
	}

	[Theory]
	[InlineData("Warpstop_out", "chara_miko", "他を調べましょ")]
	[InlineData("Warpstop_out_minami", "chara_minami", "ここから出るのはダメ見たいっすね")]
	[InlineData("Warpstop_minami", "chara_miko", "あら？戻された？")]
	[InlineData("Warpstop_minamitrap", "chara_minami", "しまったっす！戻されたっす！")]
	[InlineData("Warpstop_string", "chara_taro2", "line 2")]
	[InlineData("Warpstop_string1", "chara_neo", "line 3")]
	public void EachPushBackReturnsItsCharacterWithItsLine(string stop, string character, string line)
	{
		// Every variant returns its character to (6, 0, 0) within 1.1 s. Contains is used so the
		// label may hold more than the expected line.
		Begin(stop);
		Do("touch " + character, "wait 1.1");
		Assert.Equal(new Vector3(6, 0, 0), Obj(character).transform.position);
		Assert.Contains(line, Text("speaktext"));
		NoErrors();
	}

	[Fact]
	public void OneShotPushBackFiresOnce()
	{
		// chara_neo is pushed back first. A later walk-in by chara_taro2 must leave it at the zero
		// vector, so the push-back acts only once.
		Begin("Warpstop_string1");
		Do("touch chara_neo", "wait 1.1", "leave chara_neo", "touch chara_taro2", "wait 1.1");
		Assert.Equal(new Vector3(6, 0, 0), Obj("chara_neo").transform.position);
		Assert.Equal(new Vector3(), Obj("chara_taro2").transform.position);
		NoErrors();
	}

	[Fact]
	public void MirrorCostumeWarnsOnceThenLeavesTheSchool()
	{
		Begin("Warpstop_out1");
		// With costume 7 worn, the first entry shows a warning and sets Game_item flag 3. The
		// leave lets the second touch count as a new entry, which shows stageclear by 0.6 s and
		// loads stageselect by 2 s in all.
		Do("press aa.equip_7", "touch chara_miko", "wait 1.1", "leave chara_miko");
		Assert.Contains("本当に進んじゃっていいのかしら…？", Text("speaktext"));
		Assert.True(Panel("Game_item")[3]);
		Do("touch chara_miko", "wait 0.6");
		Assert.True(Active("stageclear"));
		Do("wait 1.4");
		Assert.Equal("stageselect", Level);
		NoErrors();
	}

	[Fact]
	public void WithoutTheMirrorCostumeTheSchoolyardStaysLocked()
	{
		// This is the counterpart to the test above: the same walk with no costume worn gives the
		// locked line and leaves flag 3 false.
		Begin("Warpstop_out1");
		Do("touch chara_miko", "wait 1.1");
		Assert.Contains("ここから外で出るのは無理みたいね", Text("speaktext"));
		Assert.False(Panel("Game_item")[3]);
		NoErrors();
	}

	// ---- H4 traps ----

	[Fact]
	public void PoisonTrapEndsTheGame()
	{
		// The line appears at the touch. By 4.5 s the down clip plays and gameover shows, and by
		// 7.5 s in total stageselect has loaded.
		Begin("WarpGameover");
		Do("touch chara_miko");
		Assert.Equal("う！…なんか…苦しい\nも…もうダメ…", Text("speaktext"));
		Do("wait 4.5");
		Assert.Equal("chara_miko@down02", Obj("chara_miko").animation.playing);
		Assert.True(Active("gameover"));
		Do("wait 3");
		Assert.Equal("stageselect", Level);
		NoErrors();
	}

	[Fact]
	public void DoorTrapShutsMikoInAndEndsTheGame()
	{
		// The door shows at once with BGM[3]. The clip changes to BGM[2] by 1.5 s, and stageselect
		// loads by 7 s.
		Begin("WarpGameover1");
		Do("touch chara_miko");
		Assert.True(Active("door"));
		Assert.Equal("BGM[3]", Clip("audioSource"));
		Do("wait 1.5");
		Assert.Equal("BGM[2]", Clip("audioSource"));
		Do("wait 5.5");
		Assert.Equal("stageselect", Level);
		NoErrors();
	}

	[Fact]
	public void MirrorCostumeWalksThroughThePoison()
	{
		// This is the same trap and the same 7.5 s as PoisonTrapEndsTheGame, but with costume 7
		// worn. An empty Levels shows no scene loaded, and the ?? turns a null label text into an
		// empty string for the check.
		Begin("WarpGameover");
		Do("press aa.equip_7", "touch chara_miko", "wait 7.5");
		Assert.Empty(Levels);
		Assert.DoesNotContain("苦しい", Text("speaktext") ?? "");
		NoErrors();
	}
}
