using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the program does, on a new device: no saved settings, the scripts'
/// statics at their start values. Commands go through play's command reader.</summary>
public abstract class Game
{
	protected readonly List<string> printed = new List<string>();

	protected void Start(string scene)
	{
		foreach (Type type in typeof(Stats).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		Engine.print = printed.Add;
		Assert.True(Program.Begin(scene, Path.Combine(Path.GetTempPath(), "no-saved-settings")));
	}

	protected void Do(params string[] commands)
	{
		foreach (string command in commands)
			Assert.True(Program.Run(command), command);
	}

	protected static string Scene => Application.loadedLevelName;

	protected static float Pref(string key) => PlayerPrefs.GetFloat(key);

	/// <summary>The texts of the last OnGUI pass drawn with this style.</summary>
	protected static string[] Texts(string style) =>
		Engine.Gui.Where(element => element.style.name == style).Select(element => element.text).ToArray();

	/// <summary>Clicks the middle of the n-th element drawn with this style.</summary>
	protected void Click(string style, int n = 0)
	{
		Rect rect = Engine.Gui.Where(element => element.style.name == style).ElementAt(n).rect;
		Do(FormattableString.Invariant($"click {rect.x + rect.width / 2} {rect.y + rect.height / 2}"));
	}
}
