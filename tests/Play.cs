/*
 * Base for the game tests: runs commands through Host, reads objects, PlayerPrefs and the log from
 * Engine, and resets the shared static state before each test. Tests run one at a time because all
 * of that state is static.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the start's scenes through its commands, from empty PlayerPrefs in a file of its own.
/// </summary>
public abstract class Play : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	protected Play()
	{
		// PlayerPrefs writes to this test's own temp file, deleted in Dispose, so no keys carry
		// over between tests.
		PlayerPrefs.Use(prefs);
		Engine.Log.Clear();
		Engine.quit = false;
		Time.timeScale = 1;
		Scenes.Register();
	}

	public void Dispose() => File.Delete(prefs);

	protected static void Load(string scene) => Engine.Load(Engine.Scenes.FindIndex(s => s.name == scene));

	protected static void Level(string scene, int level)
	{
		// Set before Load, so the scene starts with this level.
		selectionLevel.currentlvl = level;
		Load(scene);
	}

	protected static void Do(params string[] lines)
	{
		foreach (var line in lines)
			Host.Do(line);
	}

	protected static void Kill(params string[] names) => Do(names.Select(n => "kill " + n).ToArray());
	protected static string Scene => Engine.Scenes[Application.loadedLevel].name;
	protected static GameObject Obj(string name) => Engine.Find(name);
	protected static bool Active(string name) => Obj(name).activeSelf;
	protected static string Text(string name) => Obj(name).GetComponent<Text>().text;
	/// <summary>
	/// Returns the first match among the loaded objects, and throws if no object has a T.
	/// </summary>
	protected static T Get<T>() where T : Component => Engine.Objects.Select(o => o.GetComponent<T>()).First(c => c != null);
	protected static int Pref(string key) => PlayerPrefs.GetInt(key);
	protected static bool Logged(string line) => Engine.Log.Contains(line);
	protected static int Count(string name) => Engine.Objects.Count(o => o.name == name);
}
