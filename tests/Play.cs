using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>Starts the example's scene as a new launch and drives it through the example's command runner.</summary>
static class Play
{
	/// <summary>The game's public statics as the program loads them, before any test runs the game.</summary>
	static readonly Dictionary<FieldInfo, object> launchStatics = typeof(MainSpriteHandlerScript).Assembly.GetExportedTypes()
		.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public)).Where(field => !field.IsLiteral && !field.IsInitOnly)
		.ToDictionary(field => field, field => field.GetValue(null));

	/// <summary>A fresh scene on the given PlayerPrefs file (a new one when null), with the game's statics as a new launch has them.</summary>
	public static string Launch(string prefs = null)
	{
		Engine.Reset();
		PlayerPrefs.path = prefs ?? Path.GetTempFileName();
		foreach (KeyValuePair<FieldInfo, object> field in launchStatics)
		{
			field.Key.SetValue(null, field.Value);
		}
		Scene.Build();
		return PlayerPrefs.path;
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Run(command);
		}
	}

	/// <summary>Whether the picture on screen can fly; the lists are shuffled.</summary>
	public static bool Flies
	{
		get { return Get<ListHandlerScript>("GameController").spriteHandlerObj[MainSpriteHandlerScript._ipseudo].canFly == 1; }
	}

	/// <summary>Gives the right answer to the picture on screen and waits for the next picture.</summary>
	public static void AnswerRight()
	{
		int answered = MainSpriteHandlerScript._i;
		if (Flies)
		{
			Run("click FlyButton");
		}
		else if (MainMenuButtonHandler.currentMode == GameMode.TimeAttack)
		{
			Run("click DontButton");
		}
		for (int frames = 0; frames < 300 && MainSpriteHandlerScript._i == answered; frames++)
		{
			Run("wait 0.02");
		}
		Run("wait 0.7");
	}

	/// <summary>Pauses for five seconds and resumes, twice, then runs one frame of play.</summary>
	public static void PauseTwice()
	{
		Run("click PauseButton", "wait 5", "click Resume", "click PauseButton", "wait 5", "click Resume", "wait 0.02");
	}

	/// <summary>Gives the wrong answer to the picture on screen and waits for the game over panel.</summary>
	public static void AnswerWrong()
	{
		if (!Flies)
		{
			Run("click FlyButton");
		}
		else if (MainMenuButtonHandler.currentMode == GameMode.TimeAttack)
		{
			Run("click DontButton");
		}
		Run("wait 3.5");
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static string ActiveState
	{
		get { return Get<GameControllerScript>("GameController")._activeState.name; }
	}
}
