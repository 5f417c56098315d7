// Stand-in for UnityEngine's static services (Unity 4): Application, Time, Input, Physics,
// PlayerPrefs, Caching and WWW. The host (stubs/Player) sets the input and is told of level loads,
// opened URLs and quitting; PlayerPrefs live in a file named by the PLAYERPREFS_FILE setting.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static int targetFrameRate { get; set; } = -1;

		public static void LoadLevel(string name) { Engine.pendingLevel = name; }

		public static void OpenURL(string url)
		{
			Engine.OpenedURLs.Add(url);
			Engine.Report("url opened: " + url);
		}

		public static void Quit() { Engine.Quit(); }
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.FrameTime; } }
		public static float time { get { return (float)Engine.now; } }
		public static float unscaledDeltaTime { get { return Engine.FrameTime; } }
	}

	public static class Input
	{
		internal static Vector3 mouse;
		internal static bool down, up;
		internal static Touch[] touches = new Touch[0];
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get { return mouse; } }
		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) { return touches[index]; }

		public static bool GetKey(KeyCode key) { return keys.Contains(key); }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }

		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
	}

	public static class Physics
	{
		/// <summary>Hits what the host's click put under the mouse, if it is there, active and has a Collider.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			GameObject target = Engine.pointed;
			if (!target || !target.activeInHierarchy) return false;
			Collider collider = target.GetComponent<Collider>();
			if (!collider) return false;
			hitInfo.collider = collider;
			return true;
		}
	}

	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;

		/// <summary>The file that keeps the prefs: PLAYERPREFS_FILE, else playerprefs.json here.</summary>
		public static string FilePath
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(Environment.CurrentDirectory, "playerprefs.json"); }
		}

		static Store Data
		{
			get
			{
				if (store == null)
					store = File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();
				return store;
			}
		}

		public static int GetInt(string key) { return Data.ints.TryGetValue(key, out int v) ? v : 0; }

		public static string GetString(string key, string defaultValue)
		{
			return Data.strings.TryGetValue(key, out string v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value) { Data.ints[key] = value; }

		public static void SetString(string key, string value) { Data.strings[key] = value; }

		internal static void Write()
		{
			if (store != null) File.WriteAllText(FilePath, JsonSerializer.Serialize(store, new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
		}

		internal static void Forget() { store = null; }
	}

	public static class Caching
	{
		public static bool enabled { get; set; } = true;
		public static bool ready { get { return true; } }

		/// <summary>There is no cache here: nothing to clean.</summary>
		public static bool CleanCache() { return true; }
	}

	public class WWW
	{
		/// <summary>Form encoding, as the engine's: a space is written '+'.</summary>
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s).Replace("%20", "+"); }
	}
}
