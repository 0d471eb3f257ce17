// Stand-in for the Unity engine (UnityEngine): the frame loop, time, input, PlayerPrefs and the
// device. Unity is a host program that is not rebuilt here: a frame runs the behaviours' Start and
// Update, the coroutines and the animators; the device and OS calls each write a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		/// <summary>Every line the stand-in has written since the last Reset.</summary>
		public static readonly List<string> Log = new List<string>();
		public static bool quit;

		internal class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resume;

			public void Advance()
			{
				if (!body.MoveNext())
				{
					coroutines.Remove(this);
					return;
				}
				WaitForSeconds wait = body.Current as WaitForSeconds;
				resume = Time.time + (wait != null ? wait.seconds : 0);
			}
		}

		public static void Write(string line)
		{
			Console.WriteLine(line);
			Log.Add(line);
		}

		/// <summary>A new scene: all objects gone, time 0, time scale 1, input released.</summary>
		public static void Reset()
		{
			objects.Clear();
			components.Clear();
			coroutines.Clear();
			Log.Clear();
			quit = false;
			Time.time = Time.realtimeSinceStartup = Time.deltaTime = Time.unscaledDeltaTime = 0;
			Time.timeScale = 1;
			Input.HoldKey(KeyCode.None);
			Input.Release();
		}

		/// <summary>
		/// One frame over the behaviours active when it begins: pending Starts, Updates, coroutines
		/// (waits in scaled time), then animators.
		/// </summary>
		public static void Step(float seconds)
		{
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.realtimeSinceStartup += seconds;
			Time.time += Time.deltaTime;
			MonoBehaviour[] frame = LiveBehaviours();
			foreach (MonoBehaviour behaviour in frame)
			{
				if (behaviour.live && !behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			}
			foreach (MonoBehaviour behaviour in frame)
			{
				if (behaviour.live)
				{
					behaviour.Call("Update");
				}
			}
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				if (coroutines.Contains(coroutine) && Time.time >= coroutine.resume)
				{
					coroutine.Advance();
				}
			}
			foreach (Animator animator in components.OfType<Animator>().ToArray())
			{
				if (animator.enabled && animator.gameObject.activeInHierarchy)
				{
					animator.Advance(Time.deltaTime);
				}
			}
			Input.Release();
		}

		static MonoBehaviour[] LiveBehaviours()
		{
			return components.OfType<MonoBehaviour>().Where(b => b.live).ToArray();
		}

		/// <summary>Sends a message to every active MonoBehaviour, as the host does for OnApplicationPause.</summary>
		public static void Broadcast(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in LiveBehaviours())
			{
				if (behaviour.live)
				{
					behaviour.Call(methodName, value);
				}
			}
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public static Vector3 Lerp(Vector3 from, Vector3 to, float t)
		{
			return new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0); } }

		/// <summary>t is clamped to 0..1.</summary>
		public static Color Lerp(Color from, Color to, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}
	}

	public class SerializeField : Attribute
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float time, deltaTime, unscaledDeltaTime, realtimeSinceStartup;
		public static float timeScale = 1;
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static float value { get { return (float)generator.NextDouble(); } }

		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		static int buttonDown = -1;
		static KeyCode keyHeld, keyPressed;
		public static Vector3 mousePosition { get; private set; }

		public static bool GetMouseButtonDown(int button)
		{
			return buttonDown == button;
		}

		public static bool GetKey(KeyCode key)
		{
			return key != KeyCode.None && keyHeld == key;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key != KeyCode.None && keyPressed == key;
		}

		/// <summary>Presses a mouse button at a screen point for the next frame.</summary>
		public static void PressMouse(int button, Vector3 position)
		{
			buttonDown = button;
			mousePosition = position;
		}

		/// <summary>Holds a key down until another is held (KeyCode.None lets go); it counts as pressed on the next frame only.</summary>
		public static void HoldKey(KeyCode key)
		{
			keyHeld = keyPressed = key;
		}

		internal static void Release()
		{
			buttonDown = -1;
			keyPressed = KeyCode.None;
		}
	}

	public static class Screen
	{
		public static int width = 640, height = 960;
	}

	/// <summary>Kept as "key=value" lines in a plain text file, so that they last from one run to the next.</summary>
	public static class PlayerPrefs
	{
		static string file = Path.Combine(Environment.CurrentDirectory, "PlayerPrefs.txt");
		static Dictionary<string, string> values;

		public static string path
		{
			get { return file; }
			set { file = value; values = null; }
		}

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
					{
						values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
					}
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			return Values.ContainsKey(key) ? int.Parse(Values[key], CultureInfo.InvariantCulture) : 0;
		}

		public static float GetFloat(string key)
		{
			return Values.ContainsKey(key) ? float.Parse(Values[key], CultureInfo.InvariantCulture) : 0;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value.ToString("R", CultureInfo.InvariantCulture));
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			File.WriteAllLines(file, Values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer }

	public static class Application
	{
		public static int targetFrameRate;
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static string dataPath { get { return Environment.CurrentDirectory.Replace('\\', '/') + "/Assets"; } }

		public static void OpenURL(string url)
		{
			Engine.Write("opened URL: " + url);
		}

		public static void Quit()
		{
			Engine.Write("quit");
			Engine.quit = true;
		}

		/// <summary>No renderer here: the capture is only reported.</summary>
		public static void CaptureScreenshot(string filename, int superSize)
		{
			Engine.Write("screenshot: " + filename);
		}
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Engine.Write("vibrate");
		}
	}

	public static class Debug
	{
		public static void LogError(object message, Object context)
		{
			Engine.Write("error: " + message);
		}
	}
}
