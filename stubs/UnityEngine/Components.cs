// Stand-in for UnityEngine's built-in components and small types (Unity 4). Nothing is rendered,
// played or simulated: each holds the state that its members name (the clip playing, an audio
// source's clip and mute flag, a rigidbody's flags), as the game's scripts read it back.
using System;

namespace UnityEngine
{
	public sealed class Animation : Behaviour
	{
		/// <summary>How long a clip plays in the stand-in, for want of the clip itself.</summary>
		public const float ClipLength = 1f;
		double startedAt;

		/// <summary>The clip last faded to (host and tests read it).</summary>
		public string playing { get; private set; }

		public bool isPlaying { get { return playing != null && Engine.now < startedAt + ClipLength; } }

		public void CrossFade(string animation) { playing = animation; startedAt = Engine.now; }

		public void CrossFade(string animation, float fadeLength) { CrossFade(animation); }
	}

	public sealed class AudioClip : Object
	{
		internal AudioClip() { }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool mute { get; set; }
		public float volume { get; set; } = 1f;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}

	public sealed class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
					if (go && go.tag == "MainCamera" && go.GetComponent<Camera>() is Camera c) return c;
				GameObject made = new GameObject("Main Camera");
				made.tag = "MainCamera";
				return made.AddComponent<Camera>();
			}
		}

		/// <summary>The ray goes where the host's click points; it carries nothing else.</summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(); }

		/// <summary>Screen and world are one plane here: the point is returned as it is.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public class Collider : Component
	{
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component
	{
		Material shared;

		public Material material
		{
			get { return shared ?? (shared = new Material { name = name }); }
			set { shared = value; }
		}
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionY = 4,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezeAll = 126,
	}

	public sealed class Rigidbody : Component
	{
		public RigidbodyConstraints constraints { get; set; }
		public bool isKinematic { get; set; }
		public bool awake { get; private set; }

		public void WakeUp() { awake = true; }
	}

	public sealed class ParticleSystem : Component
	{
		public float duration { get; set; } = 1f;
		public float time { get; set; }
		public int particleCount { get; set; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	public enum RuntimePlatform { Android = 11, LinuxPlayer = 13 }

	public enum KeyCode { Escape = 27, Home = 278, Menu = 319 }

	public enum TouchPhase { Began = 0, Moved = 1, Ended = 3 }

	public struct Touch
	{
		public TouchPhase phase { get; internal set; }
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;

		internal Coroutine() { }
	}
}
