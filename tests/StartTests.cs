/*
 * Checks where GAMESTART leads: opening then stage select at first, only stage select after a
 * restart, and the gacha title to its first story.
 */
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void TitleStartsTheOpeningThenStageSelectAfterARestart()
	{
		Start("Title");
		Do("press GAMESTART");
		Assert.Equal(new[] { "OP", "stageselect" }, Levels);
		Restart("Title");
		Do("press GAMESTART");
		Assert.Equal(new[] { "stageselect" }, Levels);
		NoErrors();
	}

	[Fact]
	public void GachaTitleStartsTheFirstStoryOnAFreshSave()
	{
		Start("Gacya_Title");
		Do("press GAMESTART");
		Assert.Equal("Gacya_story_00", Levels[0]);
	}
}
