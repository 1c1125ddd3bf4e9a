using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes of the build, each made of the game's own components with their objects wired as a
/// saved scene would have them: a field names the scene's object of that name.
/// </summary>
public static class Scenes
{
	/// <summary>What a designer leaves hidden in every scene; each scene adds its own.</summary>
	static readonly string[] hiddenEverywhere = { "winpanel", "pausepanel", "losepanel", "loading", "panel2", "wave1", "wave2", "wave3" };
	static string[] hidden;

	public static void Register()
	{
		Engine.Scenes.Clear();
		Add("splash", () => Make("splash", typeof(testsplash)));
		Add("MainMenu", () => Make("menu", typeof(mainmenu), typeof(storescreen)));
		Add("mymainmenu", () =>
		{
			Make("selection", typeof(selectionLevel));
			Make("loading", typeof(loading));
		});
		Add("Level1", () => Level(typeof(mission1)), "zom9", "zom1");
		Add("Level2", () => Level(typeof(mission2)), "zom8", "zom11");
		Add("Level3", () => Level(typeof(mission3)));
		Add("Level4", () => Level(typeof(mission4)));
		Add("Level5", () => Level(typeof(mission5)));
		Add("Level6", () => Level(typeof(mission6)));
		Add("Level7", () =>
		{
			Make("mission", typeof(mission7), typeof(mysctip));
			for (int i = 1; i <= 4; i++)
				Make("paper" + i, typeof(paper));
		}, "paper4");
	}

	static void Add(string name, Action build, params string[] hiddenHere) => Engine.Scenes.Add((name, () =>
	{
		hidden = hiddenHere;
		build();
		Wire();
	}));

	static void Level(Type mission)
	{
		Make("mission", mission);
		for (int i = 0; i < 6; i++)
			Make($"weaponOrder[{i}]", typeof(WeaponBehavior));
		Make("player", typeof(FPSPlayer), typeof(PlayerWeapons), typeof(game_play), typeof(Zoomhold), typeof(Collider));
		Make("paper", typeof(paper));
		if (mission == typeof(mission2))
			Make("paper1", typeof(paper1));
		Make("attackzone", typeof(attackcollider1));
		Make("walker2", typeof(walked2), typeof(Animation));
		Make("walker3", typeof(walked3), typeof(Animation));
		Make("spinner", typeof(rotate));
	}

	static GameObject Obj(string name)
	{
		var o = Engine.Find(name);
		if (o == null)
		{
			o = new GameObject(name);
			o.SetActive(!hiddenEverywhere.Contains(name) && !hidden.Contains(name) && !name.StartsWith("zombies[") && !name.StartsWith("modes["));
		}
		return o;
	}

	static void Make(string name, params Type[] types)
	{
		var o = Obj(name);
		foreach (var t in types)
			o.AddComponent(t);
	}

	/// <summary>An array gets numbered objects, name[0] on, spaced along x.</summary>
	static GameObject[] Numbered(string name)
	{
		int n = name switch { "backbutton" => 2, "zombies" => 4, "playerposition" => 5, _ => name.EndsWith("locks") ? 5 : 6 };
		var all = new GameObject[n];
		for (int i = 0; i < n; i++)
		{
			all[i] = Obj($"{name}[{i}]");
			all[i].transform.position = new Vector3(10 * (i + 1), 0, 0);
		}
		return all;
	}

	/// <summary>
	/// Fills each empty serialized field: an object, transform, Text or Slider of the field's name;
	/// numbered ones for an array; a component of the same object or else of the scene; a map
	/// pickup's paperr is the pickup itself.
	/// </summary>
	static void Wire()
	{
		var all = Engine.Objects.SelectMany(o => o.GetComponents<Component>()).ToList();
		foreach (var c in all)
			foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				var t = f.FieldType;
				if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null || t.IsValueType || f.GetValue(c) != null)
					continue;
				object v = f.Name == "paperr" ? c.gameObject
					: t == typeof(GameObject) ? Obj(f.Name)
					: t == typeof(Transform) ? Obj(f.Name).transform
					: t == typeof(Text) || t == typeof(Slider) ? Obj(f.Name).GetComponent(t) ?? Obj(f.Name).AddComponent(t)
					: t == typeof(GameObject[]) ? Numbered(f.Name)
					: t == typeof(Transform[]) ? Numbered(f.Name).Select(g => g.transform).ToArray()
					: t == typeof(List<GameObject>) ? new List<GameObject>()
					: typeof(Component).IsAssignableFrom(t) ? c.gameObject.GetComponent(t) ?? all.FirstOrDefault(t.IsInstanceOfType)
					: null;
				if (v != null)
					f.SetValue(c, v);
			}
	}
}
