/*
 * Turns one typed command line into an action on the running game: the first word picks the
 * command and the rest are its arguments. Game time passes only through wait, which steps
 * Engine.Frame in fixed Step-sized frames. Clicks and triggers go through Engine.Run or
 * Engine.Trigger, so a scene load they ask for happens at once rather than at the next frame.
 * Parse failures, missing arguments and missing objects all throw inside the try and are written
 * as an error line, so a bad command is reported instead of escaping to the input loop.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start's commands: what a player does to the game, one typed line each.
/// </summary>
public static class Host
{
	public const float Step = 0.02f;

	public static void Start()
	{
		Scenes.Register();
		Engine.Load(0);
	}

	public static void Do(string line)
	{
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		try
		{
			switch (w[0])
			{
				case "wait":
					// The seconds become a whole number of frames: wait 0.5 gives 0.5 / 0.02 = 25
					// frames. wait 0.01 gives 0.5, which Math.Round takes to the even 0, so no
					// frame runs.
					for (int n = (int)Math.Round(double.Parse(w[1]) / Step); n > 0; n--)
						Engine.Frame(Step);
					break;
				case "click": Click(w[1], w.ElementAtOrDefault(2)); break;
				case "key": Engine.Press(Enum.Parse<KeyCode>(w[1])); break;
				case "enter": Engine.Trigger(Find(w[1]), Engine.Find("player")?.GetComponent<Collider>()); break;
				case "kill": UnityEngine.Object.Destroy(Find(w[1])); break;
				case "hp": Player().hitPoints = float.Parse(w[1]); break;
				case "zoom": Player().zoomed = w[1] == "on"; break;
				case "slide": (Find(w[1]).GetComponent<Slider>() ?? throw new ArgumentException(w[1] + " has no slider")).value = float.Parse(w[2]); break;
				case "headshot": game_play.headshots = true; break;
				case "pref": PlayerPrefs.SetInt(w[1], int.Parse(w[2])); break;
				case "show": Show(); break;
				default: throw new ArgumentException("no command " + w[0]);
			}
		}
		catch (Exception e)
		{
			Engine.Write("error: " + e.Message);
		}
	}

	static GameObject Find(string name) => Engine.Find(name) ?? throw new ArgumentException("no object " + name);

	static FPSPlayer Player() => FPSPlayer.instance == null ? throw new ArgumentException("no player in this scene") : FPSPlayer.instance;

	/// <summary>Calls a public method of the scene's component of that type, as a UI button does.</summary>
	static void Click(string target, string number)
	{
		var name = target.Split('.');
		// Matches on the bare type name, scanning objects in scene order, so when two components
		// share a type only the first one found is called.
		var c = Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(b => b.GetType().Name == name[0])
			?? throw new ArgumentException("no component " + name[0]);
		// A target without a dot, such as mainmenu, looks up the method named "", which is not
		// found and gives the no method error.
		var m = c.GetType().GetMethod(name.ElementAtOrDefault(1) ?? "") ?? throw new ArgumentException("no method " + target);
		// A method with any parameters gets exactly one int argument, so that number must be typed
		// after the target.
		var args = m.GetParameters().Length == 0 ? null : new object[] { int.Parse(number ?? throw new ArgumentException(target + " takes a number")) };
		Engine.Run(() => m.Invoke(c, args));
	}

	static void Show()
	{
		Engine.Write("scene: " + Engine.Scenes[Application.loadedLevel].name);
		foreach (var o in Engine.Objects.Where(o => o.activeSelf))
			Engine.Write($"  {o.name} at {o.transform.position} turned {o.transform.localEulerAngles}"
				+ (o.GetComponent<Animation>()?.playing is string clip ? " playing " + clip : ""));
		foreach (var o in Engine.Objects)
		{
			if (o.GetComponent<Text>() is Text t)
				Engine.Write($"  text {o.name}: {t.text}");
			if (o.GetComponent<Slider>() is Slider s)
				Engine.Write($"  slider {o.name}: {s.value} ({s.minValue} to {s.maxValue})");
		}
		Engine.Labels.ForEach(l => Engine.Write("  label: " + l));
		Engine.Write("  timeScale: " + Time.timeScale);
		Engine.Write("  prefs: " + string.Join(", ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value)));
	}
}
