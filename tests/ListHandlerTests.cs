/*
 * Builds the list component on a bare object with four pictures alternating between flying and
 * not, then checks that each of the 64 final entries matches the helper list's fly value and that
 * the race list copies the final list.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ListHandlerTests
{
	[Fact]
	public void ArcadeListFollowsItsPatternAndRaceCopiesIt()
	{
		Engine.Reset();
		GameObject holder = new GameObject("GameController");
		holder.SetActive(false);
		ListHandlerScript list = holder.AddComponent<ListHandlerScript>();
		list.spriteHandlerObj = new[] { new SpriteHandler { canFly = 1 }, new SpriteHandler { canFly = 0 }, new SpriteHandler { canFly = 1 }, new SpriteHandler { canFly = 0 } };
		holder.SetActive(true);
		Engine.Step(1 / 60f);

		list.CreateFinalListRace();

		Assert.Equal(64, list.finalList.Count);
		for (int i = 0; i < 64; i++)
		{
			Assert.Equal(list.helperlList[i], list.spriteHandlerObj[list.finalList[i]].canFly);
		}
		Assert.Equal(list.finalList.GetRange(0, 64), list.finalRaceList);
	}
}
