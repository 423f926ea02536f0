using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A player's session: each start is a fresh start of the program (the game's static state as
/// loaded, a fresh engine) on this session's save file, through the example host.
/// </summary>
public class Play : IDisposable
{
	static readonly Dictionary<FieldInfo, object> loaded = typeof(SaveManager).Assembly.GetTypes()
		.Where(t => t.Namespace == null && !t.IsGenericTypeDefinition)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.ToDictionary(f => f, f => f.GetValue(null));

	public readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");

	public Play() { Launch(); }

	public void Launch()
	{
		foreach (var field in loaded)
			field.Key.SetValue(null, field.Value is Array ? ((Array)field.Value).Clone() : field.Value);
		Host.Start(prefs);
	}

	public void Dispose() { File.Delete(prefs); }

	public static void Wait(float seconds) { Engine.Run(seconds); }

	/// <summary>Runs frames until the condition holds, at most the given seconds of frames.</summary>
	public static void Until(Func<bool> condition, float seconds = 30)
	{
		for (int i = 0; i < seconds / Engine.FrameTime && !condition(); i++)
			Engine.Frame();
		Assert.True(condition(), "did not happen in " + seconds + " s");
	}

	public static GameObject Find(string name) { return Engine.Objects().FirstOrDefault(go => go.name == name); }
	public static string Text(string name) { return Find(name).GetComponent<TextMesh>().text; }
	public static bool Shows(string text) { return Host.Texts().Contains(text); }
	public static string Scene { get { return Application.loadedLevelName; } }

	/// <summary>Waits for the scene to load and its scripts to start.</summary>
	public static void Arrive(string scene, float seconds = 1)
	{
		Until(() => Scene == scene, seconds);
		Engine.Frame();
	}

	public static void Click(string name) { Assert.Null(Host.Click(name)); }
	public static void Touch(string name) { Assert.Null(Host.Touch(name)); }

	public void ToMenu()
	{
		Click("Skip >>");
		Arrive("main_menu");
	}

	/// <summary>From the intro through the menu and the level select to a level's stage, frozen on its mission screen.</summary>
	public void ToStage(int level = 1)
	{
		ToMenu();
		Click("play");
		for (int i = 1; i < level; i++)
			Host.Swipe(-1);
		Host.Tap();
		Until(() => Scene.StartsWith("stage"), 3);
		Engine.Frame();
	}

	/// <summary>Go on the mission screen, then the frozen start thaws.</summary>
	public void Run()
	{
		Click("go");
		Until(() => Time.timeScale == 1, 1);
	}

	public static Fredcontroler Hero { get { return Fredcontroler.Instance; } }
	public static float X { get { return Hero.transform.position.x; } }
}
