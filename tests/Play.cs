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

	/// <summary>From the intro to a level's run, past its mission screen.</summary>
	public void Started(int level = 1)
	{
		ToStage(level);
		Run();
	}

	/// <summary>
	/// Plays on as a careful player: attacks an enemy close ahead and jumps a stone or a platform,
	/// until the condition holds.
	/// </summary>
	public static void Fight(float seconds, Func<bool> until = null)
	{
		for (int i = 0; i < seconds / Engine.FrameTime && (until == null || !until()); i++)
		{
			foreach (GameObject go in Engine.Objects())
			{
				Collider2D body = go.GetComponent<Collider2D>();
				float dx = go.transform.position.x - X, dy = go.transform.position.y - Hero.transform.position.y;
				if (body == null || !body.enabled || dx < 0 || Math.Abs(dy) > 2.5f)
					continue;
				if (go.tag.StartsWith("Enemy") && dx < 4f)
					Engine.Key(KeyCode.LeftControl);
				if ((go.tag == "Piatra" || go.tag == "EnemiPlatform") && dx < 4.5f && Fredcontroler.grounded && Hero.rigidbody2D.velocity.y <= 0)
					Engine.Key(KeyCode.Space);
			}
			Engine.Frame();
		}
		Assert.True(until == null || until(), "did not happen in " + seconds + " s");
	}

	/// <summary>Runs until the named thing is the given distance ahead of the hero.</summary>
	public static GameObject Ahead(string name, float distance)
	{
		GameObject found = null;
		Until(() => (found = Engine.Objects().FirstOrDefault(go => go.name == name && go.transform.position.x - X < distance && go.transform.position.x > X)) != null);
		return found;
	}

	/// <summary>Puts a pickup of the given name and tag just ahead of the hero.</summary>
	public static GameObject Drop(string name, string tag = "Untagged", float dx = 1.5f, float dy = 1)
	{
		GameObject pickup = new GameObject(name) { tag = tag };
		pickup.transform.position = Hero.transform.position + new Vector3(dx, dy);
		pickup.AddComponent<SpriteRenderer>();
		pickup.AddComponent<BoxCollider2D>().isTrigger = true;
		foreach (string child in new[] { "+5", "+10", "explozie", "powerparticle" })
			new GameObject(child).AddComponent<ParticleSystem>().transform.parent = pickup.transform;
		Wait(0.2f);
		return pickup;
	}

	public static Fredcontroler Hero { get { return Fredcontroler.Instance; } }
	public static float X { get { return Hero.transform.position.x; } }
}
