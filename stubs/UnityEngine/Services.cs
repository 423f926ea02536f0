// Stand-in for the Unity engine, not the real one: time, input, saved preferences, the
// application, the screen, the handheld device and immediate-mode GUI buttons. What is set is
// kept so that a host can read it; input is what the host gives for one frame.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		/// <summary>Scaled time since the start.</summary>
		public static float time;
		/// <summary>The stand-in's own clock: every frame adds its length, whatever the timeScale.</summary>
		public static float realtimeSinceStartup;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }

		public static bool GetKeyDown(string name)
		{
			return Engine.keys.Exists(k => string.Equals(k.ToString(), name, StringComparison.OrdinalIgnoreCase));
		}

		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Engine.mouseUp; }
		public static Vector3 mousePosition { get { return Engine.mousePosition; } }
		public static Touch[] touches { get { return Engine.touches.ToArray(); } }
		public static int touchCount { get { return Engine.touches.Count; } }
		public static Touch GetTouch(int index) { return Engine.touches[index]; }
	}

	/// <summary>
	/// Kept in memory; Save writes them to the file at path, which the first read of a later
	/// start loads.
	/// </summary>
	public static class PlayerPrefs
	{
		public static string path;
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					if (path != null && File.Exists(path))
						foreach (string line in File.ReadAllLines(path))
						{
							string[] part = line.Split('\t');
							string key = Uri.UnescapeDataString(part[1]);
							values[key] = part[0] == "i" ? (object)int.Parse(part[2]) : Uri.UnescapeDataString(part[2]);
						}
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteAll() { Values.Clear(); }

		public static void Save()
		{
			if (path == null)
				return;
			List<string> lines = new List<string>();
			foreach (var pair in Values)
				lines.Add((pair.Value is int ? "i" : "s") + "\t" + Uri.EscapeDataString(pair.Key) + "\t" + (pair.Value is int ? pair.Value.ToString() : Uri.EscapeDataString((string)pair.Value)));
			File.WriteAllLines(path, lines);
		}

		internal static void Forget() { values = null; }
	}

	public static class Application
	{
		public static string loadedLevelName { get { return Engine.level; } }

		public static void LoadLevel(string name) { Engine.Load(name, null); }

		/// <summary>Completes on a later frame.</summary>
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation operation = new AsyncOperation();
			Engine.Load(name, operation);
			return operation;
		}

		public static void OpenURL(string url) { Engine.urls.Add(url); }
		public static void Quit() { Engine.quitAsked = true; }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Handheld
	{
		public static bool activityIndicator;
		public static int vibrations;

		public static void StartActivityIndicator() { activityIndicator = true; }
		public static void StopActivityIndicator() { activityIndicator = false; }
		public static void Vibrate() { vibrations++; }
	}

	public static class GUI
	{
		/// <summary>
		/// True in the frame the mouse is released inside the rectangle (GUI rectangles count y
		/// from the top of the screen).
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			Engine.guiButtons.Add(new KeyValuePair<Rect, string>(position, text));
			Vector3 m = Engine.mousePosition;
			return Engine.mouseUp && position.Contains(new Vector2(m.x, Screen.height - m.y));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { }
		public static void LogWarning(object message) { }
	}
}
