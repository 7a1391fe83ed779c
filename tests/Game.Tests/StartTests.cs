using UnityEngine;
using Xunit;

// The engine stand-in is one static world: the program is started once, as the host starts it,
// and the tests that use it take turns.
public class StartedProgram
{
	public StartedProgram()
	{
		GameHost.BuildStartScene();
		GameHost.RunFrames(3, false);
	}
}

[CollectionDefinition("Program", DisableParallelization = true)]
public class ProgramCollection : ICollectionFixture<StartedProgram> { }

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
		Assert.Null(Table<GrobalVariableTable, GrobalVariableProperty>.GetProperty(999));
	}
}
