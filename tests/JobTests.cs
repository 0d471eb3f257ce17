using UnityEngine;
using Xunit;

public class JobTests
{
	[Fact]
	public void LaunchShowsTheMenuWithTheTutorialOn()
	{
		Play.Launch();

		Assert.Equal("MainMenu", Play.ActiveState);
		Assert.Equal("Tutorial Enabled", Play.Get<TextMesh>("TutorialLabel").text);
	}
}
