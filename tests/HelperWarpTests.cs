using System.Collections.Generic;
using UnityEngine;
using Xunit;

public partial class HelperTests
{
	// ---- H3 warps and push-backs ----

	[Fact]
	public void WarpgateSendsTheCharacterThatWalksInToItsPoint()
	{
		Begin("Warpgate");
		var gate = Script<Warpgate>();
		gate.chara = Engine.Placeholder("chara_miko2");
		gate.chara1 = Engine.Placeholder("chara_taro2");
		gate.warp = new Vector3(3, 0, 7);
		Do("touch chara_taro2");
		Assert.Equal(gate.warp, Obj("chara_taro2").transform.position);
		Assert.Equal(new Vector3(), Obj("chara_miko2").transform.position);
		NoErrors();
	}

	[Theory]
	[InlineData("Warpgate", "chara_neo", "chara2", "warp")]
	[InlineData("Warpgate_frend", "chara_minami", "chara3", "warp2")]
	[InlineData("Warpgate_minami", "chara_minami", "chara2", "warp")]
	[InlineData("Warpgate_gacya", "chara_miko", "chara", "warp")]
	public void EachGateMovesItsCharacterToItsPoint(string gate, string character, string field, string point)
	{
		Begin(gate);
		Component script = Helper(gate);
		Set(script, field, Engine.Placeholder(character));
		Set(script, "warp", new Vector3(1, 0, 0));
		if (point == "warp2") Set(script, "warp2", new Vector3(2, 0, 0));
		Do("touch " + character);
		Assert.Equal(Get(script, point), Obj(character).transform.position);
		NoErrors();
	}

	[Fact]
	public void GateLeavesACharacterItDoesNotTake()
	{
		Begin("Warpgate_minami");
		var gate = Script<Warpgate_minami>();
		gate.chara = Engine.Placeholder("chara_miko2");
		gate.warp = new Vector3(1, 0, 0);
		Do("touch chara_miko2");
		Assert.Equal(new Vector3(), Obj("chara_miko2").transform.position);
		NoErrors();
	}

	[Fact]
	public void CountingGateSendsEveryFourthEntryElsewhere()
	{
		Begin("Warpgate_vol");
		var gate = Script<Warpgate_vol>();
		gate.chara = Engine.Placeholder("chara_miko2");
		gate.warp = new Vector3(1, 0, 0);
		gate.warp2 = new Vector3(2, 0, 0);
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
		Begin(gate);
		Set(Helper(gate), "warp", new Vector3(4, 0, 0));
		Obj("darkout").SetActive(!dark);
		Do("touch " + character);
		Assert.Equal(new Vector3(4, 0, 0), Obj("chara").transform.position);
		Assert.Equal(dark, Active("darkout"));
		NoErrors();
	}

	[Fact]
	public void WarpstopFadesPutsMikoBackAndSaysSo()
	{
		Begin("Warpstop");
		var stop = Script<Warpstop>();
		stop.mainchara = Engine.Placeholder("chara_miko2");
		stop.warp = new Vector3(5, 0, 2);
		Do("touch chara_miko2");
		Assert.True(Active("fadein"));
		Assert.False(Obj("UIcamera").GetComponent<puniCon>().enabled);
		Do("wait 1.1");
		Assert.Equal(stop.warp, Obj("chara_miko2").transform.position);
		Assert.False(Active("fadein"));
		Assert.Equal("え？戻された？\nうへー不気味ねぇ…\nま…今はこの先に進めないみたいね", Text("speaktext"));
		NoErrors();
	}

	[Theory]
	[InlineData("Warpstop_out", "chara_miko", "mainchara", "他を調べましょ")]
	[InlineData("Warpstop_out_minami", "chara_minami", "mainchara2", "ここから出るのはダメ見たいっすね")]
	[InlineData("Warpstop_minami", "chara_miko", "mainchara", "あら？戻された？")]
	[InlineData("Warpstop_minamitrap", "chara_minami", "mainchara2", "しまったっす！戻されたっす！")]
	[InlineData("Warpstop_string", "chara_taro2", "mainchara2", "line 2")]
	[InlineData("Warpstop_string1", "chara_neo", "mainchara3", "line 3")]
	public void EachPushBackReturnsItsCharacterWithItsLine(string stop, string character, string field, string line)
	{
		Begin(stop);
		Component script = Helper(stop);
		Set(script, field, Engine.Placeholder(character));
		Set(script, "warp", new Vector3(6, 0, 0));
		if (stop.StartsWith("Warpstop_string"))
			for (int i = 1; i <= 3; i++) Set(script, i == 1 ? "serifu" : "serifu" + i, "line " + i);
		Do("touch " + character, "wait 1.1");
		Assert.Equal(new Vector3(6, 0, 0), Obj(character).transform.position);
		Assert.Contains(line, Text("speaktext"));
		NoErrors();
	}

	[Fact]
	public void OneShotPushBackFiresOnce()
	{
		Begin("Warpstop_string1");
		var stop = Script<Warpstop_string1>();
		stop.mainchara3 = Engine.Placeholder("chara_neo");
		stop.warp = new Vector3(6, 0, 0);
		Do("touch chara_neo", "wait 1.1", "leave chara_neo");
		Obj("chara_neo").transform.position = new Vector3();
		Do("touch chara_neo", "wait 1.1");
		Assert.Equal(new Vector3(), Obj("chara_neo").transform.position);
		NoErrors();
	}

	[Fact]
	public void MirrorCostumeWarnsOnceThenLeavesTheSchool()
	{
		Begin("Warpstop_out1");
		Obj("stageclear").SetActive(false);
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
		Begin("WarpGameover");
		Obj("gameover").SetActive(false);
		Do("touch chara_miko");
		Assert.Equal("う！…なんか…苦しい\nも…もうダメ…", Text("speaktext"));
		Do("wait 4.5");
		Assert.Equal("chara_miko@down02", Obj("mainchara").animation.playing);
		Assert.True(Active("gameover"));
		Do("wait 3");
		Assert.Equal("stageselect", Level);
		NoErrors();
	}

	[Fact]
	public void DoorTrapShutsMikoInAndEndsTheGame()
	{
		Begin("WarpGameover1");
		Obj("door").SetActive(false);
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
		Begin("WarpGameover");
		Do("press aa.equip_7", "touch chara_miko", "wait 7.5");
		Assert.Empty(Levels);
		Assert.DoesNotContain("苦しい", Text("speaktext") ?? "");
		NoErrors();
	}
}
