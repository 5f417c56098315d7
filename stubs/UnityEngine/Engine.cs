// Stand-in for the Unity player's main loop, not part of Unity's API: one static world of objects
// that the host (stubs/Player) drives frame by frame. A frame gives each behaviour Start once (also
// those that another's Start added, as a scene would have held them from the first), then
// FixedUpdate (0.02 s steps) and Update, runs the coroutines and Invokes that are due, sends
// OnTriggerStay for the host's contacts, removes what was destroyed and loads a pending level.
// Messages are found by name on every behaviour, public or not; an IEnumerator result runs as a
// coroutine. Placeholders stand in for the objects of scene files that are not written.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;
		public const float FixedStep = 0.02f;
		/// <summary>How long every public array is made, as the inspector would size it.</summary>
		public const int ArrayLength = 100;
		/// <summary>The middle of the screen, in pixels, where a drag starts.</summary>
		public static readonly Vector3 ScreenMiddle = new Vector3(480, 320, 0);
		const double Early = 1e-6;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		static readonly List<(Object target, double due)> doomed = new List<(Object, double)>();
		static readonly List<(GameObject a, GameObject b)> contacts = new List<(GameObject, GameObject)>();
		static readonly List<MonoBehaviour> waking = new List<MonoBehaviour>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		internal static double now;
		static double fixedTime;
		internal static string pendingLevel;
		internal static GameObject pointed;
		static int building;

		/// <summary>What a player would see change since the host last took them: texts, sprites, levels, URLs, prints.</summary>
		public static readonly List<string> Events = new List<string>();
		/// <summary>Exceptions thrown by the game's scripts; Unity logs them and goes on.</summary>
		public static readonly List<string> Errors = new List<string>();
		public static readonly List<string> OpenedURLs = new List<string>();
		/// <summary>Builds a scene by name; set by the host.</summary>
		public static Action<string> SceneLoader;
		public static string LoadedLevel { get; private set; }
		public static bool QuitRequested { get; private set; }
		public static int FrameCount { get; private set; }
		/// <summary>True when the last frame ended with a level load.</summary>
		public static bool LevelLoadedLastFrame { get; private set; }

		/// <summary>A fresh world: no objects, time zero, no input, PlayerPrefs read again from their file.</summary>
		public static void Reset(int? seed = null)
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear(); routines.Clear(); invokes.Clear(); doomed.Clear(); contacts.Clear(); waking.Clear();
			Events.Clear(); Errors.Clear(); OpenedURLs.Clear();
			now = fixedTime = 0; FrameCount = 0; building = 0;
			pendingLevel = LoadedLevel = null; QuitRequested = false; pointed = null;
			Input.mouse = new Vector3(); Input.down = Input.up = false; Input.touches = new Touch[0]; Input.keys.Clear();
			Caching.enabled = true;
			Application.targetFrameRate = -1;
			PlayerPrefs.Forget();
			Random.source = seed.HasValue ? new System.Random(seed.Value) : new System.Random();
		}

		public static void Report(string line) { Events.Add(line); }

		public static IEnumerable<GameObject> Objects { get { return objects.Where(go => go); } }

		/// <summary>An object of the running scene, not one being built or a prefab: its showing and hiding is seen.</summary>
		internal static bool Seen(GameObject go) { return building == 0 && objects.Contains(go); }

		public static GameObject Find(string name) { return objects.FirstOrDefault(go => go && go.name == name); }

		// ---- frames ----

		public static void Frame()
		{
			FrameCount++;
			now += FrameTime;
			LevelLoadedLastFrame = false;
			StartPending();
			while (fixedTime + FixedStep <= now + Early)
			{
				fixedTime += FixedStep;
				foreach (MonoBehaviour mb in Live()) if (mb.started && Running(mb)) Call(mb, "FixedUpdate");
			}
			foreach (MonoBehaviour mb in Live()) if (mb.started && Running(mb)) Call(mb, "Update");
			StepRoutines();
			foreach (var due in invokes.Where(i => i.due <= now + Early).ToList())
			{
				invokes.Remove(due);
				if (due.owner && due.owner.gameObject.activeInHierarchy) Call(due.owner, due.method);
			}
			foreach (var (a, b) in contacts.ToList()) Touching(a, b, "OnTriggerStay");
			foreach (GameObject go in objects.ToList())
				if (go && go.activeInHierarchy)
					foreach (ParticleSystem ps in go.components.OfType<ParticleSystem>())
						ps.time = Math.Min(ps.duration, ps.time + FrameTime);
			Input.down = Input.up = false;
			Input.touches = new Touch[0];
			foreach (var d in doomed.Where(d => d.due <= now + Early).ToList())
			{
				doomed.Remove(d);
				DestroyNow(d.target);
			}
			if (pendingLevel != null) LoadNow();
		}

		/// <summary>Runs frames until the given game time has passed (at least one frame).</summary>
		public static void Wait(float seconds)
		{
			double end = now + seconds;
			do Frame(); while (now + Early < end && !QuitRequested);
		}

		/// <summary>Start for each running behaviour that has not had it (also those that another's Start shows or adds).</summary>
		static void StartPending()
		{
			for (bool starting = true; starting;)
			{
				starting = false;
				foreach (MonoBehaviour mb in Live())
				{
					if (mb.started || !Running(mb)) continue;
					mb.started = starting = true;
					Call(mb, "Start");
				}
			}
		}

		static List<MonoBehaviour> Live()
		{
			return objects.Where(go => go && go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Running(MonoBehaviour mb) { return mb && mb.awakened && mb.enabled && mb.gameObject.activeInHierarchy; }

		/// <summary>While a scene is built, Awake waits until every object of it holds its fields.</summary>
		public static void BeginBuild() { building++; }

		public static void EndBuild()
		{
			if (--building > 0) return;
			foreach (MonoBehaviour mb in waking.ToList()) Awaken(mb);
			waking.Clear();
		}

		internal static void Awaken(MonoBehaviour mb)
		{
			if (building > 0) { waking.Add(mb); return; }
			if (mb.awakened || !mb || !mb.gameObject.activeInHierarchy) return;
			mb.awakened = true;
			Call(mb, "Awake");
			if (mb.enabled) Call(mb, "OnEnable");
		}

		// ---- messages ----

		static MethodInfo[] Methods(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo[] found)) return found;
			var list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				list.AddRange(t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsAbstract));
			return methods[(type, name)] = list.ToArray();
		}

		/// <summary>Calls a message method by name; an IEnumerator result runs as a coroutine, whose handle is returned.</summary>
		public static object Call(MonoBehaviour mb, string name, params object[] args)
		{
			MethodInfo[] found = Methods(mb.GetType(), name);
			MethodInfo m = found.FirstOrDefault(f => f.GetParameters().Length == args.Length) ?? found.FirstOrDefault();
			if (m == null) return null;
			ParameterInfo[] ps = m.GetParameters();
			object[] given = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
			{
				Type pt = ps[i].ParameterType;
				object a = i < args.Length ? args[i] : null;
				given[i] = a == null ? (pt.IsValueType ? Activator.CreateInstance(pt) : null)
					: pt.IsInstanceOfType(a) ? a : Convert.ChangeType(a, pt);
			}
			object result;
			try { result = m.Invoke(mb, given); }
			catch (TargetInvocationException e)
			{
				Fault(mb, name, e.InnerException);
				return null;
			}
			return result is IEnumerator routine ? StartCoroutine(mb, routine) : result;
		}

		static void Fault(MonoBehaviour mb, string name, Exception e)
		{
			string line = $"error in {mb.GetType().Name}.{name}: {e.GetType().Name}: {e.Message}";
			Errors.Add(line + "\n" + e.StackTrace);
			Report(line);
		}

		/// <summary>Unity's SendMessage: every behaviour of the object that has the method gets it. False if none has it.</summary>
		public static bool SendMessage(GameObject go, string name, params object[] args)
		{
			bool any = false;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
			{
				if (!mb || Methods(mb.GetType(), name).Length == 0) continue;
				any = true;
				Call(mb, name, args);
			}
			return any;
		}

		internal static Type FindType(string name)
		{
			if (types.TryGetValue(name, out Type t)) return t;
			t = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name, false)).FirstOrDefault(x => x != null);
			return types[name] = t;
		}

		// ---- coroutines and Invoke ----

		class Routine
		{
			public MonoBehaviour owner;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public readonly Coroutine handle = new Coroutine();
			public double wakeAt;
			public Coroutine waitFor;
			public int lastFrame = -1;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var r = new Routine { owner = owner };
			r.stack.Push(routine);
			routines.Add(r);
			Step(r);
			return r.handle;
		}

		static void Step(Routine r)
		{
			r.lastFrame = FrameCount;
			while (r.stack.Count > 0)
			{
				IEnumerator top = r.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					Fault(r.owner, "coroutine", e);
					r.stack.Clear();
					break;
				}
				if (!more) { r.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { r.stack.Push(nested); continue; }
				if (y is Coroutine c) { if (c.done) continue; r.waitFor = c; return; }
				r.wakeAt = y is WaitForSeconds w ? now + w.seconds : now;
				return;
			}
			r.handle.done = true;
			routines.Remove(r);
		}

		static void StepRoutines()
		{
			foreach (Routine r in routines.ToList())
			{
				if (r.handle.done || r.lastFrame == FrameCount) continue;
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) { End(r); continue; }
				if (r.waitFor != null) { if (!r.waitFor.done) continue; r.waitFor = null; }
				else if (r.wakeAt > now + Early) continue;
				Step(r);
			}
		}

		static void End(Routine r)
		{
			r.handle.done = true;
			routines.Remove(r);
		}

		internal static void StopRoutines(GameObject go)
		{
			foreach (Routine r in routines.Where(r => r.owner.gameObject == go).ToList()) End(r);
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time) { invokes.Add((owner, method, now + time)); }

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			invokes.RemoveAll(i => i.owner == owner && i.method == method);
		}

		// ---- objects ----

		internal static void Destroy(Object target, float t)
		{
			if (target) doomed.Add((target, now + t));
		}

		static void DestroyNow(Object target)
		{
			if (!target) return;
			if (target is GameObject go)
			{
				foreach (Component c in go.components.ToList()) DestroyNow(c);
				go.destroyed = true;
				objects.Remove(go);
				contacts.RemoveAll(p => p.a == go || p.b == go);
				if (pointed == go) pointed = null;
				return;
			}
			var comp = (Component)target;
			if (comp is MonoBehaviour mb && mb.awakened)
			{
				if (mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnDisable");
				Call(mb, "OnDestroy");
			}
			comp.destroyed = true;
			routines.Where(r => r.owner == comp).ToList().ForEach(End);
			invokes.RemoveAll(i => i.owner == comp);
			if (!(comp is Transform)) comp.gameObject.components.Remove(comp);
		}

		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			BeginBuild();
			var copy = new GameObject(source.name + "(Clone)") { placeholder = source.placeholder, tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			var map = new Dictionary<object, object> { [source] = copy, [source.transform] = copy.transform };
			foreach (Component c in source.components.Where(c => !(c is Transform) && c))
			{
				var cc = (Component)c.ShallowCopy();
				cc.gameObject = copy;
				if (cc is MonoBehaviour mb) mb.awakened = mb.started = false;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Component cc in copy.components.Where(c => !(c is Transform)))
				for (Type t = cc.GetType(); t != null && t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
						if (f.GetValue(cc) is object v && map.TryGetValue(v, out object mapped)) f.SetValue(cc, mapped);
			foreach (MonoBehaviour mb in copy.components.OfType<MonoBehaviour>()) Awaken(mb);
			if (!source.activeSelf) copy.SetActive(false);
			EndBuild();
			return original is Component ? map[original] as Object : copy;
		}

		static void LoadNow()
		{
			string name = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in objects.Where(go => !go.kept).ToList()) DestroyNow(go);
			routines.Where(r => !r.owner).ToList().ForEach(End);
			LoadedLevel = name;
			LevelLoadedLastFrame = true;
			Report("level loaded: " + name);
			SceneLoader?.Invoke(name);
		}

		internal static void Quit()
		{
			if (QuitRequested) return;
			QuitRequested = true;
			foreach (MonoBehaviour mb in objects.Where(go => go).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList())
				Call(mb, "OnApplicationQuit");
			PlayerPrefs.Write();
			Report("application quit");
		}

		// ---- placeholders ----

		/// <summary>The object named so in the world, else a new placeholder of that name.</summary>
		public static GameObject Placeholder(string name)
		{
			return Find(name) ?? new GameObject(name) { placeholder = true };
		}

		/// <summary>
		/// Fills a component's public and [SerializeField] fields as a scene would: a null engine object
		/// gets a placeholder named after the field (shared by name), every array gets ArrayLength
		/// elements, object elements filled too. A field of a game script's type stays as it is: the
		/// scripts look those up themselves.
		/// </summary>
		public static void Fill(Component c, int depth)
		{
			for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute))) continue;
					Type ft = f.FieldType;
					if (ft.IsArray && ft.GetArrayRank() == 1)
					{
						Type et = ft.GetElementType();
						Array arr = Sized((Array)f.GetValue(c), et);
						if (typeof(Object).IsAssignableFrom(et))
							for (int i = 0; i < arr.Length; i++)
								if (!(Object)arr.GetValue(i)) arr.SetValue(Make(et, f.Name + "[" + i + "]", depth), i);
						f.SetValue(c, arr);
					}
					else if (typeof(Object).IsAssignableFrom(ft) && !(Object)f.GetValue(c) && ft.Assembly == typeof(Object).Assembly)
						f.SetValue(c, Make(ft, f.Name, depth));
				}
		}

		/// <summary>An array as the inspector sizes it: at least ArrayLength long, the given elements kept.</summary>
		public static Array Sized(Array old, Type elementType)
		{
			Array arr = Array.CreateInstance(elementType, Math.Max(ArrayLength, old == null ? 0 : old.Length));
			if (old != null) Array.Copy(old, arr, old.Length);
			return arr;
		}

		static Object Make(Type type, string name, int depth)
		{
			if (type == typeof(GameObject) || type == typeof(Object)) return Placeholder(name);
			if (typeof(Component).IsAssignableFrom(type))
			{
				if (type.IsAbstract || depth > 3) return null;
				GameObject go = Placeholder(name);
				Component found = go.components.FirstOrDefault(x => x && type.IsInstanceOfType(x));
				return found ? found : go.AddComponent(type, depth + 1);
			}
			if (type.IsAbstract) return null;
			var made = (Object)Activator.CreateInstance(type, true);
			made.name = name;
			return made;
		}

		/// <summary>Takes an object out of the running world, as a prefab asset is: it runs nothing until instantiated.</summary>
		public static void Asset(GameObject go) { objects.Remove(go); }

		// ---- the host's input ----

		/// <summary>A left click on the object (pressed and released within the next frame).</summary>
		public static void Click(GameObject target)
		{
			pointed = target;
			Input.down = Input.up = true;
			Frame();
		}

		public static void SetMouse(float x, float y) { Input.mouse = new Vector3(x, y, 0); }

		public static void SetMouseButton(bool down, bool up) { Input.down = down; Input.up = up; }

		/// <summary>The fingers on the screen until the end of the next frame, all in one phase.</summary>
		public static void SetTouches(int count, TouchPhase phase = TouchPhase.Began)
		{
			Input.touches = new Touch[count];
			for (int i = 0; i < count; i++) Input.touches[i].phase = phase;
		}

		/// <summary>
		/// A held drag from the middle of the screen: the button (and the fingers) go down, the pointer moves
		/// by dx, dy pixels frame by frame over the given time, and is released at the end. It points at no object.
		/// </summary>
		public static void Drag(float dx, float dy, float seconds, int fingers)
		{
			pointed = null;
			int frames = Math.Max(2, (int)Math.Round(seconds / FrameTime));
			for (int i = 0; i < frames; i++)
			{
				bool first = i == 0, last = i == frames - 1;
				float k = (float)i / (frames - 1);
				SetMouse(ScreenMiddle.x + dx * k, ScreenMiddle.y + dy * k);
				SetMouseButton(first, last);
				SetTouches(fingers, first ? TouchPhase.Began : last ? TouchPhase.Ended : TouchPhase.Moved);
				Frame();
			}
		}

		/// <summary>What a player sees of an object: shown or hidden, where, turned how, and its texture if it has a renderer.</summary>
		public static string Look(GameObject go)
		{
			Renderer r = go.components.OfType<Renderer>().FirstOrDefault(c => c);
			Texture tex = r ? r.material.mainTexture : null;
			return $"{go.name}: {(go.activeInHierarchy ? "shown" : "hidden")}, position {go.transform.position}, rotation {go.transform.eulerAngles}"
				+ (r ? ", texture " + (tex ? tex.name : "none") : "");
		}

		public static void SetKey(KeyCode key, bool held) { if (held) Input.keys.Add(key); else Input.keys.Remove(key); }

		/// <summary>
		/// Starts a trigger contact: OnTriggerEnter to both, with the other's Collider. As in the engine, where
		/// an object shown in one frame starts before the next frame's physics, pending Starts run first.
		/// </summary>
		public static void BeginContact(GameObject a, GameObject b)
		{
			StartPending();
			contacts.Add((a, b));
			Touching(a, b, "OnTriggerEnter");
		}

		public static void EndContact(GameObject a, GameObject b)
		{
			StartPending();
			contacts.RemoveAll(p => p.a == a && p.b == b || p.a == b && p.b == a);
			Touching(a, b, "OnTriggerExit");
		}

		static void Touching(GameObject a, GameObject b, string message)
		{
			if (!a || !b || !a.activeInHierarchy || !b.activeInHierarchy) return;
			SendMessage(a, message, Collider(b));
			SendMessage(b, message, Collider(a));
		}

		static Collider Collider(GameObject go) { return go.GetComponent<Collider>() ?? go.AddComponent<Collider>(); }
	}
}
