using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests that run frames take turns.
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection { }

[Collection("Engine")]
public class StartTests
{
	[Fact]
	public void StartEntersTheLogoStateAndLoadsTheTitleLevel()
	{
		GameHost.BuildStartScene();
		GameHost.RunFrames(3, false);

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
