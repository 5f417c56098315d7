/*
 * Tests the stage-select menu and the screens around it: chapter codes loading their scenes, flags
 * revealing stage icons, the sound toggle, cancel and quit, progress kept across a restart, and
 * the cache screen's fade. MenuTest supplies reflection helpers. Set writes static StageSaveFlag
 * fields. Fields lists a script's GameObject field names by prefix. Names and Shown build two
 * lists sorted the same way, so expected and active icons compare as equal arrays. Each test
 * starts a scene, drives it through Do, then checks Levels, object state and NoErrors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Helpers for the escape game's menu screens.</summary>
public abstract class MenuTest : GameTest
{
	/// <summary>Sets the named progress flags (space-separated) to 1, as a save that holds them.</summary>
	protected static void Set(string flags)
	{
		// Empty entries are dropped, so extra spaces are harmless. GetField finds public fields
		// only, and the null target works because the flags are static. A misspelled flag name
		// yields no field, so the test throws instead of passing quietly.
		foreach (string f in flags.Split(' ', StringSplitOptions.RemoveEmptyEntries))
			typeof(StageSaveFlag).GetField(f).SetValue(null, 1);
	}

	/// <summary>The names of a script's GameObject fields that start so.</summary>
	protected static string[] Fields<T>(string prefix)
	{
		// Only public fields of type GameObject count. Reflection order is not relied on, because
		// Shown sorts the result.
		return typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name.StartsWith(prefix)).Select(f => f.Name).ToArray();
	}

	/// <summary>
	/// For example, Names("stageicon_", "01 03 02ss") gives stageicon_01, stageicon_02ss,
	/// stageicon_03. This uses the same OrderBy as Shown, so equal sets give equal arrays.
	/// </summary>
	protected static string[] Names(string prefix, string suffixes)
	{
		return suffixes.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(s => prefix + s).OrderBy(s => s).ToArray();
	}

	/// <summary>
	/// Keeps only the names whose object Active reports as active.
	/// </summary>
	protected static string[] Shown(IEnumerable<string> names) { return names.Where(Active).OrderBy(s => s).ToArray(); }
}

public class TitleSelectTests : MenuTest
{
	[Fact]
	public void ClearingStage01ShowsTheNextIconAndTheGalleryShowsItsEntry()
	{
		Start("Title");
		// Plays through stage 01 up to its clear. The wait lets the result register before the
		// icon and gallery checks on the Seen text.
		Do("press GAMESTART", "press Stage_01", "press Select_OK", "click obj_box", "touch chara_miko2", "wait 2");
		Assert.Contains("stageicon_02 shown", Seen.ToString());
		Assert.DoesNotContain("stageicon_03 shown", Seen.ToString());
		Do("press Archive", "press Archive01");
		Assert.Contains("arc01 shown", Seen.ToString());
		NoErrors();
	}

	[Fact]
	public void ProgressSavedByStageSelectComesBackAfterARestart()
	{
		// Every public static flag except soundONOFF is set to 1. The music setting therefore
		// keeps its value while every progress flag is saved.
		FieldInfo[] flags = typeof(StageSaveFlag).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.Name != "soundONOFF").ToArray();
		Start("Title");
		foreach (FieldInfo f in flags) f.SetValue(null, 1);
		// Stage select is opened before the restart so the flags have been through it. After the
		// restart each one must still read 1, and GAMESTART must skip the opening.
		Do("press GAMESTART");
		Restart("Title");
		Assert.All(flags, f => Assert.Equal(1, f.GetValue(null)));
		Do("press GAMESTART");
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Theory]
	[InlineData("BGMBOX", "audioSource", 0)]
	[InlineData("BGMBOX", "audioSource", 1)]
	[InlineData("stageselect", "audioSource2", 0)]
	[InlineData("stageselect", "audioSource2", 1)]
	[InlineData("Archive", "audioSource2", 0)]
	[InlineData("Archive", "audioSource2", 1)]
	public void SoundFlagPlaysOrSilencesTheMusicAtStart(string scene, string source, int sound)
	{
		// The flag is set before Start so the scene sees it at startup. With 0 the music plays
		// unmuted and BGMBOX stays active. With 1 it is muted, not playing, and BGMBOX is
		// inactive.
		StageSaveFlag.soundONOFF = sound;
		Start(scene);
		AudioSource music = Obj(source).GetComponent<AudioSource>();
		Assert.Equal(sound == 0, music.isPlaying);
		Assert.Equal(sound == 1, music.mute);
		Assert.Equal(sound == 0, Active("BGMBOX"));
		NoErrors();
	}

	[Fact]
	public void ChapterButtonAndOkLoadTheChapter()
	{
		Start("stageselect");
		Do("press Stage_01");
		Assert.True(Active("stagemessage"));
		Assert.Equal("ステージ01\n   「はじまりの電車」", Text("stagetext"));
		Do("press Select_OK");
		Assert.Equal("Stage_01", Levels[0]);
		NoErrors();
	}

	/// <summary>
	/// Most codes load a scene of the same name. These rows also cover the ones that map elsewhere,
	/// such as Stage_00 to OP, BAD_08 to BAD_01, Stage_ED to ED_02 and Stage_hint to Hint.
	/// </summary>
	[Theory]
	[InlineData("Stage_00", "OP")]
	[InlineData("Stage_02", "Stage_02")]
	[InlineData("Stage_02ss", "Stage_02ss")]
	[InlineData("Stage_03", "Stage_03")]
	[InlineData("Stage_04", "Stage_04")]
	[InlineData("Stage_04ss", "Stage_04ss")]
	[InlineData("Stage_05", "Stage_05")]
	[InlineData("Stage_05taro", "Stage_05taro")]
	[InlineData("Stage_06", "Stage_06")]
	[InlineData("Stage_06taro", "Stage_06taro")]
	[InlineData("Stage_SS06", "Stage_06ss")]
	[InlineData("Stage_SS06taro", "Stage_06sstaro")]
	[InlineData("Stage_07", "Stage_07")]
	[InlineData("Stage_07taro", "Stage_07taro")]
	[InlineData("Stage_08", "Stage_08")]
	[InlineData("Stage_08taro", "Stage_08taro")]
	[InlineData("BAD_08", "BAD_01")]
	[InlineData("BAD_08taro", "BAD_02")]
	[InlineData("Stage_09", "Stage_09")]
	[InlineData("Stage_SS09", "Stage_09ss")]
	[InlineData("Stage_10", "Stage_10")]
	[InlineData("Stage_11", "Stage_11")]
	[InlineData("Stage_12", "Stage_12")]
	[InlineData("Stage_ED", "ED_02")]
	[InlineData("Stage_EDa", "ED_01")]
	[InlineData("Stage_SS00sio", "Stage_00sssio")]
	[InlineData("Stage_01sio", "Stage_01sio")]
	[InlineData("Stage_02sio", "Stage_02sio")]
	[InlineData("Stage_SS03sio", "Stage_03sssio")]
	[InlineData("Stage_SS10sio", "Stage_10sssio")]
	[InlineData("Stage_11sio", "Stage_11sio")]
	[InlineData("Stage_12sio", "Stage_12sio")]
	[InlineData("Stage_EDtrue", "ED_03")]
	[InlineData("Stage_ifSS", "Stage_01ssif")]
	[InlineData("Stage_02if", "Stage_02if")]
	[InlineData("Stage_03if", "Stage_03if")]
	[InlineData("Stage_EDif", "ED_04")]
	[InlineData("Stage_EX", "Stage_EX")]
	[InlineData("Stage_EX2", "Stage_EX2")]
	[InlineData("Stage_hint", "Hint")]
	public void EveryChapterCodeLoadsItsScene(string button, string scene)
	{
		Start("stageselect");
		Do("press " + button, "press Select_OK");
		Assert.Equal(scene, Levels[0]);
		NoErrors();
	}

	/// <summary>
	/// These codes still open the dialog, but OK neither loads a scene nor quits.
	/// </summary>
	[Theory]
	[InlineData("BAD_11")]
	[InlineData("Stage_EX3")]
	[InlineData("Stage_EX4")]
	[InlineData("Stage_omake")]
	public void CodesWithoutABranchLoadNothing(string button)
	{
		Start("stageselect");
		Do("press " + button, "press Select_OK");
		Assert.True(Active("stagemessage"));
		Assert.Empty(Levels);
		Assert.False(host.Quit);
		NoErrors();
	}

	[Fact]
	public void CancelClosesTheDialog()
	{
		Start("stageselect");
		Do("press Stage_02", "press Select_NO");
		Assert.False(Active("stagemessage"));
		// Cancelling must leave Click_Select's audioSource on the clip named BGM[1].
		Assert.Equal("BGM[1]", Script<Click_Select>().audioSource.clip.name);
		Assert.Empty(Levels);
		NoErrors();
	}

	[Fact]
	public void QuitCodeQuitsTheGame()
	{
		Start("stageselect");
		Do("press Shutdown");
		// Shutdown reuses the stage dialog with a quit prompt. OK then sets host.Quit and loads no
		// scene.
		Assert.Equal("　ゲームを終了しますか？", Text("stagetext"));
		Do("press Select_OK");
		Assert.True(host.Quit);
		Assert.Empty(Levels);
		NoErrors();
	}

	[Fact]
	public void SoundButtonTurnsTheMusicOffAndOnAgain()
	{
		Start("stageselect");
		// The source is taken before toggling. Each press flips soundONOFF between 0 and 1, swaps
		// the icon between startmenu_06 and startmenu_06-, and hides or shows BGMBASE.
		AudioSource music = Obj("BGMONOFF").GetComponent<AudioSource>();
		Do("press SoundONOFF");
		Assert.Equal(1, StageSaveFlag.soundONOFF);
		Assert.Equal("startmenu_06-", Sprite("BGMicon_onoff"));
		Assert.False(Active("BGMBASE"));
		Assert.True(music.mute);
		Assert.False(music.isPlaying);
		Do("press SoundONOFF");
		Assert.Equal(0, StageSaveFlag.soundONOFF);
		Assert.Equal("startmenu_06", Sprite("BGMicon_onoff"));
		Assert.True(Active("BGMBASE"));
		Assert.False(music.mute);
		Assert.True(music.isPlaying);
		NoErrors();
	}

	/// <summary>
	/// Each row lists flags and the icons they add beyond stageicon_01. Some icons need flags
	/// together. stage09taro alone adds nothing, but with stage09 it adds 09ss and 09. ED03 with
	/// ED02 adds 01if. EX appears only once EDif, BAD01, BAD02, ED01 and ED02 are all set.
	/// </summary>
	[Theory]
	[InlineData("stage02", "02")]
	[InlineData("stage03", "03 02ss")]
	[InlineData("stage04", "04")]
	[InlineData("stage05", "05 05taro 04ss")]
	[InlineData("stage06", "06")]
	[InlineData("stage06taro", "06taro")]
	[InlineData("stage07", "06ss 07")]
	[InlineData("stage07taro", "06taross 07taro")]
	[InlineData("stage08", "08")]
	[InlineData("stage08taro", "08taro")]
	[InlineData("stageBAD01", "08badend")]
	[InlineData("stageBAD02", "08tarobadend")]
	[InlineData("stage09taro", "")]
	[InlineData("stage09 stage09taro", "09ss 09")]
	[InlineData("stage10", "10")]
	[InlineData("stage11", "11")]
	[InlineData("stage12", "12")]
	[InlineData("stage00sio", "00sio")]
	[InlineData("stage01sio", "01sio")]
	[InlineData("stage02sio", "02sio")]
	[InlineData("stage03sio", "03sio")]
	[InlineData("stage10sio", "03sioline 10sio")]
	[InlineData("stage11sio", "11sio")]
	[InlineData("stage12sio", "12sio")]
	[InlineData("stageED01", "ED01")]
	[InlineData("stageED02", "ED02")]
	[InlineData("stageED03", "ED03")]
	[InlineData("stageED03 stageED02", "ED03 ED02 01if")]
	[InlineData("stage02if", "02if")]
	[InlineData("stage03if", "03if")]
	[InlineData("stageEDif", "EDif EX2")]
	[InlineData("stageEDif stageBAD01 stageBAD02 stageED01", "EDif EX2 08badend 08tarobadend ED01")]
	[InlineData("stageEDif stageBAD01 stageBAD02 stageED01 stageED02", "EDif EX2 08badend 08tarobadend ED01 ED02 EX")]
	public void EachFlagUnlocksItsStageIcons(string flags, string icons)
	{
		string[] all = Fields<Click_Select>("stageicon_");
		Start("Title");
		// Flags are set after the title starts but before GAMESTART, so stage select sees them
		// when it opens.
		Set(flags);
		Do("press GAMESTART");
		Assert.Equal(Names("stageicon_", "01 " + icons), Shown(all)); // the first stage is always open
		NoErrors();
	}

	[Fact]
	public void ClearCacheFadesItsLabelInAndOutThenLoadsSplash()
	{
		Start("ClearCache");
		UILabel label = Obj("m_Label").GetComponent<UILabel>();
		// Alpha is forced to 0 so the peak can only come from the fade itself.
		label.alpha = 0;
		float peak = 0;
		// Runs at most 180 steps of 0.01 s, stopping as soon as a scene load appears. The label
		// must reach full alpha, then be back at 0 when Splash loads.
		for (int i = 0; i < 180 && Levels.Count == 0; i++)
		{
			Do("wait 0.01");
			peak = Math.Max(peak, label.alpha);
		}
		Assert.Equal(1f, peak);
		Assert.Equal(0f, label.alpha);
		Assert.Equal(new[] { "Splash" }, Levels);
		NoErrors();
	}
}
