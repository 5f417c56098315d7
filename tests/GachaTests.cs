/*
 * Plays the gacha mini-game scene by scene through the host, by pressing, clicking, touching and
 * waiting. It then checks the static GacyaFlag counters, the saved PlayerPrefs values, labels,
 * sprites and the loaded levels. GachaTest holds the shared helpers: Prize and Own read and write
 * a prize count by reflection on its G_NN field, Owned lists the held prizes, Saved reads a saved
 * int, and ReadToEnd taps through a story. The classes follow the screens: title and idle pay,
 * home, draws, archive, lane game, stories and a capsule test screen.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public abstract class GachaTest : GameTest
{
	/// <summary>
	/// The number is padded to two digits, so prize 5 is read from field "G_05". A number with no
	/// such field makes GetField return null, and the call then throws.
	/// </summary>
	protected static int Prize(int k) { return (int)typeof(GacyaFlag).GetField("G_" + k.ToString("00")).GetValue(null); }

	protected static void Own(int k, int count) { typeof(GacyaFlag).GetField("G_" + k.ToString("00")).SetValue(null, count); }

	/// <summary>
	/// Prizes are numbered 1 to 65. Only those with a count above zero are listed.
	/// </summary>
	protected static int[] Owned() { return Enumerable.Range(1, 65).Where(k => Prize(k) > 0).ToArray(); }

	protected static int Saved(string key) { return PlayerPrefs.GetInt(key); }

	/// <summary>Taps speaknext, giving each tap's waits time to pass, until the story is back at the list.</summary>
	protected int ReadToEnd()
	{
		// The cap of 80 presses stops a story that never returns from looping forever. The count
		// is returned so that story tests can check exactly how many taps each story takes.
		int presses = 0;
		while (Level != "Gacya_story" && presses < 80)
		{
			Do("press speaknext", "wait 3.5");
			presses++;
		}
		return presses;
	}
}

public class GachaTitleTests : GachaTest
{
	[Fact]
	public void NewPlayerReadsTheFirstStoryEarnsByTapsAndKeepsTheDrawnPrizeAfterARestart()
	{
		Start("Gacya_Title");
		Do("press GAMESTART");
		Assert.Equal("Gacya_story_00", Level);
		ReadToEnd();
		Do("press Go_home", "wait 0.2");
		Assert.Equal("Gacya_home", Level);
		// Twenty taps, each closed again with SpeakFalse, must earn at least 100, the price of a
		// normal draw.
		for (int i = 0; i < 20; i++) Do("click chara_lcium", "press SpeakFalse");
		Assert.True(GacyaFlag.money >= 100);
		Do("press Go_gacya", "wait 0.2", "press select01", "press OK01", "click button_01", "wait 0.6");
		// Prize 1 is already held from the start, so the drawn prize is taken as the one other
		// owned number.
		int prize = Owned().Single(k => k != 1);
		Assert.Contains("NO." + prize + " ", Text("speaktext2"));
		// Restart reloads the game, so these counts must now come from the save, not from the
		// earlier run.
		Restart("Gacya_Title");
		Assert.Equal(1, Prize(prize));
		Assert.Equal(1, Prize(1));
		Do("press GAMESTART");
		Assert.Equal("Gacya_home", Level);
		NoErrors();
	}

	[Fact]
	public void NewGameWipesTheSaveAndCancellingKeepsIt()
	{
		Start("Gacya_Title");
		GacyaFlag.G_01 = GacyaFlag.G_65 = GacyaFlag.G_CLEAR = GacyaFlag.HoutiP = 1;
		GacyaFlag.money = 500;
		// Cancelling with FARSTSelect_NO must leave the values set above untouched and load no
		// level.
		Do("press FARSTPLAY", "press FARSTSelect_NO");
		Assert.False(Active("firstmessage"));
		Assert.Equal(500, GacyaFlag.money);
		Assert.Empty(Levels);
		Do("press FARSTPLAY");
		Assert.True(Active("firstmessage"));
		Do("press FARSTSelect_OK");
		Assert.Equal(new[] { 1 }, Owned());
		Assert.Equal(0, GacyaFlag.G_CLEAR + GacyaFlag.HoutiP + GacyaFlag.money);
		Assert.Equal(0, Saved("「ガチャ65」") + Saved("「クリア」") + Saved("「放置Ｐ」") + Saved("「金」"));
		Assert.Equal("Gacya_story_00", Level);
		NoErrors();
	}

	[Theory]
	[InlineData(0, 0, 0)]
	[InlineData(1, 0, 1)]
	[InlineData(1, 4, 5)]
	[InlineData(1, 12, 11)]
	[InlineData(1, -1, 0)]
	public void WhilePlayingEveryThirtySecondsPaysByIdleLevelOnceStarted(int g01, int houtiP, int paid)
	{
		// The data gives one more than HoutiP, capped at 11, and nothing while G_01 is 0. HoutiP 4
		// pays 5, HoutiP 12 pays 11 and HoutiP -1 pays 0.
		Start("Gacya_Title");
		GacyaFlag.G_01 = g01;
		GacyaFlag.HoutiP = houtiP;
		// After 29.5 s nothing is paid yet. The next second passes the 30 s mark, so exactly one
		// payment lands.
		Do("wait 29.5");
		Assert.Equal(0, GacyaFlag.money);
		Do("wait 1");
		Assert.Equal(paid, GacyaFlag.money);
		Assert.Equal(paid, Saved("「金」"));
		NoErrors();
	}

	[Theory]
	[InlineData(0, 130, 6)]
	[InlineData(1, 100, 7)]
	[InlineData(10, 40, 12)]
	[InlineData(0, -1, 0)]
	public void TimeAwayPaysByTheSavedTimeAndIdleLevel(int houtiP, int secondsAway, int paid)
	{
		Start("Gacya_story");
		// A negative secondsAway writes no saved time, and then nothing is paid. Otherwise the
		// time is written with DateTime.ToString, so it follows the current culture's format.
		if (secondsAway >= 0) PlayerPrefs.SetString("「時間」", DateTime.Now.AddSeconds(-secondsAway).ToString());
		PlayerPrefs.SetInt("「放置Ｐ」", houtiP);
		PlayerPrefs.SetInt("「金」", 10);
		Restart("Gacya_Title");
		Assert.Equal(10 + paid, GacyaFlag.money);
		Assert.Equal(10 + paid, Saved("「金」"));
		NoErrors();
	}

	[Fact]
	public void OlderTickerPaysOneEveryTwentySecondsUnconditionally()
	{
		// The older script pays on a 20 s period instead: nothing at 19.5 s, one point at 20.5 s.
		Start("GivePoint");
		Do("wait 19.5");
		Assert.Equal(0, GacyaFlag.money);
		Do("wait 1");
		Assert.Equal(1, GacyaFlag.money);
		Assert.Equal(1, Saved("「金」"));
		NoErrors();
	}
}

public class GachaHomeTests : GachaTest
{
	[Fact]
	public void TappingACharacterTalksAndSavesAPointThenTheGachaOpens()
	{
		Start("Gacya_home");
		Do("click chara_taromaru");
		Assert.Equal("タロウマル", Text("nametext"));
		Assert.True(Active("speak"));
		Assert.Equal(1, GacyaFlag.money);
		Assert.Equal(1, Saved("「金」"));
		Do("press SpeakFalse");
		Assert.False(Active("speak"));
		Do("press Go_gacya", "wait 0.2");
		Assert.Equal("Gacya_gacya", Level);
		NoErrors();
	}

	[Theory]
	[InlineData("chara_runaru", 1)]
	[InlineData("chara_takuto2", 3)]
	[InlineData("chara_kasumi", 5)]
	[InlineData("obj_box", 0)]
	[InlineData("chara_cat3", 0)]
	public void EachTapPaysItsCharactersPoints(string target, int paid)
	{
		Start("Gacya_home");
		GacyaFlag.money = 10;
		Do("click " + target);
		Assert.Equal(10 + paid, GacyaFlag.money);
		// When a target pays nothing, the save is not checked, since no write is expected.
		if (paid > 0) Assert.Equal(10 + paid, Saved("「金」"));
		NoErrors();
	}

	[Theory]
	[InlineData("Gacya_home", "Go_gacya", "Gacya_gacya")]
	[InlineData("Gacya_home", "Go_game", "Gacya_game")]
	[InlineData("Gacya_home", "Go_story", "Gacya_story")]
	[InlineData("Gacya_home", "Go_archive", "Gacya_archive")]
	[InlineData("Gacya_home", "Go_home", null)]
	[InlineData("Gacya_Home", "Go_gacya", "Gacya_gacya")]
	[InlineData("Gacya_Home", "Go_game", "Gacya_game")]
	[InlineData("Gacya_Home", "Go_story", "Gacya_story")]
	[InlineData("Gacya_Home", "Go_archive", "Gacya_archive")]
	[InlineData("Gacya_Home", "Go_home", null)]
	public void HomeButtonsGoToTheOtherScreens(string scene, string button, string level)
	{
		// Both spellings of the home scene are covered. A null level means Go_home loads nothing.
		Start(scene);
		Do("press " + button, "wait 0.2");
		Assert.Equal(level, Level);
		NoErrors();
	}

	[Theory]
	[InlineData("MOVE01", -0.81f, -0.65f)]
	[InlineData("MOVE02", 20.15f, -0.76f)]
	[InlineData("MOVE03", 38.35f, 0.87f)]
	[InlineData("MOVE04", 58.5f, -1.6f)]
	public void AreaMovesTakeTheHeroineThere(string move, float x, float z)
	{
		Start("Gacya_home");
		Do("press MOVE");
		Assert.True(Active("movemessage"));
		Do("press " + move, "wait 1");
		Vector3 at = Obj("mainchara").transform.position;
		// The tuple comparison is exact, so after one second the move must have ended on the
		// stored coordinates.
		Assert.Equal((x, z), (at.x, at.z));
		Assert.False(Active("movemessage"));
		Assert.False(Active("fadein"));
		NoErrors();
	}

	[Fact]
	public void SoundShareAndQuitDialog()
	{
		Start("Gacya_home");
		Do("press SoundONOFF");
		Assert.Equal(1, StageSaveFlag.soundONOFF);
		Assert.Equal("icon_sound-", Sprite("BGMicon_onoff"));
		Do("press SoundONOFF");
		Assert.Equal(0, StageSaveFlag.soundONOFF);
		Do("press TWT");
		// Single also proves that exactly one URL was opened.
		Assert.StartsWith("http://twitter.com/share", Engine.OpenedURLs.Single());
		GacyaFlag.money = 42;
		Do("press Shutdown");
		Assert.True(Active("lastmessage"));
		// Shutdown writes the money to the save as soon as the dialog opens, before any answer.
		Assert.Equal(42, Saved("「金」"));
		Do("press Select_NO");
		Assert.False(Active("lastmessage"));
		// host.Quit stays false after NO and turns true only after OK.
		Assert.False(host.Quit);
		Do("press Shutdown", "press Select_OK");
		Assert.True(host.Quit);
		NoErrors();
	}
}

public class GachaDrawTests : GachaTest
{
	/// <summary>
	/// Cost is indexed by tier, so index 0 is unused. The last test uses Cost[tier] - 1, one point
	/// short.
	/// </summary>
	static readonly int[] Cost = { 0, 100, 1000, 3000 };

	/// <summary>The prize a tier's capsule gives for the roll A.</summary>
	static int PrizeOf(int tier, int a)
	{
		// Rolls 1 to 100 fall in groups of five and higher rolls map one to one. For example, A=5
		// gives (4)/5+1 = 1, A=100 gives 20, A=101 gives 21 and A=120 gives 40.
		if (tier == 1) return a <= 100 ? (a - 1) / 5 + 1 : a - 80;
		// Integer division truncates toward zero, so A=0 gives (-1)/5 = 0 and prize 21. A=100
		// gives 19+21 = 40, and A=101 gives 41.
		if (tier == 2) return a <= 100 ? (a - 1) / 5 + 21 : a <= 109 ? a - 60 : a == 110 ? 40 : a - 70;
		// Max makes rolls 0 and 1 both give 21, and A=20 gives 40. A=95 gives 74/5+41 = 55, A=96
		// gives 56 and A=100 gives 60.
		return a <= 20 ? Math.Max(a, 1) + 20 : a <= 95 ? (a - 21) / 5 + 41 : a - 40;
	}

	void Draw(int tier, int? a = null)
	{
		Do("press select0" + tier, "press OK0" + tier);
		// The roll is overwritten after OK has drawn it but before the capsule is clicked, which
		// fixes the prize.
		if (a.HasValue) Script<Gacya_gacya>().A = a.Value;
		Do("click button_0" + tier, "wait 0.6");
	}

	[Fact]
	public void NormalDrawChargesAndShowsItsPrizeWhenTheCapsuleOpens()
	{
		Start("Gacya_gacya");
		GacyaFlag.money = 150;
		Do("press select01");
		Assert.Equal("\u3000ノーマルガチャを回しますか？", Text("speaktext"));
		Do("press OK01");
		Assert.Equal(50, GacyaFlag.money);
		int prize = PrizeOf(1, Script<Gacya_gacya>().A);
		Do("click button_01", "wait 0.4");
		// At 0.4 s the prize is not yet counted. It arrives by 0.5 s, along with its text and its
		// save key.
		Assert.Equal(0, Prize(prize));
		Do("wait 0.1");
		Assert.Equal(1, Prize(prize));
		Assert.Contains("ノーマルＧＥＴ", Text("speaktext2"));
		Assert.Contains("NO." + prize + " ", Text("speaktext2"));
		Assert.Equal(1, Saved("「ガチャ" + prize.ToString("00") + "」"));
		Do("wait 0.6");
		Assert.True(Active("buttun_ok"));
		Do("press SpeakFalse");
		Assert.True(Active("menu"));
		NoErrors();
	}

	[Theory]
	[InlineData(1, 0, 100)]
	[InlineData(1, 1, 95)]
	[InlineData(2, 2, 900)]
	[InlineData(3, 3, 2550)]
	[InlineData(3, 4, 2400)]
	public void EachTierChargesItsCostLessTheRebateAndDrawsOnePrizeByItsFormula(int tier, int kangenP, int charged)
	{
		Start("Gacya_gacya");
		GacyaFlag.money = 5000;
		GacyaFlag.KangenP = kangenP;
		Do("press select0" + tier, "press OK0" + tier);
		Assert.Equal(5000 - charged, GacyaFlag.money);
		Assert.Equal(5000 - charged, Saved("「金」"));
		int a = Script<Gacya_gacya>().A;
		// The upper bound of each tier's roll is 120, 115 or 105. Index 0 only pads the array.
		Assert.InRange(a, 0, new[] { 0, 120, 115, 105 }[tier]);
		Do("click button_0" + tier, "wait 0.6");
		int prize = PrizeOf(tier, a);
		Assert.Equal(new[] { prize }, Owned());
		Assert.Contains("NO." + prize + " ", Text("speaktext2"));
		NoErrors();
	}

	[Theory]
	[InlineData(1, 5, 1)]
	[InlineData(1, 100, 20)]
	[InlineData(1, 101, 21)]
	[InlineData(1, 120, 40)]
	[InlineData(2, 0, 21)]
	[InlineData(2, 100, 40)]
	[InlineData(2, 109, 49)]
	[InlineData(2, 110, 50)]
	[InlineData(2, 115, 55)]
	[InlineData(3, 1, 21)]
	[InlineData(3, 20, 40)]
	[InlineData(3, 95, 55)]
	[InlineData(3, 105, 65)]
	public void EachRollRangeGivesItsPrize(int tier, int a, int prize)
	{
		Start("Gacya_gacya");
		GacyaFlag.money = 3000;
		Draw(tier, a);
		Assert.Equal(new[] { prize }, Owned());
		// The rank follows the prize number: up to 20 is normal, up to 40 rare, up to 55 S rare,
		// and above that SS rare.
		string rank = prize <= 20 ? "ノーマル" : prize <= 40 ? "レア" : prize <= 55 ? "Ｓレア" : "ＳＳレア";
		Assert.Contains("\u3000" + rank + "ＧＥＴ", Text("speaktext2"));
		NoErrors();
	}

	[Theory]
	[InlineData(2, 0, "GameP", "「ゲームＰ」")]
	[InlineData(2, 101, "HoutiP", "「放置Ｐ」")]
	[InlineData(3, 96, "KangenP", "「還元Ｐ」")]
	public void OnlyTheFirstCopyOfAnUpgradePrizeRaisesItsLevel(int tier, int a, string level, string key)
	{
		Start("Gacya_gacya");
		GacyaFlag.money = 10000;
		Draw(tier, a);
		Draw(tier, a);
		Assert.Equal(2, Prize(PrizeOf(tier, a)));
		// The level is read by field name. A second copy brings the count to 2 but leaves the
		// level at 1.
		Assert.Equal(1, (int)typeof(GacyaFlag).GetField(level).GetValue(null));
		Assert.Equal(1, Saved(key));
		NoErrors();
	}

	[Fact]
	public void PrizeSixtyPaysFiveThousandThatItsSaveLeavesUnwritten()
	{
		Start("Gacya_gacya");
		GacyaFlag.money = 3000;
		Draw(3, 100);
		Assert.Equal(1, GacyaFlag.G_60);
		// The tier 3 draw spends all 3000, and prize 60 then pays 5000: 3000 − 3000 + 5000.
		Assert.Equal(5000, GacyaFlag.money);
		Assert.Equal(0, Saved("「金」"));
		NoErrors();
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void TooLittleMoneyChargesAndDrawsNothing(int tier)
	{
		Start("Gacya_gacya");
		GacyaFlag.money = Cost[tier] - 1;
		Script<Gacya_gacya>().A = -1;
		Do("press select0" + tier, "press OK0" + tier);
		Assert.Equal("\u3000ガチャポイントが足りません", Text("speaktext2"));
		Assert.True(Active("buttun_ok"));
		Assert.Equal(Cost[tier] - 1, GacyaFlag.money);
		Assert.Equal(-1, Script<Gacya_gacya>().A);
		NoErrors();
	}

	[Fact]
	public void NoCancelsThePrompt()
	{
		Start("Gacya_gacya");
		GacyaFlag.money = 100;
		Do("press select01", "press NO");
		Assert.False(Active("speak"));
		Assert.True(Active("menu"));
		Assert.Equal(100, GacyaFlag.money);
		NoErrors();
	}
}

public class GachaArchiveTests : GachaTest
{
	/// <summary>
	/// The scene "Gacya_archive" holds the newer script and the older one shares its name, so each is
	/// built afresh on object "book"; Start then shows the owned icons, which the scene holds hidden.
	/// </summary>
	static void Book(Type script)
	{
		Obj("Gacya_archive_new").SetActive(false);
		Engine.Placeholder("book").AddComponent(script);
	}

	[Theory]
	[InlineData(typeof(Gacya_archive))]
	[InlineData(typeof(Gacya_archive_new))]
	public void OwnedEntriesShowAndOneOpensWithItsTextUntilBack(Type script)
	{
		GacyaFlag.G_05 = 2;
		Start("Gacya_archive");
		Book(script);
		Do("press book.no_05");
		// Only prize 5 is owned, so its icon is shown and that of prize 6 stays hidden.
		Assert.True(Active("icon[5]"));
		Assert.False(Active("icon[6]"));
		Assert.True(Active("chara_05"));
		Assert.Contains("【三輪ミカズ】", Text("speaktext"));
		// The count shows how many copies are held, here the 2 set above.
		Assert.Equal("× 2", Text("numtext"));
		Assert.Equal("rare_logo_UC", Sprite("picturesprite_logo"));
		Assert.False(Active("list"));
		Do("press book.Back");
		Assert.Equal("", Text("speaktext"));
		Assert.False(Active("chara_05"));
		Assert.True(Active("list"));
		Do("press book.Go_story", "wait 0.2");
		Assert.Equal("Gacya_story", Level);
		NoErrors();
	}

	[Theory]
	[InlineData(1, "rare_logo_C")]
	[InlineData(16, "rare_logo_C")]
	[InlineData(21, "rare_logo_R")]
	[InlineData(41, "rare_logo_SR")]
	[InlineData(56, "rare_logo_SSR")]
	public void EachRarityShowsItsLogoAndAnUnownedEntryCountsZero(int k, string logo)
	{
		Start("Gacya_archive");
		Do("press no_" + k.ToString("00"));
		Assert.Equal(logo, Sprite("picturesprite_logo"));
		Assert.Equal("× 0", Text("numtext"));
		NoErrors();
	}

	[Fact]
	public void TurningButtonsTurnTheModelAndBackFacesItFront()
	{
		Start("Gacya_archive");
		// Each on/off pair starts and stops a turn. After Ron and half a second, the model has
		// turned.
		Do("press no_02", "press Roll_Roff", "press Roll_Loff", "press Roll_Ron", "wait 0.5");
		Transform model = Obj("RollChara").transform;
		float turned = model.eulerAngles.y;
		Assert.NotEqual(0f, turned);
		Do("press Roll_Roff", "wait 0.5");
		// With the turn stopped, further waiting leaves the angle as it was.
		Assert.Equal(turned, model.eulerAngles.y);
		Do("press Roll_Lon", "wait 0.5");
		Assert.NotEqual(turned, model.eulerAngles.y);
		Do("press Roll_Loff", "press Back");
		// Back faces the model to the front again, at 0 degrees.
		Assert.Equal(0f, model.eulerAngles.y);
		NoErrors();
	}
}

public class GachaLaneGameTests : GachaTest
{
	[Fact]
	public void SurvivingTheWaveScoresFiftyAndLastAddsItToMoney()
	{
		Start("Gacya_game");
		Do("press G_Start", "wait 1.2");
		Assert.True(Active("Key"));
		// The wave lasts about 82 s. Surviving it puts a score of 50 in the result text, and LAST
		// adds it to money.
		Do("wait 82");
		Assert.Equal("獲得したスコア 50 が\nガチャポイントに追加されます。", Text("stagetext"));
		Do("press LAST", "wait 0.1");
		Assert.Equal(50, GacyaFlag.money);
		Assert.Equal(50, Saved("「金」"));
		Assert.Equal(new[] { "Gacya_game" }, Levels);
		NoErrors();
	}

	[Theory]
	[InlineData("enemy1", 0, 0, 0, 100)]
	[InlineData("enemy1", 0, 0, 1, 110)]
	[InlineData("enemy1", 0, 0, 16, 260)]
	[InlineData("enemy2", 0, 0, 0, 0)]
	[InlineData("enemy2", 1, 0, 0, 300)]
	[InlineData("enemy2", 0, 1, 3, 420)]
	public void AnAttackScoresByGamePAndTheSecondKindNeedsAPrize(string kind, int g53, int g54, int gameP, int score)
	{
		(GacyaFlag.G_53, GacyaFlag.G_54, GacyaFlag.GameP) = (g53, g54, gameP);
		Start("Gacya_game");
		Do("press G_Start");
		// The test waits in half-second steps, up to 80 s, until an enemy of that kind has
		// spawned.
		for (int i = 0; i < 160 && !Obj(kind + "(Clone)"); i++) Do("wait 0.5");
		Do("press MOVE_A", "wait 0.1", "touch attack_col " + kind + "(Clone)", "wait 0.2");
		Assert.Equal(score, Gacya_game.Score);
		// When the score is 0, the attack leaves the enemy in place. Any score removes it.
		Assert.Equal(score == 0, (bool)Obj(kind + "(Clone)"));
		NoErrors();
	}

	[Fact]
	public void AHitOnTheCharacterEndsTheGame()
	{
		Start("Gacya_game");
		Do("press G_Start", "wait 1.2", "touch chara_col enemy1(Clone)", "wait 1.2");
		Assert.Equal(2, Gacya_game.Damage);
		Assert.False(Active("Key"));
		Assert.False(Active("chara"));
		Assert.Equal("獲得したスコア 0 が\nガチャポイントに追加されます。", Text("stagetext"));
		NoErrors();
	}

	[Theory]
	[InlineData("MOVE_L", 1)]
	[InlineData("MOVE_R", 3)]
	public void LanesMoveOneStepAndStopAtTheEdge(string move, int lane)
	{
		Start("Gacya_game");
		// The data shows one press moving one lane, to 1 or 3, and a second press in the same
		// direction staying there.
		Do("press " + move, "wait 0.4");
		Assert.Equal(lane, Script<Gacya_game>().e_CHARA);
		Do("press " + move, "wait 0.4");
		Assert.Equal(lane, Script<Gacya_game>().e_CHARA);
		Assert.True(Active("Key"));
		NoErrors();
	}

	[Fact]
	public void OlderLaneGameSpawnsAndMovesOnItsOwn()
	{
		Start("Click_Game");
		// The older script gets only 0.34 s per move. Its enemies spawn with no start button.
		Do("press MOVE_L", "wait 0.34");
		Assert.Equal(1, Script<Click_Game>().e_CHARA);
		Do("press MOVE_L", "wait 0.34");
		Assert.Equal(1, Script<Click_Game>().e_CHARA);
		Assert.True(Obj("enemy1(Clone)"));
		NoErrors();
	}
}

public class GachaStoryTests : GachaTest
{
	[Fact]
	public void ACompletedSetUnlocksItsStoryWhichOpens()
	{
		GacyaFlag.G_02 = GacyaFlag.G_03 = GacyaFlag.G_04 = 1;
		Start("Gacya_story");
		Assert.False(Active("story[0]"));
		Do("press Story_01");
		Assert.Equal("Gacya_story_01", Level);
		NoErrors();
	}

	[Theory]
	[InlineData(0, new[] { 10, 11, 12 }, true)]
	[InlineData(0, new[] { 2, 3 }, false)]
	[InlineData(6, new[] { 8, 16, 17, 18, 19, 40 }, true)]
	[InlineData(22, new[] { 56, 57, 58, 59 }, false)]
	public void AStoryStaysLockedUntilItsSetIsComplete(int placeholder, int[] owned, bool unlocked)
	{
		foreach (int k in owned) Own(k, 1);
		Start("Gacya_story");
		// A locked story's placeholder is active, so an unlocked one is one whose placeholder is
		// hidden.
		Assert.Equal(unlocked, !Active("story[" + placeholder + "]"));
		NoErrors();
	}

	[Theory]
	[InlineData(0, 22)]
	[InlineData(1, 19)]
	[InlineData(2, 17)]
	[InlineData(3, 19)]
	[InlineData(4, 18)]
	[InlineData(5, 19)]
	[InlineData(6, 19)]
	[InlineData(7, 21)]
	[InlineData(8, 22)]
	[InlineData(9, 22)]
	[InlineData(10, 22)]
	[InlineData(11, 22)]
	[InlineData(12, 29)]
	[InlineData(13, 46)]
	[InlineData(14, 27)]
	public void EveryStoryRunsToItsEndAndBackToTheList(int story, int presses)
	{
		// Each story is opened directly by its two-digit number, and the press count comes from
		// ReadToEnd.
		Start("Gacya_story_" + story.ToString("00"));
		Assert.Equal(presses, ReadToEnd());
		Assert.Equal(new[] { "Gacya_story" }, Levels);
		NoErrors();
	}

	[Fact]
	public void WinningTheLastBattleSavesTheClear()
	{
		GacyaFlag.G_01 = 100;
		Start("Gacya_story_12");
		ReadToEnd();
		Assert.Equal("Gacya_story", Level);
		Assert.Equal(1, GacyaFlag.G_CLEAR);
		Assert.Equal(1, Saved("「クリア」"));
		NoErrors();
	}

	[Fact]
	public void QuitDialogInAStoryCanBeClosed()
	{
		Start("Gacya_story_03");
		Do("press Shutdown");
		Assert.True(Active("lastmessage"));
		Do("press Select_NO");
		Assert.False(Active("lastmessage"));
		Do("press Shutdown", "press Select_OK");
		Assert.Equal("Gacya_story", Level);
		NoErrors();
	}
}

public class CapsuleTestScreenTests : GachaTest
{
	[Fact]
	public void ADrawShowsOneOfItsThreeResults()
	{
		Start("Random_test");
		Do("press gacya", "wait 0.5");
		var screen = Script<Random_test>();
		// B follows from the roll: A below 60 gives 1, below 95 gives 2, otherwise 3. For example,
		// A=70 gives 2.
		Assert.Equal(screen.A < 60 ? 1 : screen.A < 95 ? 2 : 3, screen.B);
		Assert.Contains("NO." + screen.B, Text("speaktext"));
		Do("press SpeakFalse");
		Assert.True(Active("buttun_gacya"));
		NoErrors();
	}
}
