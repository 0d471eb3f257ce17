/*
 * Drives the whole game through Play: each test launches a fresh scene, clicks buttons and waits
 * by name, then reads labels, game states, PlayerPrefs and the engine's log. Play.Launch resets
 * the engine and the game's statics, so tests share only what a returned PlayerPrefs path carries.
 * Play.AnswerRight and AnswerWrong pick the button from the picture shown.
 */
using System;
using UnityEngine;
using Xunit;

public class JobTests
{
	[Fact]
	public void LaunchShowsTheMenuWithTheTutorialOnForTwoLaunches()
	{
		// The returned path names the PlayerPrefs file; passing it back makes the next launch a
		// later start of the same install, so the label turns off only on the third launch.
		string prefs = Play.Launch();
		Assert.Equal("MainMenu", Play.ActiveState);
		Assert.Equal("Tutorial Enabled", Play.Get<TextMesh>("TutorialLabel").text);
		Play.Launch(prefs);
		Assert.Equal("Tutorial Enabled", Play.Get<TextMesh>("TutorialLabel").text);

		Play.Launch(prefs);

		Assert.Equal("Tutorial Disabled", Play.Get<TextMesh>("TutorialLabel").text);
	}

	[Fact]
	public void ArcadeScoresRightAnswersAndEndsOnAWrongOne()
	{
		Play.Launch();
		// Clicking Tutorial first switches the tutorial off, so no flier stops time during the
		// round.
		Play.Run("click Tutorial", "click Arcade", "click FlyButton", "wait 1");
		for (int i = 0; i < 5; i++)
		{
			Play.AnswerRight();
		}
		Assert.Equal("5", Play.Get<GUIText>("Score").text);
		Assert.Equal(1.1f, MainSpriteHandlerScript._speed, 3);

		// AnswerWrong waits 3.5 seconds, so the game over panel is up before the checks.
		Play.AnswerWrong();

		Assert.Contains("vibrate", Engine.Log);
		Assert.Contains("sound: GameOverSound", Engine.Log);
		Assert.Equal("GameOver", Play.ActiveState);
		Assert.Equal("5", Play.Get<TextMesh>("NewBestScoreLabel").text);
		Assert.Equal(5, PlayerPrefs.GetInt("bestScoreArcade"));
	}

	[Fact]
	public void TutorialStopsTimeOnAFlierUntilTheTickHasMoved()
	{
		Play.Launch();
		Play.Run("click Arcade", "click FlyButton", "wait 1.2");
		// The lists are shuffled, so the first flier comes at a varying point; up to 40
		// half-second waits are allowed for the time stop.
		for (int i = 0; i < 40 && !(Time.timeScale == 0 && Play.Flies); i++)
		{
			Play.Run("wait 0.5");
		}
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Tap the", Play.Get<TextMesh>("Cross").text);

		// Tapping the flier shows the tick, and 1.6 seconds later play runs at normal speed again
		// with the tick gone.
		Play.Run("click FlyButton");
		Assert.NotNull(GameObject.Find("Tick"));
		Play.Run("wait 1.6");

		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("Tick"));
	}

	[Fact]
	public void RaceIsWonAfterTenRightAnswersWithABestTime()
	{
		Play.Launch();
		Play.Run("click Race", "click FlyButton", "wait 1");
		MainSpriteHandlerScript sprite = Play.Get<MainSpriteHandlerScript>("MainSprite");
		float clock = sprite.timeVarRace;
		// Two five-second pauses may move the race clock by at most 0.2 seconds, so paused time is
		// not counted.
		Play.PauseTwice();
		Assert.InRange(sprite.timeVarRace, clock, clock + 0.2f);
		for (int i = 0; i < 10; i++)
		{
			Play.AnswerRight();
		}

		Assert.Equal("Win", Play.ActiveState);
		float best = PlayerPrefs.GetFloat("bestScoreRace");
		Assert.InRange(best, 5, 30);
		Assert.Equal(best.ToString("f2") + " Sec", Play.Get<TextMesh>("WinNewBestScoreLabel").text);
	}

	[Fact]
	public void TimeAttackIsWonWhenTheClockRunsOutWithAScore()
	{
		Play.Launch();
		Play.Run("click TimeAttack", "click FlyButton", "wait 1");
		MainSpriteHandlerScript sprite = Play.Get<MainSpriteHandlerScript>("MainSprite");
		float left = sprite.timeAttackVar;
		Play.PauseTwice();
		Assert.InRange(sprite.timeAttackVar, left - 0.2f, left);
		// The loop stops once the clock ends the round; 100 answers is only an upper bound.
		for (int i = 0; i < 100 && Play.ActiveState == "InGame"; i++)
		{
			Play.AnswerRight();
		}

		Assert.Equal("Win", Play.ActiveState);
		Assert.InRange(PlayerPrefs.GetInt("bestScoreTimeAttack1"), 20, 60);
		Assert.Equal(PlayerPrefs.GetInt("bestScoreTimeAttack1").ToString(), Play.Get<TextMesh>("WinNewBestScoreLabel").text);
	}

	[Fact]
	public void PauseResumesTheScoreAndHelpFollowsTheMode()
	{
		Play.Launch();
		Play.Run("click Tutorial", "click Arcade", "click FlyButton", "wait 1");
		Play.AnswerRight();
		Play.AnswerRight();

		Play.Run("click PauseButton");
		Assert.Equal("Pause", Play.ActiveState);
		Play.Run("click Resume");
		Assert.Equal("InGame", Play.ActiveState);
		Assert.Equal("2", Play.Get<GUIText>("Score").text);

		// Sending the app to the background pauses it like the pause button.
		Play.Run("background");
		Assert.Equal("Pause", Play.ActiveState);
		Play.Run("click Help");
		Assert.Contains("Survive as far as you can", Play.Get<TextMesh>("InstructionLabel").text);
		// Escape from the paused help returns to the main menu without quitting, unlike Escape on
		// the main menu itself.
		Play.Run("key Escape", "wait 0.1");
		Assert.Equal("MainMenu", Play.ActiveState);
		Assert.False(Engine.quit);
	}

	[Fact]
	public void GameOverPanelRequestsAnAdOpensTheStoreAndRestarts()
	{
		Play.Launch();
		Play.Run("click Tutorial", "click Arcade", "click FlyButton", "wait 1");
		Play.AnswerRight();
		Play.AnswerWrong();
		Assert.Equal("GameOver", Play.ActiveState);
		Assert.Contains("interstitial requested at Default: no ad network", Engine.Log);

		Play.Run("click GameOverStore");
		Assert.Contains("opened URL: https://play.google.com/store/apps/details?id=com.fenrabex.try1", Engine.Log);
		// Restart goes straight back into play with the score at 0 and the instruction picture
		// shown.
		Play.Run("click GameOverRestart");

		Assert.Equal("InGame", Play.ActiveState);
		Assert.Equal("0", Play.Get<GUIText>("Score").text);
		Assert.Equal("Instruction", Play.Get<SpriteRenderer>("MainSprite").sprite.name);
	}

	[Fact]
	public void MainMenuRatesAfterThePunchSwitchesTheTutorialAndQuits()
	{
		Play.Launch();
		string store = "opened URL: https://play.google.com/store/apps/details?id=com.example.crabhop";
		// The store opens only after the button's animation has run: absent right after the click,
		// present 0.6 seconds later.
		Play.Run("click Rate");
		Assert.DoesNotContain(store, Engine.Log);
		Play.Run("wait 0.6");
		Assert.Contains(store, Engine.Log);

		Play.Run("click Tutorial");
		Assert.Equal("Tutorial Disabled", Play.Get<TextMesh>("TutorialLabel").text);
		Play.Run("key Escape");

		Assert.True(Engine.quit);
	}

	[Fact]
	public void RightClickSavesNumberedScreenshots()
	{
		Play.Launch();

		// Each right click saves the next numbered screenshot.
		Play.Run("rightclick", "rightclick");

		Assert.Contains("screenshot: Screenshot1.png", Engine.Log);
		Assert.Contains("screenshot: Screenshot2.png", Engine.Log);
		Assert.Contains(Engine.Log, line => line.StartsWith("Screenshot_") && line.EndsWith("_2.png Saved"));
	}

	[Fact]
	public void LabelsAndBackgroundFitTheScreen()
	{
		Play.Launch();

		Play.Run("wait 0.02");

		Assert.Equal(2458, Play.Get<TextMesh>("TutorialLabel").fontSize);
		Vector3 scale = GameObject.Find("Background").transform.localScale;
		Assert.Equal((640f, 960f), (scale.x, scale.y));
	}
}
