using UnityEngine;
using Xunit;

/// <summary>
/// Checks the title's new-game dialog. Confirming resets progress flags such as stage05 and
/// stageEDif to 0, keeps soundONOFF, and goes to the opening. Cancelling closes the dialog, keeps
/// progress and loads nothing.
/// </summary>
public class TitleTests : GameTest
{
	[Fact]
	public void NewGameClearsProgressButKeepsSound()
	{
		Start("Title");
		StageSaveFlag.stage05 = 1;
		StageSaveFlag.stageEDif = 1;
		StageSaveFlag.soundONOFF = 1;
		Do("press FARSTPLAY");
		Assert.True(Active("firstmessage"));
		Do("press FARSTSelect_OK");
		Assert.Equal(0, StageSaveFlag.stage05);
		Assert.Equal(0, StageSaveFlag.stageEDif);
		Assert.Equal(1, StageSaveFlag.soundONOFF);
		Assert.Equal("OP", Levels[0]);
	}

	[Fact]
	public void CancelledNewGameKeepsProgress()
	{
		Start("Title");
		StageSaveFlag.stage05 = 1;
		Do("press FARSTPLAY", "press FARSTSelect_NO");
		Assert.False(Active("firstmessage"));
		Assert.Equal(1, StageSaveFlag.stage05);
		Assert.Empty(Levels);
	}
}
