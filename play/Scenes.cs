using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scene table: what Unity's scene files would hold, i.e. each scene's objects with their
/// positions, scripts and Inspector values. Every public GUIStyle field gets a style named after
/// the field and every public GameObject field a blank placeholder (no art).
/// </summary>
public static class Scenes
{
	private static readonly Vector3 origin = new Vector3(0, 0, 0);

	private static readonly Dictionary<string, Action> table = new Dictionary<string, Action>
	{
		["Splash"] = () =>
		{
			Place("Camera", new Vector3(0, 305, 0), new SplashCam());
			Place("Bird", new Vector3(0, 300, 30), new SplMovement(), new Animation());
		},
		["Home"] = () => Place("Menu", origin, new Home1()),
		["Options"] = () => Place("Menu", origin, new Options()),
		["Shop"] = () => Place("Menu", origin, new Shop()),
		["DiverStore"] = () => Place("Menu", origin, new Divers()),
		["Objectives"] = () => Place("Menu", origin, new ObjGUI()),
		["Landscape"] = () => Place("Menu", origin, new Theme1()),
		["Campaign"] = () => Place("Menu", origin, new Theme()),
		["Gameover"] = () => Place("Menu", origin, new Gameover()),
		["GameoverTT"] = () => Place("Menu", origin, new GameoverTT()),
		["City"] = () => Run(true, false),
		["CityTT"] = () => Run(true, false, new TimeTrail { limit = 60 }),
		["TutCity"] = () => Run(true, false, new Tutorial()),
		["SnowM"] = () => Run(false, true),
		["GreenM"] = () => Run(false, true),
		["RockyM"] = () => Run(false, true),
		["SnowMTT"] = () => Run(false, true, new TimeTrail { limit = 60 }),
		["GreenMTT"] = () => Run(false, true, new TimeTrail { limit = 60 }),
		["RockyMTT"] = () => Run(false, true, new TimeTrail { limit = 60 }),
		["TutLand"] = () => Run(false, false, new Tutorial()),
	};

	static Scenes()
	{
		for (int n = 1; n <= 40; n++)
		{
			int course = n;
			table["Lvl" + n] = () => Run(false, false, new TimeTrail { limit = 60, campaign = course });
		}
	}

	/// <summary>The builder of the named scene, or null for a name that the table lacks.</summary>
	public static Action Find(string name)
	{
		if (!table.TryGetValue(name, out Action build))
			return null;
		return () =>
		{
			build();
			Place("Loading", origin, new Loading());
		};
	}

	/// <summary>A city or mountain run: player, wings, camera with the HUD, terrain, run object.</summary>
	private static void Run(bool city, bool terrain, params Component[] run)
	{
		Vector3 start = city ? new Vector3(0, 450, -1000) : new Vector3(0, 3500, -800);
		Engine.Place(Player(city, start));
		Place("Wing", start, new Wingmovement());
		Place("Wingtop", start, new wingtop());
		Vector3 behind = city ? new Vector3(0, 451.1f, -1002) : new Vector3(0, 3502, -801.2f);
		Component follow = city ? new Citycam() : new LScamera();
		Place("Camera", behind, follow, new GameScreenGUI { player = Player(city, start) }, new ObjGUI());
		if (terrain)
			Place("Terrain", origin, new Landscape());
		GameObject runner = Place("Run", origin, new Objectives());
		foreach (Component part in run)
			runner.Add(Fill(part));
	}

	private static GameObject Player(bool city, Vector3 start)
	{
		GameObject player = Make("Player", start, city ? new CityMovement() : new Movement(),
			new PCollision(), new Rigidbody(), new Animation());
		player.tag = "Player";
		return player;
	}

	private static GameObject Place(string name, Vector3 position, params Component[] parts)
	{
		return Engine.Place(Make(name, position, parts));
	}

	private static GameObject Make(string name, Vector3 position, params Component[] parts)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		foreach (Component part in parts)
			go.Add(Fill(part));
		return go;
	}

	/// <summary>The Inspector values that the table leaves unset: a style or a placeholder named
	/// after the field.</summary>
	private static T Fill<T>(T part) where T : Component
	{
		foreach (FieldInfo field in part.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (field.GetValue(part) != null)
				continue;
			if (field.FieldType == typeof(GUIStyle))
				field.SetValue(part, new GUIStyle { name = field.Name });
			if (field.FieldType == typeof(GameObject))
				field.SetValue(part, new GameObject(field.Name));
		}
		return part;
	}
}
