using UnityEngine;
using Xunit;

// The engine is static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RunTests {
	public RunTests ()
	{
		PlayerLoop.Reset();
		Scenes.Register();
	}

	[Fact]
	public void ThePathOfTheStartEndsOnMissionTwoWithoutAnException ()
	{
		Program.Main();
		Assert.Equal(0, PlayerLoop.errors);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("missionnumber"));
		Assert.Equal(300 + 57, PlayerPrefs.GetInt("totalgamecoins"));
	}

	[Fact]
	public void FpsReadoutDrawsTheSmoothedFrameTime ()
	{
		Scenes.Load("Arena");
		Scenes.Run(4);
		Assert.Contains("20.0 ms (50 fps)", GUI.labels);
	}
}
