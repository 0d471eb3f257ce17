/*
 * Checks single rules of the game's components directly: how the state machine treats a state
 * outside its children, how the score handler keeps a best per mode, and how a Time Attack round
 * ends on a wrong answer near the end of the clock. Each test starts from Play.Launch.
 */
using UnityEngine;
using Xunit;

public class RuleTests
{
	[Fact]
	public void SetStateOnANonChildLogsItsErrorAndStillApplies()
	{
		Play.Launch();
		GameControllerScript states = Play.Get<GameControllerScript>("GameController");
		GameObject outsider = GameObject.Find("Ads");

		// Ads is not a child of the state machine; the call logs an error but still makes it the
		// active state and hides the first state.
		states.SetState(outsider);

		Assert.Contains("error: Incorrect use of SetState. Input parameter must be a child of the State Machine", Engine.Log);
		Assert.Same(outsider, states._activeState);
		Assert.False(states.gameState[0].activeSelf);
	}

	[Fact]
	public void ScoreHandlerKeepsTheBestOfEachModeAndHidesScoresOnALoss()
	{
		Play.Launch();
		ScoreHandler score = Play.Get<ScoreHandler>("ScoreHandler");
		score.mainSpriteHandlerScript.timeVarRace = 20;
		score.DisplayScore(GameMode.Race, true);
		// In Race a lower time is better, so 25 seconds leaves the best at 20 while still showing
		// 25 as this run's time.
		score.mainSpriteHandlerScript.timeVarRace = 25;
		score.DisplayScore(GameMode.Race, true);
		Assert.Equal(20, PlayerPrefs.GetFloat("bestScoreRace"));
		Assert.Equal("25.00 Sec", score.WinScoreLabel.text);
		Assert.Equal("20.00 Sec", score.WinBestScoreLabel.text);

		PlayerPrefs.SetInt("bestScoreArcade", 7);
		PlayerPrefs.SetInt("bestScoreTimeAttack1", 7);
		score.mainSpriteHandlerScript.scoreVarArcade = 5;
		score.mainSpriteHandlerScript.scoreVarAttack = 5;
		// Arcade and Time Attack keep the higher score, so 5 does not replace the stored 7.
		score.DisplayScore(GameMode.Arcade, false);
		score.DisplayScore(GameMode.TimeAttack, true);
		Assert.Equal(7, PlayerPrefs.GetInt("bestScoreArcade"));
		Assert.Equal("7", score.bestScoreLabel.text);
		Assert.Equal(7, PlayerPrefs.GetInt("bestScoreTimeAttack1"));
		Assert.Equal("7", score.WinBestScoreLabel.text);

		foreach (GameMode lost in new[] { GameMode.Race, GameMode.TimeAttack })
		{
			score.scoreDisplayPanel.SetActive(true);
			score.bestScoreDisplayPanel.SetActive(true);
			score.DisplayScore(lost, false);
			Assert.False(score.scoreDisplayPanel.activeSelf);
			Assert.False(score.bestScoreDisplayPanel.activeSelf);
		}
	}

	[Fact]
	public void AWrongAnswerInTimeAttackLosesEvenWithAScoreAndLittleTimeLeft()
	{
		Play.Launch();
		// Set before the mode is chosen, so the round starts with three seconds.
		Play.Get<ListHandlerScript>("GameController").timeAttackTime = 3;
		Play.Run("click TimeAttack", "click FlyButton", "wait 1");
		Play.AnswerRight();
		while (Play.Get<MainSpriteHandlerScript>("MainSprite").timeAttackVar > 0.5f)
		{
			Play.Run("wait 0.02");
		}

		Play.AnswerWrong();

		Assert.Equal("GameOver", Play.ActiveState);
		Assert.Equal(0, PlayerPrefs.GetInt("bestScoreTimeAttack1"));
	}
}
