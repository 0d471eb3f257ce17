using UnityEngine;
using Xunit;

public class JobTests
{
	[Fact]
	public void LaunchShowsTheMenuWithTheTutorialOnForTwoLaunches()
	{
		string prefs = Play.Launch();
		Assert.Equal("MainMenu", Play.ActiveState);
		Assert.Equal("Tutorial Enabled", Play.Get<TextMesh>("TutorialLabel").text);
		Play.Launch(prefs);
		Assert.Equal("Tutorial Enabled", Play.Get<TextMesh>("TutorialLabel").text);

		Play.Launch(prefs);

		Assert.Equal("Tutorial Disabled", Play.Get<TextMesh>("TutorialLabel").text);
	}
}
