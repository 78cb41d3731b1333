using System;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// The start: does Unity's part for the game's scripts. Loads the scenes of the table, reads the
/// player's input as typed commands, one a line, runs frames and prints the screen.
/// </summary>
public static class Program
{
	public const string Prefs = "PlayerPrefs.txt";

	public static int Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		if (!Begin(args.Length > 0 ? args[0] : "Splash", Prefs))
			return 1;
		Console.WriteLine(Screen());
		string line;
		while (!Engine.Quitting && (line = Console.ReadLine()) != null)
		{
			if (Run(line) && !Engine.Quitting)
				Console.WriteLine(Screen());
		}
		PlayerPrefs.Save(Prefs);
		return 0;
	}

	/// <summary>Starts the game in the named scene with the saved settings at the path.</summary>
	public static bool Begin(string scene, string prefs)
	{
		PlayerPrefs.Load(prefs);
		Engine.scenes = Scenes.Find;
		return Engine.Start(scene);
	}

	/// <summary>Carries out one command; false, with the reason printed, when it can't.</summary>
	public static bool Run(string line)
	{
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		string arg = words.Length == 2 ? words[1] : null;
		bool number = Number(arg, out float value);
		bool key = Enum.TryParse(arg, true, out KeyCode code) && code != KeyCode.None && !char.IsDigit(arg[0]);
		switch (command)
		{
			case "frames" when number:
				Frames((int)value);
				return true;
			case "click" when words.Length == 3 && Number(words[1], out float x) && Number(words[2], out float y):
				Engine.PressMouse(new Vector3(x, y, 0));
				Frames(1);
				Engine.ReleaseMouse();
				Frames(1);
				return true;
			case "hold" when words.Length == 1:
				Engine.PressMouse(null);
				Frames(1);
				return true;
			case "release" when words.Length == 1:
				Engine.ReleaseMouse();
				Frames(1);
				return true;
			case "key" when key:
				Engine.Press(code);
				Frames(1);
				Engine.Release(code);
				Frames(1);
				return true;
			case "down" when key:
				Engine.Press(code);
				Frames(1);
				return true;
			case "up" when key:
				Engine.Release(code);
				Frames(1);
				return true;
			case "tilt" when number:
				Engine.Tilt(value);
				Frames(1);
				return true;
			case "tap" when words.Length == 1:
				Engine.Tap();
				Frames(1);
				return true;
			case "hit" when words.Length == 2:
			case "crash" when words.Length == 2:
				Engine.Touch(words[1], command == "crash");
				Frames(1);
				return true;
			case "background" when words.Length == 1:
				Engine.Background();
				Frames(1);
				return true;
			case "quit" when words.Length == 1:
				Application.Quit();
				return true;
		}
		Engine.print("Not a command: " + line);
		return false;
	}

	private static bool Number(string word, out float value)
	{
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	private static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.Quitting; i++)
			Engine.Frame();
	}

	/// <summary>The scene's name, each GUI element of the last OnGUI pass and each object.</summary>
	public static string Screen()
	{
		StringBuilder screen = new StringBuilder();
		screen.AppendLine("== " + Application.loadedLevelName + ", frame " + Engine.frame);
		foreach (Drawn element in Engine.Gui)
			screen.AppendLine("  " + element);
		foreach (GameObject go in Engine.Objects)
			screen.AppendLine("  " + go.name + " " + go.transform.position);
		return screen.ToString().TrimEnd();
	}
}
