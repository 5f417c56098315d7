// Test helpers: each test starts from a fresh world, fresh game statics and its own PlayerPrefs
// file, and plays through the host as the player does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	static Dictionary<FieldInfo, object> initial;
	readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");
	protected Host host;
	/// <summary>What the host printed, as a player sees it.</summary>
	protected StringWriter Seen;

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
		ResetStatics();
	}

	public void Dispose() { File.Delete(prefsFile); }

	/// <summary>Puts every static field of the game back to its value when the game was loaded.</summary>
	static void ResetStatics()
	{
		Type[] types = typeof(Title).Assembly.GetTypes();
		if (initial == null)
		{
			initial = new Dictionary<FieldInfo, object>();
			foreach (Type t in types)
			{
				RuntimeHelpers.RunClassConstructor(t.TypeHandle);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly) initial[f] = Copy(f.GetValue(null));
			}
		}
		foreach (var (f, v) in initial) f.SetValue(null, Copy(v));
	}

	static object Copy(object v) { return v is Array a ? a.Clone() : v; }

	/// <summary>Starts the host at a scene, in a fresh world; game statics stay as the test left them.</summary>
	protected Host Start(string scene, int? seed = 1) { return host = new Host(scene, Seen = new StringWriter(), seed); }

	/// <summary>Quits the host (PlayerPrefs written), then starts it again with fresh statics, as a new launch.</summary>
	protected Host Restart(string scene, int? seed = 1)
	{
		if (host != null && !host.Quit) host.Execute("quit");
		ResetStatics();
		return Start(scene, seed);
	}

	protected void Do(params string[] commands)
	{
		foreach (string c in commands) host.Execute(c);
	}

	/// <summary>The player stands at a helper and does the costume action there.</summary>
	protected void ActAt(string col, string helper)
	{
		Do("touch " + col + " " + helper, "press ACTION", "wait 1.5", "leave " + col + " " + helper);
	}

	/// <summary>No script threw (Unity would have logged it and gone on).</summary>
	protected static void NoErrors() { Assert.Empty(Engine.Errors); }

	protected static string[] Times(int n, string command) { return Enumerable.Repeat(command, n).ToArray(); }

	protected static GameObject Obj(string name) { return Engine.Find(name); }

	protected static T Script<T>() where T : Component
	{
		return Engine.Objects.SelectMany(o => o.components.OfType<T>()).FirstOrDefault(c => c);
	}

	protected static string Text(string label) { return Obj(label).GetComponent<UILabel>().text; }

	protected static string Sprite(string sprite) { return Obj(sprite).GetComponent<UISprite>().spriteName; }

	protected static bool Active(string name) { return Obj(name).activeSelf; }

	protected static string Level { get { return Engine.LoadedLevel; } }

	/// <summary>Every level loaded since the host started, in order.</summary>
	protected List<string> Levels { get { return host.Levels; } }
}
