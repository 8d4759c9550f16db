// Stand-in for the Unity engine (host program, not rebuilt): camera, navigation, animation, audio and drawing components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum PlayMode { StopAll }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in EngineHost.objects)
				{
					Camera cam = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && go.activeInHierarchy && cam != null && cam.enabled)
						return cam;
				}
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float half = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2) / (Screen.height / 2f);
			Vector3 dir = new Vector3((position.x - Screen.width / 2f) * half, (position.y - Screen.height / 2f) * half, 1);
			return new Ray(transform.position, transform.rotation * dir);
		}
	}

	public class NavMeshAgent : Behaviour
	{
		Vector3 target;
		bool hasPath, stopped;
		public float stoppingDistance;
		public float speed = 3.5f;

		public Vector3 destination
		{
			get { return target; }
			set { target = value; hasPath = true; }
		}

		public float remainingDistance { get { return hasPath ? Vector3.Distance(transform.position, target) : float.PositiveInfinity; } }

		public void Stop() { stopped = true; }
		public void Resume() { stopped = false; }
		public void ResetPath() { hasPath = false; }

		void Update()
		{
			// Moves straight at the target at full speed; Unity's agent follows a baked NavMesh
			// path with acceleration.
			if (hasPath && !stopped && remainingDistance > stoppingDistance)
				transform.position = Vector3.MoveTowards(transform.position, target, Math.Min(speed * Time.deltaTime, remainingDistance - stoppingDistance));
		}
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		/// <summary>
		/// Unity's Animator has no such list; its events come from animation clips.
		/// </summary>
		public List<KeyValuePair<float, string>> events = new List<KeyValuePair<float, string>>();
		Dictionary<string, float> floats = new Dictionary<string, float>();
		float enabledTime;

		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0; }

		void OnEnable()
		{
			enabledTime = 0;
		}

		void Update()
		{
			float before = enabledTime;
			enabledTime += Time.deltaTime;
			foreach (KeyValuePair<float, string> e in events)
			{
				if (before < e.Key && e.Key <= enabledTime + 1e-4f)
					gameObject.SendMessage(e.Value, null, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	public class AnimationClip : Object { }

	public class Animation : Behaviour
	{
		string playing;

		/// <summary>
		/// Only records the name, which stays playing until the next Play; Unity ends non-looping
		/// clips.
		/// </summary>
		public void Play(string animation, PlayMode mode) { playing = animation; }
		public bool IsPlaying(string name) { return playing == name; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public AudioClip oneShotClip;
		public bool isPlaying;

		/// <summary>
		/// isPlaying stays true until Pause here, while Unity clears it when a non-looping clip
		/// ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) { oneShotClip = clip; }
	}

	public class Material : Object
	{
		Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0; }
		public bool SetPass(int pass) { return true; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public static class GL
	{
		public const int LINES = 1;
		public const int QUADS = 7;
		public static List<Vector3> lastBatch = new List<Vector3>();
		static List<Vector3> batch = new List<Vector3>();

		public static void Begin(int mode) { batch = new List<Vector3>(); }
		public static void Vertex(Vector3 v) { batch.Add(v); }
		public static void Color(Color c) { }
		public static void End() { lastBatch = batch; }
	}
}
