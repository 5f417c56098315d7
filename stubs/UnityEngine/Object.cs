// Stand-in for UnityEngine's object model (Unity 4): Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform. Not the engine: it holds the state the game's scripts read and hands
// frames, messages and coroutines to the plain world in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public string name
		{
			get { return this is Component c && c.gameObject != null ? c.gameObject.name : objectName; }
			set { if (this is Component c && c.gameObject != null) c.gameObject.name = value; else objectName = value; }
		}

		public static implicit operator bool(Object exists) { return !ReferenceEquals(exists, null) && !exists.destroyed; }

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = !x, yNull = !y;
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && !this; }

		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate(original, position, rotation);
		}

		public static void Destroy(Object obj) { Engine.Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : target as GameObject;
			if (go) go.kept = true;
		}

		internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		/// <summary>Stands in for an object of a scene file that is not written: a missing component is added when asked for.</summary>
		public bool placeholder;
		public bool activeSelf { get; private set; } = true;
		/// <summary>Shown, and under no hidden object: only then do its scripts run and clicks and contacts reach it.</summary>
		public bool activeInHierarchy { get { return activeSelf && UnderShown; } }
		/// <summary>Under no hidden object.</summary>
		bool UnderShown { get { return transform.parent == null || transform.parent.gameObject.activeInHierarchy; } }
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(string type)
		{
			Type t = Engine.FindType(type);
			return t == null ? null : GetComponent(t);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			if (placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !destroyed)
				return AddComponent(type);
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>Adds a component; on a placeholder its own fields are filled as the scene would hold them.</summary>
		public Component AddComponent(Type type) { return AddComponent(type, placeholder ? 0 : -1); }

		/// <summary>Adds a component, its fields filled from the given depth of filling (none when negative; the host fills them later).</summary>
		public Component AddComponent(Type type, int fillDepth)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (fillDepth >= 0) Engine.Fill(c, fillDepth);
			if (c is MonoBehaviour mb) Engine.Awaken(mb);
			return c;
		}

		public void SetActive(bool value)
		{
			if (!destroyed && Engine.Seen(this)) Engine.Report(name + (value ? " shown" : " hidden"));
			if (activeSelf == value || destroyed) return;
			activeSelf = value;
			if (UnderShown) Turned(value);
		}

		/// <summary>Shown or hidden in the hierarchy: its scripts, and those of the objects shown under it, are told.</summary>
		void Turned(bool value)
		{
			foreach (Component c in components.ToArray())
			{
				if (!(c is MonoBehaviour mb) || c.destroyed) continue;
				if (value)
				{
					if (!mb.awakened) Engine.Awaken(mb);
					else if (mb.enabled) Engine.Call(mb, "OnEnable");
				}
				else if (mb.awakened && mb.enabled) Engine.Call(mb, "OnDisable");
			}
			if (!value) Engine.StopRoutines(this);
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeSelf && !child.gameObject.destroyed) child.gameObject.Turned(value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		/// <summary>
		/// Looks only at this object's own components, unlike Unity, which also searches the
		/// objects under it. A component held by a child is not found here.
		/// </summary>
		public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour mb && mb.awakened && gameObject.activeInHierarchy && !destroyed)
					Engine.Call(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awakened, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		public Coroutine StartCoroutine(string methodName)
		{
			return Engine.Call(this, methodName) as Coroutine;
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

		public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }

		public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }

		public static void print(object message) { Engine.Report(message == null ? "Null" : message.ToString()); }
	}

	public enum Space { World = 0, Self = 1 }

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>The object this one lies under in the scene, or null.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		/// <summary>
		/// A plain stored value with no link to the parent: moving an object leaves the objects
		/// under it in place. In Unity, children move with their parent's transform.
		/// </summary>
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 eulerAngles
		{
			get { return rotation.ToEuler(); }
			set { rotation = Quaternion.Euler(value); }
		}

		public void LookAt(Vector3 worldPosition)
		{
			float dx = worldPosition.x - position.x, dy = worldPosition.y - position.y, dz = worldPosition.z - position.z;
			if (dx == 0 && dy == 0 && dz == 0) return;
			float yaw = (float)(Math.Atan2(dx, dz) * 180 / Math.PI);
			float pitch = (float)(-Math.Atan2(dy, Math.Sqrt(dx * dx + dz * dz)) * 180 / Math.PI);
			rotation = Quaternion.Euler(pitch, yaw, 0);
		}

		public void Rotate(Vector3 eulerAngles) { rotation = Quaternion.Multiply(rotation, Quaternion.Euler(eulerAngles)); }

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion turn = Quaternion.Euler(eulerAngles);
			rotation = relativeTo == Space.World ? Quaternion.Multiply(turn, rotation) : Quaternion.Multiply(rotation, turn);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }
	}
}
