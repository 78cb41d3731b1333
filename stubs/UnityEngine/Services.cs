// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: saved settings, scene
// changes, input, time and logging as the game's scripts call them, written from those calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, float> values = new Dictionary<string, float>();

		/// <summary>0 for a missing key.</summary>
		public static float GetFloat(string key)
		{
			return values.TryGetValue(key, out float value) ? value : 0;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		/// <summary>Reads the saved values, "key=value" a line; a missing file means none.</summary>
		public static void Load(string path)
		{
			values.Clear();
			if (!File.Exists(path))
				return;
			foreach (string line in File.ReadAllLines(path))
			{
				int at = line.LastIndexOf('=');
				if (at > 0)
					values[line.Substring(0, at)] = float.Parse(line.Substring(at + 1), CultureInfo.InvariantCulture);
			}
		}

		public static void Save(string path)
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, float> pair in values)
				lines.Add(pair.Key + "=" + pair.Value.ToString("R", CultureInfo.InvariantCulture));
			File.WriteAllLines(path, lines);
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Does nothing and returns nothing in this stub, unlike Unity, where it unloads
		/// unreferenced assets and returns an AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Takes effect at the end of the frame; a scene that the table lacks is refused.</summary>
		public static void LoadLevel(string name)
		{
			if (Engine.scenes(name) != null)
				Engine.pendingLevel = name;
			else
				Engine.Print("Scene '" + name + "' is not in the scene table; the scene stays");
		}

		public static void Quit()
		{
			Engine.quit = true;
			Engine.Print("Application.Quit");
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("Debug.Log: " + message);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 1/60 s in this stub, unlike Unity, where it is the measured time of the last
		/// frame; so 60 frames are always one second here.
		/// </summary>
		public static float deltaTime => 1f / 60;
		public static float time { get; internal set; }
	}

	public enum KeyCode
	{
		None, Escape, Space, LeftArrow, RightArrow
	}

	public enum TouchPhase
	{
		Began, Moved, Stationary, Ended, Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
		internal static bool mouse, mouseDown, mouseUp, tap;
		internal static Vector3? click;

		public static Vector3 acceleration { get; internal set; }
		public static int touchCount => tap ? 1 : 0;

		public static Touch GetTouch(int index)
		{
			// Ignores the index and always reports Began in this stub, unlike Unity, which reports
			// the touch's real phase and throws for an index out of range.
			return new Touch { phase = TouchPhase.Began };
		}

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		public static bool GetKey(string name)
		{
			// An unknown name gives false here, unlike Unity, which throws an ArgumentException.
			return Enum.TryParse(name, true, out KeyCode key) && held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return pressed.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return released.Contains(key);
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouse;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseUp;
		}
	}
}
