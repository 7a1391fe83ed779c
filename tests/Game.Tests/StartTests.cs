/*
 * Checks the program as its shared "Program" fixture starts it: the game state group begins in
 * LogoState with the title scene loaded, and table lookups find rows by id.
 */
using UnityEngine;
using Xunit;

[Collection("Program")]
public class StartTests
{
	[Fact]
	public void StartEntersTheLogoStateAndLoadsTheTitleLevel()
	{
		State current = Main.Instance.Machine.GetCurrentState(StateGroupType.Game);
		Assert.IsType<LogoState>(current);
		Assert.Equal(DCSceneLoader.TITLE_SCENE_NAME, Application.loadedLevelName);
	}

	[Fact]
	public void TableGivesARowByIdAndNullForAnUnknownId()
	{
		Assert.Equal("CAMERA_RATE", Table<GrobalVariableTable, GrobalVariableProperty>.GetProperty(2).Name);
		// An id with no row gives null rather than throwing.
		Assert.Null(Table<GrobalVariableTable, GrobalVariableProperty>.GetProperty(999));
	}
}
