using UnityEngine;
using Xunit;

/// <summary>
/// The helpers that sit on stage objects (jobs H1 to H6), each built as its scene would hold it:
/// on its own object, fields filled and shared by name with the stage, driven by the host.
/// </summary>
public partial class HelperTests : GameTest
{
	/// <summary>Starts the scene and lets the panels it makes on `aa` run their Start, as at a scene's load.</summary>
	void Begin(string scene)
	{
		Start(scene);
		Do("wait 0.1");
	}

	/// <summary>The first script of the scene, when the scene is the helper's class name.</summary>
	static Component Helper(string script) { return Obj(script).GetComponent(script); }

	static object Get(Component script, string field) { return script.GetType().GetField(field).GetValue(script); }

	/// <summary>A flag array of the item panel of type PANEL on `aa`, which the stage's controller reads too.</summary>
	static bool[] Panel(string panel, string array = "gameflag") { return (bool[])Get(Obj("aa").GetComponent(panel), array); }

	static string Clip(string audioSource) { return Obj(audioSource).GetComponent<AudioSource>().clip.name; }

	// ---- H1 costume screens ----

	[Fact]
	public void CostumeScreenOnStage01ShowsOwnedItemsAndTheWornCostume()
	{
		Begin("Stage_01");
		Assert.False(Active("itemIcom[0]"));
		Do("press SpeakFalse", "click obj_box", "press SpeakFalse", "press aa.equip_1");
		Assert.True(Active("mk_01"));
		Assert.False(Active("mk_00"));
		Assert.True(Active("itemIcom[0]"));
		Assert.False(Active("itemIcom[1]"));
		Do("press aa.stageselect");
		Assert.Equal("stageselect", Level);
		NoErrors();
	}

	[Theory]
	[InlineData("Click_Stage04i", "aa", 9)]
	[InlineData("Stage_01sio", "aa", 5)]
	[InlineData("Game_item_taro", "Game_item_taro", 3)]
	public void EachCostumeScreenKeepsOneCostumeWorn(string scene, string panel, int slot)
	{
		Begin(scene);
		Assert.True(Active("mk_00"));
		Do($"press {panel}.equip_{slot}");
		Assert.True(Active("mk_0" + slot));
		Assert.False(Active("mk_00"));
		NoErrors();
	}

	[Fact]
	public void TwinCostumeScreenKeepsOneCostumeForEachCharacter()
	{
		Begin("Stage_09");
		Do("press aa.equip_11", "press aa.equip_2");
		Assert.True(Active("mk_02"));
		Assert.True(Active("mk_11"));
		Assert.False(Active("mk_00"));
		Assert.False(Active("mk_06"));
		NoErrors();
	}

	// ---- H2 password boards ----

	[Theory]
	[InlineData("Passward2", "デバッグ", "Game_item_twin", 1, "ドッペルシステムを停止します")]
	[InlineData("Passward3", "ミッシング", "Game_item", 4, "正解です")]
	[InlineData("Passward4", "カタルシス", "Game_item", 5, "正解です")]
	public void EachBoardTakesItsAnswerAndSetsItsFlag(string board, string answer, string panel, int flag, string said)
	{
		Begin(board);
		Do("type ward01 " + answer, $"press {board}.PASS");
		Assert.True(Panel(panel)[flag]);
		Assert.Contains(said, Text("speaktext"));
		Assert.Equal("BGM[0]", Clip("audioSource"));
		NoErrors();
	}

	[Fact]
	public void WrongPasswordClearsTheInputAndSetsNoFlag()
	{
		Begin("Passward");
		Do("type ward01 クエスト？", "press Passward.PASS");
		Assert.False(Panel("Game_item_miko")[1]);
		Assert.Equal("\n[FFFF00]　パスワードエラーです", Text("speaktext"));
		Assert.Equal("", Obj("ward01").GetComponent<UIInput>().value);
		Assert.Equal("タップして入力", Text("passlabel01"));
		Assert.False(Active("passbord01"));
		Assert.Equal("BGM[1]", Clip("audioSource"));
		NoErrors();
	}
}
