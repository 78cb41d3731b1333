// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: the bare engine loop that
// runs the game's scripts in Unity's order. On a scene load every component gets Awake, then Start
// before its first Update; each frame Update on all, then LateUpdate on all, then one OnGUI pass;
// Destroy and LoadLevel take effect at the end of the frame; OnApplicationPause when the app is sent
// to the background. Statics live on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The scene table: the builder of the named scene's objects, or null for a name
		/// that it lacks.</summary>
		public static Func<string, Action> scenes = name => null;
		/// <summary>Where scene loads, logs, animations and Quit are told as they happen.</summary>
		public static Action<string> print = Console.WriteLine;
		public static int frame;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Drawn> drawn = new List<Drawn>();
		internal static string pendingLevel;
		internal static bool quit;
		private static readonly List<GameObject> doomed = new List<GameObject>();
		private static readonly List<KeyValuePair<string, bool>> contacts = new List<KeyValuePair<string, bool>>();
		private static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

		public static IReadOnlyList<GameObject> Objects => objects;
		/// <summary>The elements of the last OnGUI pass.</summary>
		public static IReadOnlyList<Drawn> Gui => drawn;
		public static bool Quitting => quit;

		internal static void Print(string line)
		{
			print(line);
		}

		/// <summary>A fresh start of the game in the named scene: no objects, time 0, no input.</summary>
		public static bool Start(string scene)
		{
			objects.Clear();
			doomed.Clear();
			drawn.Clear();
			contacts.Clear();
			pendingLevel = null;
			quit = false;
			frame = 0;
			Time.time = 0;
			Input.held.Clear();
			Input.mouse = false;
			Input.acceleration = new Vector3();
			EndInput();
			return Load(scene);
		}

		/// <summary>Puts an object of the scene being built into the scene.</summary>
		public static GameObject Place(GameObject go)
		{
			objects.Add(go);
			return go;
		}

		internal static void Spawn(GameObject go)
		{
			objects.Add(go);
			foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>())
				Call(script, "Awake");
		}

		internal static void Destroy(GameObject go)
		{
			if (objects.Contains(go) && !doomed.Contains(go))
				doomed.Add(go);
		}

		private static bool Load(string scene)
		{
			Action build = scenes(scene);
			if (build == null)
			{
				Print("Scene '" + scene + "' is not in the scene table");
				return false;
			}
			foreach (GameObject go in objects.ToArray())
				Remove(go);
			Application.loadedLevelName = scene;
			Print("Loaded scene " + scene);
			build();
			foreach (MonoBehaviour script in Scripts(false))
				Call(script, "Awake");
			return true;
		}

		private static void Remove(GameObject go)
		{
			objects.Remove(go);
			foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>())
				Call(script, "OnDestroy");
		}

		/// <summary>Runs one frame.</summary>
		public static void Frame()
		{
			frame++;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts(false))
			{
				if (!script.started)
				{
					script.started = true;
					Call(script, "Start");
				}
			}
			foreach (KeyValuePair<string, bool> contact in contacts)
				Contact(contact.Key, contact.Value);
			contacts.Clear();
			foreach (MonoBehaviour script in Scripts(true))
				Call(script, "Update");
			foreach (MonoBehaviour script in Scripts(true))
				Call(script, "LateUpdate");
			drawn.Clear();
			foreach (MonoBehaviour script in Scripts(true))
				Call(script, "OnGUI");
			foreach (GameObject go in doomed)
				Remove(go);
			doomed.Clear();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
			EndInput();
		}

		private static MonoBehaviour[] Scripts(bool startedOnly)
		{
			return objects.ToArray().SelectMany(go => go.components.OfType<MonoBehaviour>())
				.Where(script => script.started || !startedOnly).ToArray();
		}

		private static void Call(MonoBehaviour script, string message, params object[] args)
		{
			Type type = script.GetType();
			string key = type.FullName + "." + message;
			if (!messages.TryGetValue(key, out MethodInfo method))
				messages[key] = method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// <summary>In the next frame the player runs into a trigger (solid false) or a solid object
		/// (solid true) with this tag.</summary>
		public static void Touch(string tag, bool solid)
		{
			contacts.Add(new KeyValuePair<string, bool>(tag, solid));
		}

		private static void Contact(string tag, bool solid)
		{
			GameObject player = objects.FirstOrDefault(go => go.tag == "Player" && !doomed.Contains(go));
			if (player == null)
			{
				Print("No player to run into " + tag);
				return;
			}
			GameObject thing = Place(new GameObject(tag) { tag = tag });
			thing.transform.position = player.transform.position;
			object[] args = { solid ? new Collision { gameObject = thing } : thing.Add(new Collider()) };
			foreach (MonoBehaviour script in player.components.OfType<MonoBehaviour>())
				Call(script, solid ? "OnCollisionEnter" : "OnTriggerEnter", args);
		}

		/// <summary>The app is sent to the background: every script gets OnApplicationPause.</summary>
		public static void Background()
		{
			foreach (MonoBehaviour script in Scripts(false))
				Call(script, "OnApplicationPause");
		}

		public static void Press(KeyCode key)
		{
			Input.held.Add(key);
			Input.pressed.Add(key);
		}

		public static void Release(KeyCode key)
		{
			Input.held.Remove(key);
			Input.released.Add(key);
		}

		/// <summary>Mouse button pressed, with a GUI click at the point if one is given.</summary>
		public static void PressMouse(Vector3? click)
		{
			Input.mouse = Input.mouseDown = true;
			Input.click = click;
		}

		public static void ReleaseMouse()
		{
			Input.mouse = false;
			Input.mouseUp = true;
		}

		public static void Tilt(float x)
		{
			Input.acceleration = new Vector3(x, 0, 0);
		}

		/// <summary>A touch that begins in the next frame.</summary>
		public static void Tap()
		{
			Input.tap = true;
		}

		private static void EndInput()
		{
			Input.pressed.Clear();
			Input.released.Clear();
			Input.mouseDown = Input.mouseUp = Input.tap = false;
			Input.click = null;
		}
	}
}
