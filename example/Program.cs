/*
 * Reads typed commands from standard input, one per line, and turns each into a Host or Engine
 * call. A line is split into a lowercase verb and an optional argument. After every non-blank
 * line, it prints any message and then Host.Report, with sprite detail only for "show". The loop
 * ends when input runs out or Engine.quitAsked is set, either by the game or by "quit". The
 * preferences are then saved.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Plays the game from typed commands, one a line; see README for them.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Host.Start(Path.Combine(Environment.CurrentDirectory, "game.prefs"));
		Console.WriteLine(Host.Report(false));
		string line;
		while (!Engine.quitAsked && (line = Console.ReadLine()) != null)
		{
			// Splitting into at most two parts keeps spaces inside the argument, so "click start
			// speed" gives the verb "click" and the name "start speed".
			string[] words = line.Trim().Split(new[] { ' ' }, 2);
			string argument = words.Length > 1 ? words[1].Trim() : "";
			string said = null;
			float seconds;
			KeyCode key;
			switch (words[0].ToLowerInvariant())
			{
			// A blank line prints nothing, not even a report.
			case "": continue;
			case "click": said = Host.Click(argument); break;
			case "touch": said = Host.Touch(argument); break;
			case "tap": Host.Tap(); break;
			case "swipe":
				if (argument == "left" || argument == "right")
					Host.Swipe(argument == "left" ? -1 : 1);
				else
					said = "swipe left or swipe right";
				break;
			case "key":
				if (Enum.TryParse(argument, true, out key))
					Host.Key(key);
				else
					said = "keys: " + string.Join(", ", Enum.GetNames(typeof(KeyCode)));
				break;
			case "wait":
				// Invariant culture makes "0.5" parse the same in any locale, and a negative count
				// of seconds is refused.
				if (float.TryParse(argument, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds) && seconds >= 0)
					Engine.Run(seconds);
				else
					said = "wait SECONDS";
				break;
			case "background": Host.Background(); break;
			case "show": break;
			case "quit": Engine.quitAsked = true; break;
			default: said = "unknown command " + words[0] + " (click, touch, tap, swipe, key, wait, background, show, quit)"; break;
			}
			if (said != null)
				Console.WriteLine(said);
			// Only "show" adds the sprite positions and the time scale to the report.
			Console.WriteLine(Host.Report(words[0] == "show"));
		}
		// The engine saves the preferences when the application quits.
		PlayerPrefs.Save();
	}
}
