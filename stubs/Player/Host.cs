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
	/// <summary>The fingers of the next press, click or drag (set by `fingers N`).</summary>
	int fingers = 1;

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
		string rest = string.Join(" ", words.Skip(1));
		int n = fingers;
		if (verb == "press" || verb == "click" || verb == "drag") fingers = 1;
		if (n > 1 && (verb == "press" || verb == "click")) Engine.SetTouches(n);
		switch (verb)
		{
			case "press" when arg != null:
				Press(arg, words.Length > 2 ? int.Parse(words[2], CultureInfo.InvariantCulture) : (int?)null);
				break;
			case "click" when arg != null:
				GameObject target = Engine.Find(rest);
				if (!target)
				{
					target = Engine.Placeholder(rest);
					target.AddComponent<Collider>();
				}
				Engine.Click(target);
				break;
			case "touch" when arg != null:
				Engine.BeginContact(Contact(words, out GameObject on), on);
				Engine.Frame();
				break;
			case "leave" when arg != null:
				Engine.EndContact(Contact(words, out on), on);
				Engine.Frame();
				break;
			case "type" when arg != null:
				string typed = line.TrimStart().Substring(4).TrimStart();
				typed = typed.Length > arg.Length ? typed.Substring(arg.Length + 1) : "";
				Engine.Placeholder(arg).GetComponent<UIInput>().value = typed;
				Engine.Frame();
				break;
			case "wait" when arg != null:
				Engine.Wait(float.Parse(arg, CultureInfo.InvariantCulture));
				break;
			case "look" when arg != null:
				GameObject seen = Engine.Find(rest);
				output.WriteLine(seen ? Engine.Look(seen) : "no object " + rest);
				break;
			case "drag" when words.Length > 2:
				float seconds = words.Length > 3 ? float.Parse(words[3], CultureInfo.InvariantCulture) : 0.5f;
				Engine.Drag(float.Parse(arg, CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), seconds, n);
				break;
			case "fingers" when arg != null:
				fingers = int.Parse(arg, CultureInfo.InvariantCulture);
				break;
			case "quit":
				Application.Quit();
				break;
			default:
				output.WriteLine("commands: press [OBJECT.]METHOD [INT] | click NAME | touch NAME [ON] | leave NAME [ON] | type OBJECT TEXT"
					+ " | wait SECONDS | look NAME | drag DX DY [SECONDS] | fingers N | quit");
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

	/// <summary>
	/// The object that touches or leaves, and the one it touches (`ON`, else the scene's first script's):
	/// names may hold spaces, so the longest run of words that names an object is taken.
	/// </summary>
	static GameObject Contact(string[] words, out GameObject on)
	{
		for (int k = words.Length; k > 1; k--)
		{
			string other = string.Join(" ", words.Skip(k));
			GameObject who = Engine.Find(string.Join(" ", words.Skip(1).Take(k - 1)));
			GameObject at = other == "" ? Scenes.First : Engine.Find(other);
			if (who && (other == "" || at)) { on = at; return who; }
		}
		on = words.Length > 2 ? Engine.Placeholder(string.Join(" ", words.Skip(2))) : Scenes.First;
		return Engine.Placeholder(words[1]);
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
