// The host's part: builds the scene, then runs one command a line from standard input until the
// input ends or the game quits. Run is the same command runner that the tests call.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	const float Frame = 1 / 60f;

	public static void Main()
	{
		Scene.Build();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	public static void Run(string command)
	{
		string[] words = command.Trim().Split(' ', 2);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "click":
				GameObject button = GameObject.Find(argument);
				if (button == null)
				{
					Console.WriteLine("no active object " + argument);
					return;
				}
				Input.PressMouse(0, Camera.main.WorldToScreenPoint(button.transform.position));
				Engine.Step(Frame);
				break;
			case "rightclick":
				Input.PressMouse(1, Input.mousePosition);
				Engine.Step(Frame);
				break;
			case "key":
				Input.HoldKey(Enum.Parse<KeyCode>(argument));
				Run("wait 0.1");
				Input.HoldKey(KeyCode.None);
				break;
			case "wait":
				for (int frames = (int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / Frame); frames > 0; frames--)
				{
					Engine.Step(Frame);
				}
				break;
			case "background":
			case "foreground":
				Engine.Broadcast("OnApplicationPause", words[0] == "background");
				break;
			case "show":
				GameObject state = GameObject.Find("GameController").GetComponent<GameControllerScript>()._activeState;
				Console.WriteLine("[" + state.name + "]");
				Show(state.transform);
				break;
			case "":
				break;
			default:
				Console.WriteLine("commands: click NAME, rightclick, key NAME, wait SECONDS, background, foreground, show");
				break;
		}
	}

	/// <summary>One line for each active object below with a text or a sprite.</summary>
	static void Show(Transform parent)
	{
		foreach (Transform child in parent)
		{
			GameObject item = child.gameObject;
			if (!item.activeSelf)
			{
				continue;
			}
			TextMesh textMesh = item.GetComponent<TextMesh>();
			GUIText guiText = item.GetComponent<GUIText>();
			SpriteRenderer sprite = item.GetComponent<SpriteRenderer>();
			string text = textMesh != null ? textMesh.text : guiText != null ? guiText.text : sprite != null && sprite.sprite != null ? sprite.sprite.name : null;
			if (text != null)
			{
				Console.WriteLine("  " + item.name + ": " + text.Replace("\n", " "));
			}
			Show(child);
		}
	}
}
