/*
 * Checks the archive gallery and the hint corner: opening an entry, closing it with Back and
 * returning to stage select, and which gallery thumbnails and hint buttons each set of stage flags
 * unlocks. The lists of panels and buttons come from Fields over the Click_Archive and Click_Hint
 * types, so the tests follow those scripts instead of writing the names out.
 */
using System.Linq;
using Xunit;

public class ArchiveHintTests : MenuTest
{
	[Fact]
	public void GalleryOpensAnEntryClosesItAndGoesBack()
	{
		Start("stageselect");
		Do("press Archive", "press Archive01");
		Assert.False(Active("rogo"));
		Assert.True(Active("arc01"));
		Do("press Back");
		Assert.True(Active("rogo"));
		Assert.False(Active("arc01"));
		Do("press StageSelect");
		// The loads are recorded in order, so the Archive scene comes first and stage select,
		// reached with StageSelect, comes second.
		Assert.Equal(new[] { "Archive", "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void EveryGalleryEntryOpensItsOwnPanelAndBackClosesThemAll()
	{
		// The mini panels come first, then the "arc" names that do not start with "arc_". Without
		// that filter the mini panels would be listed twice.
		string[] panels = Fields<Click_Archive>("arc_mini").Concat(Fields<Click_Archive>("arc").Where(p => !p.StartsWith("arc_"))).ToArray();
		Start("Archive");
		for (int i = 0; i < panels.Length; i++)
		{
			// The button is named after its panel, with "arc" replaced by "Archive": "arc01" is
			// pressed as "Archive01" and "arc_mini01" as "Archive_mini01".
			Do("press " + panels[i].Replace("arc", "Archive"));
			// Opening a panel does not close the earlier ones. After press i, the first i + 1
			// panels are all shown, compared in sorted order.
			Assert.Equal(panels.Take(i + 1).OrderBy(s => s), Shown(panels));
			// The logo stays active only while the last panel pressed is a mini one ("arc_"
			// prefix). A full panel hides it.
			Assert.Equal(panels[i].StartsWith("arc_"), Active("rogo"));
		}
		Do("press Back");
		Assert.Empty(Shown(panels));
		Assert.True(Active("rogo"));
		NoErrors();
	}

	[Theory]
	[InlineData("stage03", "chara02")]
	[InlineData("stage04", "mini02")]
	[InlineData("stage05", "mini03 chara03 chara05 chara06")]
	[InlineData("stage07", "chara07 mini04")]
	[InlineData("stage07taro", "chara08 mini05")]
	[InlineData("stage08", "mini06")]
	[InlineData("stage08taro", "mini07")]
	[InlineData("stage09", "")]
	[InlineData("stage09 stage09taro", "mini08")]
	[InlineData("stageED02", "chara10 mini09")]
	[InlineData("stageED03", "chara11 mini10")]
	[InlineData("stage02if", "chara09")]
	[InlineData("stageEDif", "mini11")]
	[InlineData("stageBAD01 stageBAD02", "")]
	[InlineData("stageEDif stageBAD01 stageBAD02", "mini11 chara12")]
	public void EachFlagUnlocksItsGalleryThumbnails(string flags, string thumbnails)
	{
		// Some unlocks need more than one flag. "stage09" alone unlocks nothing, and "mini08" also
		// needs "stage09taro". Likewise "chara12" appears only when "stageEDif" is set along with
		// both BAD flags.
		string[] all = Fields<Click_Archive>("chara").Concat(Fields<Click_Archive>("mini")).ToArray();
		Start("stageselect");
		Set(flags);
		Do("press Archive");
		Assert.Equal(Names("", "chara01 chara04 mini01 mini12 " + thumbnails), Shown(all)); // four the code never hides
		NoErrors();
	}

	[Fact]
	public void HintCornerOpensAHintClosesItAndGoesBack()
	{
		Start("stageselect");
		Do("press Stage_hint", "press Select_OK", "press Archive01");
		Assert.True(Active("hint_01"));
		Assert.False(Active("hint_set"));
		Assert.True(Active("charapic_face"));
		Assert.Equal("chara_minami01", Sprite("picturesprite_chara_face"));
		Do("press Back");
		Assert.False(Active("hint_01"));
		Assert.True(Active("hint_set"));
		Assert.False(Active("charapic_face"));
		Do("press StageSelect");
		Assert.Equal(new[] { "Hint", "stageselect" }, Levels);
		NoErrors();
	}

	[Theory]
	[InlineData("02", "chara_minami02")]
	[InlineData("03", "chara_minami01")]
	[InlineData("04", null)]
	[InlineData("05", "chara_minami01")]
	[InlineData("06", null)]
	[InlineData("07", "chara_minami03")]
	[InlineData("08", "chara_minami03")]
	[InlineData("09", "chara_minami01")]
	[InlineData("10", null)]
	[InlineData("11", "chara_minami02")]
	[InlineData("12", "chara_minami03")]
	[InlineData("05taro", null)]
	[InlineData("06taro", "chara_minami01")]
	[InlineData("07taro", "chara_minami02")]
	[InlineData("08taro", "chara_minami03")]
	[InlineData("01sio", "chara_minami04")]
	[InlineData("02sio", "chara_minami03")]
	[InlineData("11sio", "chara_minami01")]
	[InlineData("12sio", "chara_minami02")]
	[InlineData("02if", "chara_minami01")]
	[InlineData("03if", "chara_minami01")]
	public void EveryHintOpensItsOwnPanelAndBackClosesIt(string hint, string face)
	{
		// "hint_set" is the list itself, not a hint panel, so it is left out. Otherwise it would
		// count as a shown panel before any press.
		string[] panels = Fields<Click_Hint>("hint_").Where(p => p != "hint_set").ToArray();
		Start("Hint");
		// For example, hint "05taro" is opened with "Archive05taro", and only "hint_05taro" may
		// then be shown.
		Do("press Archive" + hint);
		Assert.Equal(new[] { "hint_" + hint }, Shown(panels));
		Assert.False(Active("hint_set"));
		Assert.Equal(face != null, Active("charapic_face"));
		// A hint without a face never sets the sprite, so it keeps the empty name it starts with.
		Assert.Equal(face ?? "", Sprite("picturesprite_chara_face"));
		Do("press Back");
		Assert.Empty(Shown(panels));
		Assert.True(Active("hint_set"));
		NoErrors();
	}

	[Theory]
	[InlineData("stage01", "01")]
	[InlineData("stage02", "02")]
	[InlineData("stage03", "03")]
	[InlineData("stage04", "04")]
	[InlineData("stage05", "05 05taro")]
	[InlineData("stage06", "06")]
	[InlineData("stage06taro", "06taro")]
	[InlineData("stage07", "07")]
	[InlineData("stage07taro", "07taro")]
	[InlineData("stage08", "08")]
	[InlineData("stage08taro", "08taro")]
	[InlineData("stage09", "")]
	[InlineData("stage09 stage09taro", "09")]
	[InlineData("stage10", "10")]
	[InlineData("stage11", "11")]
	[InlineData("stage12", "12")]
	[InlineData("stage01sio", "01sio")]
	[InlineData("stage02sio", "02sio")]
	[InlineData("stage11sio", "11sio")]
	[InlineData("stage12sio", "12sio")]
	[InlineData("stage02if", "02if")]
	[InlineData("stage03if", "03if")]
	public void EachFlagUnlocksItsHintButtons(string flags, string buttons)
	{
		// Names with an underscore, such as "hint_01" or "hint_set", are panels, not buttons, and
		// are dropped. Names such as "hint01" are kept.
		string[] all = Fields<Click_Hint>("hint").Where(b => !b.Contains('_')).ToArray();
		Start("stageselect");
		Set(flags);
		Do("press Stage_hint", "press Select_OK");
		Assert.Equal(Names("hint", buttons), Shown(all));
		NoErrors();
	}
}
