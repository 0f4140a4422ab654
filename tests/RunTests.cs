using UnityEngine;
using Xunit;

// The engine is static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RunTests {
	public RunTests ()
	{
		PlayerLoop.Reset();
	}

	[Fact]
	public void FpsReadoutDrawsTheSmoothedFrameTime ()
	{
		new GameObject("fps").AddComponent<FPSDisplay>();
		for (int i = 0; i < 200; i++) PlayerLoop.Step(0.02f);
		Assert.Equal(new[] { "20.0 ms (50 fps)" }, GUI.labels);
	}
}
