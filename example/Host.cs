using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The engine's part for a player who types: starts the game, turns clicks, touches, swipes and
/// keys into a frame's input, and tells what the screen shows. Tests drive the game through it.
/// </summary>
public static class Host
{
	public static void Start(string prefsPath)
	{
		Engine.Reset(prefsPath);
		Engine.SceneMaker = Scenes.Make;
		Engine.Start("intro");
		Engine.Frame();
	}

	static Vector3 Middle { get { return new Vector3(Screen.width / 2f, Screen.height / 2f, 0f); } }

	static bool OnScreen(Vector3 p) { return p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height; }

	/// <summary>Presses and releases the mouse on a GUI button (by its label) or on a clickable object in view.</summary>
	public static string Click(string name)
	{
		foreach (var button in Engine.guiButtons)
			if (button.Value == name)
				return Press(new Vector3(button.Key.x + button.Key.width / 2, Screen.height - button.Key.y - button.Key.height / 2, 0), null);
		bool exists = false;
		foreach (GameObject go in Engine.Objects())
		{
			BoxCollider box = go.GetComponent<BoxCollider>();
			if (go.name != name || box == null || !go.activeInHierarchy)
				continue;
			exists = true;
			Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position + box.center);
			if (OnScreen(p))
				return Press(p, go.GetComponent<OnClick>());
		}
		return exists ? name + " is not on screen" : "there is no " + name + " here";
	}

	static string Press(Vector3 p, OnClick wiring)
	{
		Engine.MouseDown(p);
		Engine.Frame();
		Engine.MouseUp(p);
		Engine.Frame();
		if (wiring != null)
			wiring.target.GetType().GetMethod(wiring.method).Invoke(wiring.target, null);
		return null;
	}

	/// <summary>Touches a screen control (a GUITexture) by name.</summary>
	public static string Touch(string name)
	{
		foreach (GameObject go in Engine.Objects())
		{
			GUITexture texture = go.GetComponent<GUITexture>();
			if (go.name != name || texture == null || !go.activeInHierarchy)
				continue;
			Rect r = texture.pixelInset;
			Vector3 p = go.transform.localPosition;
			Engine.Touch(new Vector2(p.x * Screen.width + r.x + r.width / 2, p.y * Screen.height + r.y + r.height / 2));
			Engine.Frame();
			return null;
		}
		return "there is no control " + name + " showing";
	}

	/// <summary>A drag across the screen: -1 to the left, 1 to the right.</summary>
	public static void Swipe(int direction)
	{
		Engine.MouseDown(Middle);
		Engine.Run(0.1f);
		Engine.MouseUp(Middle + new Vector3(direction * Screen.width / 4f, 0, 0));
		Engine.Frame();
	}

	public static void Tap()
	{
		Press(Middle, null);
	}

	public static void Key(KeyCode key)
	{
		Engine.Key(key);
		Engine.Frame();
	}

	/// <summary>The application goes to the background and comes back.</summary>
	public static void Background()
	{
		Engine.ApplicationPause(true);
		Engine.Frame();
		Engine.ApplicationPause(false);
		Engine.Frame();
	}

	static IEnumerable<GameObject> InView()
	{
		Camera[] cameras = Engine.Objects().Select(go => go.GetComponent<Camera>()).Where(c => c != null && c.enabled && c.gameObject.activeInHierarchy).ToArray();
		foreach (GameObject go in Engine.Objects())
			if (go.activeInHierarchy && cameras.Any(c => OnScreen(c.WorldToScreenPoint(go.transform.position))))
				yield return go;
	}

	/// <summary>The texts in a camera's view, as "name: text".</summary>
	public static List<string> Texts()
	{
		return InView().Select(go => go.GetComponent<TextMesh>()).Where(t => t != null && t.text != "").Select(t => t.name + ": " + t.text).ToList();
	}

	public static string Report(bool sprites)
	{
		List<string> lines = new List<string> { "scene: " + Application.loadedLevelName };
		lines.Add("texts: " + string.Join(" | ", Texts()));
		if (Engine.guiButtons.Count > 0)
			lines.Add("buttons: " + string.Join(", ", Engine.guiButtons.Select(b => b.Value)));
		if (GameObject.Find("level select") != null)
			lines.Add("chosen level: " + (SwipeControl.currentValue + 1));
		if (sprites)
		{
			float x = Camera.main != null ? Camera.main.transform.position.x : 0;
			lines.Add("sprites: " + string.Join(", ", InView().Where(go => go.GetComponent<SpriteRenderer>() != null && go.GetComponent<SpriteRenderer>().enabled)
				.Select(go => go.name + (go.GetComponent<SpriteRenderer>().color.g == 0 ? " (red)" : "") + " " + (go.transform.position.x - x).ToString("+0.0;-0.0"))));
			lines.Add("time scale: " + Time.timeScale);
		}
		Said(lines, "opened", Engine.urls);
		Said(lines, "loading", Engine.loads);
		// The menus ask for their banner every frame: an ad is told when it was not asked for last time.
		List<string> ads = AdmobAd.Instance().asked.Distinct().ToList();
		AdmobAd.Instance().asked.Clear();
		Said(lines, "ads", ads.Except(lastAds).ToList());
		lastAds = ads;
		Said(lines, "errors", Engine.errors);
		if (Engine.quitAsked)
			lines.Add("the game asked to quit");
		return string.Join(Environment.NewLine, lines);
	}

	static List<string> lastAds = new List<string>();

	static void Said(List<string> lines, string what, List<string> records)
	{
		if (records.Count > 0)
			lines.Add(what + ": " + string.Join(", ", records.Distinct()));
		records.Clear();
	}
}
