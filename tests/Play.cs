using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>Starts the example's scene as a new launch and drives it through the example's command runner.</summary>
static class Play
{
	/// <summary>A fresh scene on the given PlayerPrefs file (a new one when null), with the game's statics as a new launch has them.</summary>
	public static string Launch(string prefs = null)
	{
		Engine.Reset();
		PlayerPrefs.path = prefs ?? Path.GetTempFileName();
		foreach (System.Type type in typeof(MainSpriteHandlerScript).Assembly.GetExportedTypes())
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public))
			{
				if (!field.IsLiteral && !field.IsInitOnly)
				{
					field.SetValue(null, field.FieldType.IsValueType ? System.Activator.CreateInstance(field.FieldType) : null);
				}
			}
			if (type.TypeInitializer != null)
			{
				type.TypeInitializer.Invoke(null, null);
			}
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

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static string ActiveState
	{
		get { return Get<GameControllerScript>("GameController")._activeState.name; }
	}
}
