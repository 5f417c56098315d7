// The console host that stands in for the Unity player: it builds a scene from its scripts, runs
// frames, and turns typed commands into button presses, clicks, trigger contacts, typed text and
// waiting. After each command it prints what a player would see change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Host
{
	readonly TextWriter output;

	/// <summary>Starts a fresh world with the scene and runs its first frame.</summary>
	public Host(string scene, TextWriter output = null, int? seed = null)
	{
		this.output = output ?? TextWriter.Null;
		Engine.Reset(seed);
		Engine.SceneLoader = name => { Levels.Add(name); Scenes.Build(name); Flush(); };
		this.output.WriteLine("scene: " + scene);
		Scenes.Build(scene);
		Engine.Frame();
		Settle();
	}

	public bool Quit { get { return Engine.QuitRequested; } }

	/// <summary>Every level loaded since the start, in order.</summary>
	public readonly List<string> Levels = new List<string>();

	/// <summary>Runs one command line; false when the application has quit.</summary>
	public bool Execute(string line)
	{
		string[] words = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return !Quit;
		string verb = words[0], arg = words.Length > 1 ? words[1] : null;
		switch (verb)
		{
			case "press" when arg != null:
				Press(arg, words.Length > 2 ? int.Parse(words[2], CultureInfo.InvariantCulture) : (int?)null);
				break;
			case "click" when arg != null:
				GameObject target = Engine.Find(arg);
				if (!target)
				{
					target = Engine.Placeholder(arg);
					target.AddComponent<Collider>();
				}
				Engine.Click(target);
				break;
			case "touch" when arg != null:
				Engine.BeginContact(Engine.Placeholder(arg), On(words));
				Engine.Frame();
				break;
			case "leave" when arg != null:
				Engine.EndContact(Engine.Placeholder(arg), On(words));
				Engine.Frame();
				break;
			case "type" when arg != null:
				Engine.Placeholder(arg).GetComponent<UIInput>().value = string.Join(" ", words.Skip(2));
				Engine.Frame();
				break;
			case "wait" when arg != null:
				Engine.Wait(float.Parse(arg, CultureInfo.InvariantCulture));
				break;
			case "quit":
				Application.Quit();
				break;
			default:
				output.WriteLine("commands: press [OBJECT.]METHOD [INT] | click NAME | touch NAME [ON] | leave NAME [ON] | type OBJECT TEXT | wait SECONDS | quit");
				return true;
		}
		Settle();
		return !Quit;
	}

	/// <summary>After a level load, runs frames until the new scene has started; then prints what changed.</summary>
	void Settle()
	{
		for (int i = 0; i < 20 && Engine.LevelLoadedLastFrame && !Quit; i++) Engine.Frame();
		Flush();
	}

	void Press(string target, int? value)
	{
		int dot = target.LastIndexOf('.');
		GameObject go = dot > 0 ? Engine.Find(target.Substring(0, dot)) : Scenes.First;
		string method = dot > 0 ? target.Substring(dot + 1) : target;
		object[] args = value.HasValue ? new object[] { value.Value } : new object[0];
		if (!go || !Engine.SendMessage(go, method, args))
			output.WriteLine("nothing answers " + target);
		Engine.Frame();
	}

	static GameObject On(string[] words)
	{
		return words.Length > 2 ? Engine.Placeholder(words[2]) : Scenes.First;
	}

	void Flush()
	{
		foreach (string e in Engine.Events.Distinct()) output.WriteLine("  " + e.Replace("\n", "\n    "));
		Engine.Events.Clear();
		output.Flush();
	}

	public static void Main(string[] args)
	{
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		int? seed = int.TryParse(Environment.GetEnvironmentVariable("PLAYER_SEED"), out int s) ? s : (int?)null;
		var host = new Host(args.Length > 0 ? args[0] : "Title", Console.Out, seed);
		string line;
		while ((line = Console.ReadLine()) != null)
			if (!host.Execute(line)) return;
		if (!host.Quit) host.Execute("quit");
	}
}
