// Stand-in for the Unity engine (UnityEngine): the frame loop, the engine's services to the scripts,
// and the handles by which the start and the tests drive it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Loads the scenes of the build and runs their components frame by frame, as Unity's player does.
	/// </summary>
	public static class Engine
	{
		/// <summary>The scenes in build order, each with what builds its objects.</summary>
		public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)>();
		/// <summary>Every line logged: Debug.Log, scene loads, URLs, quit and errors.</summary>
		public static readonly List<string> Log = new List<string>();
		/// <summary>The labels that OnGUI drew in the last frame.</summary>
		public static readonly List<string> Labels = new List<string>();
		public static Action<string> Output;
		public static bool quit;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static readonly HashSet<Component> awoken = new HashSet<Component>(), started = new HashSet<Component>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int pending = -1;
		static bool building;

		internal sealed class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due, rate;
		}

		public static IReadOnlyList<GameObject> Objects => objects;

		public static GameObject Find(string name) => objects.Find(o => o.name == name);

		public static void Write(string line)
		{
			Log.Add(line);
			Output?.Invoke(line);
		}

		/// <summary>
		/// Replaces the scene with a fresh copy of the one at index: the old objects are destroyed,
		/// their invokes dropped, and the active objects of the new one woken.
		/// </summary>
		public static void Load(int index)
		{
			objects.ToList().ForEach(Object.Destroy);
			invokes.Clear();
			awoken.Clear();
			started.Clear();
			pending = -1;
			Application.loadedLevel = index;
			Write("scene: " + Scenes[index].name);
			building = true;
			try { Scenes[index].build(); }
			finally { building = false; }
			objects.Where(o => o.activeSelf).ToList().ForEach(Wake);
		}

		/// <summary>One frame of the given step: Start, Update, the invokes due, OnGUI, then a load asked for.</summary>
		public static void Frame(float step)
		{
			keysDown.UnionWith(pressed);
			pressed.Clear();
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in Behaviours())
				if (Alive(b) && started.Add(b))
					Send(b, "Start");
			Each("Update");
			for (Invocation next; (next = invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).FirstOrDefault()) != null;)
			{
				if (next.rate > 0 && next.target != null)
					next.due += next.rate;
				else
					invokes.Remove(next);
				if (next.target != null)
					Call(next.target, next.method);
			}
			Labels.Clear();
			Each("OnGUI");
			keysDown.Clear();
			LoadAsked();
		}

		/// <summary>Runs what a click does, then the load it asked for.</summary>
		public static void Run(Action action)
		{
			Guard(action);
			LoadAsked();
		}

		static void LoadAsked()
		{
			if (pending >= 0)
				Load(pending);
		}

		public static void Press(KeyCode key) => pressed.Add(key);

		/// <summary>Something entered the trigger of target: an active object hears it.</summary>
		public static void Trigger(GameObject target, Collider other)
		{
			if (target.activeSelf)
				Run(() => target.GetComponents<MonoBehaviour>().ToList().ForEach(b => Send(b, "OnTriggerEnter", other)));
		}

		/// <summary>Logs an exception that a script threw; the frame goes on.</summary>
		public static void Guard(Action action)
		{
			try { action(); }
			catch (Exception e)
			{
				if (e is TargetInvocationException { InnerException: { } inner })
					e = inner;
				Write($"error: {e.GetType().Name}: {e.Message}");
			}
		}

		internal static void Request(int index, string name)
		{
			if (index < 0 || index >= Scenes.Count)
				Write($"error: scene {name} is not in the build");
			else
				pending = index;
		}

		internal static void Wake(GameObject o)
		{
			if (building || !objects.Contains(o))
				return;
			foreach (var c in o.GetComponents<MonoBehaviour>())
				if (awoken.Add(c))
					Send(c, "Awake");
		}

		internal static void Schedule(MonoBehaviour target, string method, float delay, float rate) =>
			invokes.Add(new Invocation { target = target, method = method, due = Time.time + delay, rate = rate });

		static bool Alive(MonoBehaviour b) => b.gameObject.activeSelf && !b.destroyed;

		static List<MonoBehaviour> Behaviours() => objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();

		static void Each(string message)
		{
			foreach (var b in Behaviours())
				if (Alive(b) && started.Contains(b))
					Send(b, message);
		}

		static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out var m))
				methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m;
		}

		static void Send(MonoBehaviour b, string message, params object[] args)
		{
			var m = Method(b.GetType(), message);
			if (m != null)
				Guard(() => m.Invoke(b, m.GetParameters().Length == 0 ? null : args));
		}

		static void Call(MonoBehaviour target, string method)
		{
			if (Method(target.GetType(), method) == null)
				Write($"error: Trying to Invoke method: {target.GetType().Name}.{method} couldn't be called.");
			else
				Send(target, method);
		}
	}

	public static class Time
	{
		/// <summary>Kept across scene loads; 0 holds deltaTime, time and the invokes.</summary>
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 800;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect at the end of the frame, or of the click, that asked for it.</summary>
		public static void LoadLevel(string name) => Engine.Request(Engine.Scenes.FindIndex(s => s.name == name), name);
		public static void LoadLevel(int index) => Engine.Request(index, index.ToString());
		public static void OpenURL(string url) => Engine.Write("url: " + url);

		public static void Quit()
		{
			Engine.Write("quit");
			Engine.quit = true;
		}
	}

	/// <summary>Saved to a plain file, one key=value a line, so that it survives a restart.</summary>
	public static class PlayerPrefs
	{
		static string file = "playerprefs.txt";
		static Dictionary<string, int> values;

		public static IReadOnlyDictionary<string, int> All => Values;

		static Dictionary<string, int> Values => values ??= File.Exists(file)
			? File.ReadLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		/// <summary>Keeps the values in the file at path from now on.</summary>
		public static void Use(string path)
		{
			file = path;
			values = null;
		}

		public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) ? v : defaultValue;

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Save() => File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
	}

	public enum KeyCode { None, Escape, J }

	public static class Input
	{
		/// <summary>True in the one frame after the key was pressed.</summary>
		public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
	}

	public class GUIStyle { }

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static void Label(Rect position, string text, GUIStyle style) => Engine.Labels.Add(text);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Write(message?.ToString() ?? "Null");
	}
}
