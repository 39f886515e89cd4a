// Stand-in for the Unity engine: the player that runs the frames, loads levels, and holds the input, screen, time and saved preferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Escape, R }

	public static class Input
	{
		/// <summary>Keys held, keys released in this frame, by name.</summary>
		public static HashSet<string> held = new HashSet<string>(), released = new HashSet<string>();
		public static bool[] buttonUp = new bool[2];
		public static float clickX, clickY, mouseX;
		public static string typed = "";

		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyUp(KeyCode key) { return released.Contains(key.ToString().ToLower()); }
		public static bool GetMouseButtonUp(int button) { return buttonUp[button]; }
		public static float GetAxis(string axisName) { return axisName == "Mouse X" ? mouseX : 0; }

		internal static void Clear()
		{
			released.Clear();
			buttonUp = new bool[2];
			mouseX = 0;
			typed = "";
		}
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
		public static bool showCursor = true, lockCursor;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get { return Player.step * timeScale; } }
	}

	public static class Application
	{
		public static int loadedLevel;
		public static bool quit;
		internal static int next = -1;

		public static void LoadLevel(int index) { next = index; }
		public static void LoadLevel(string name) { next = Array.IndexOf(Player.levels, name); }
		public static void Quit() { quit = true; }
	}

	/// <summary>Ints and strings by key, written to a file at each change so that they last from one run to the next.</summary>
	public static class PlayerPrefs
	{
		public static string file = "playerprefs.txt";

		static Dictionary<string, string> Prefs()
		{
			return File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		}

		public static bool HasKey(string key) { return Prefs().ContainsKey(key); }
		public static int GetInt(string key) { return int.Parse(GetString(key, "0")); }
		public static string GetString(string key, string defaultValue = "") { return Prefs().GetValueOrDefault(key, defaultValue); }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

		public static void SetString(string key, string value)
		{
			Dictionary<string, string> prefs = Prefs();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
		}
	}

	/// <summary>Runs the frames: Start where due, Update, a physics step, OnGUI, then the level that was asked for.</summary>
	public static class Player
	{
		public const float step = 1f / 60;
		public static TextWriter output = Console.Out;
		/// <summary>The levels' names by index, and what lays out a level's objects.</summary>
		public static string[] levels;
		public static Action<int> layout;

		public static void Start(TextWriter writer, string[] levelNames, Action<int> layoutLevel)
		{
			output = writer;
			levels = levelNames;
			layout = layoutLevel;
			GameObject.scene.Clear();
			Time.timeScale = 1;
			Screen.showCursor = true;
			Screen.lockCursor = Application.quit = false;
			Input.held.Clear();
			Input.Clear();
			Load(0);
			Frame();
		}

		static List<MonoBehaviour> Behaviours()
		{
			return GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		/// <summary>Runs one frame; true when it ended in a level load.</summary>
		public static bool Frame()
		{
			foreach (MonoBehaviour b in Behaviours().Where(b => b.enabled && !b.started))
			{
				b.started = true;
				b.Send("Start");
			}
			foreach (MonoBehaviour b in Behaviours())
				if (b.enabled)
					b.Send("Update");
			Physics.Step(Time.deltaTime);
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in Behaviours())
				if (b.enabled)
				{
					GUI.matrix = Matrix4x4.identity;
					b.Send("OnGUI");
				}
			Input.Clear();
			if (Application.quit)
				output.WriteLine("quit");
			else if (Application.next >= 0)
			{
				Load(Application.next);
				return true;
			}
			return false;
		}

		static void Load(int index)
		{
			Application.next = -1;
			Application.loadedLevel = index;
			GameObject.scene.RemoveAll(g => !g.kept);
			output.WriteLine("level " + index + " " + levels[index]);
			int first = GameObject.scene.Count;
			layout(index);
			foreach (GameObject g in GameObject.scene.Skip(first).ToList())
				g.Wake();
		}

		/// <summary>What the editor's scene view draws for the scene's objects.</summary>
		public static List<string> DrawGizmos()
		{
			Gizmos.drawn.Clear();
			foreach (GameObject g in GameObject.scene.ToList())
			{
				Gizmos.color = Color.white;
				g.SendMessage("OnDrawGizmos");
			}
			return Gizmos.drawn;
		}
	}
}
