// Stand-in for the Unity host program's own side (not Unity API): the build's scene list, one frame of a fixed step,
// the input of the next frame and whether Quit was called.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class EngineHost
	{
		public const float frameStep = 0.05f;
		public static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		public static string[] joysticks = new string[0];
		public static KeyCode nextKey;
		public static bool nextMouseUp;
		public static Vector3 nextMousePosition;
		public static bool quit;

		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float rate;
		}

		internal static double time;
		internal static bool building;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Behaviour> behaviours = new List<Behaviour>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<KeyValuePair<double, Object>> destroys = new List<KeyValuePair<double, Object>>();

		public static IEnumerable<GameObject> Roots()
		{
			return objects.FindAll(o => o.transform.parent == null);
		}

		public static void Wait(float seconds)
		{
			for (float t = 0; t < seconds - 1e-4f; t += frameStep)
				Frame();
		}

		public static void Frame()
		{
			// Each frame advances a fixed 0.05 s times timeScale, whereas Unity measures real
			// elapsed time.
			Time.deltaTime = frameStep * Time.timeScale;
			time += Time.deltaTime;
			Input.key = nextKey;
			Input.mouseUp = nextMouseUp;
			if (nextMouseUp)
				Input.mousePosition = nextMousePosition;
			nextKey = KeyCode.None;
			nextMouseUp = false;

			Behaviour[] all = behaviours.ToArray();
			foreach (Behaviour b in all)
			{
				if (b.on && !b.started)
				{
					b.started = true;
					b.Call("Start", null);
				}
			}
			foreach (Behaviour b in all)
			{
				if (b.on && b.started)
					b.Call("Update", null);
			}
			foreach (Invocation i in invokes.ToArray())
			{
				if (!invokes.Contains(i) || i.due > time + 1e-4)
					continue;
				if (i.rate < 0)
					invokes.Remove(i);
				else
					i.due += i.rate;
				if (i.target)
					i.target.Call(i.method, null);
			}
			invokes.RemoveAll(i => !i.target);
			foreach (KeyValuePair<double, Object> d in destroys.ToArray())
			{
				if (d.Key <= time + 1e-4)
				{
					destroys.Remove(d);
					Object.Destroy(d.Value);
				}
			}

			// Loading gains 0.05 progress a frame and finishes after 20 frames, instead of
			// tracking real loading work as Unity does.
			if (Application.loading != null && (Application.loading.progress += frameStep) < 1 - 1e-4f)
				return;
			if (Application.pendingLevel >= 0)
				LoadScene();
		}

		static void LoadScene()
		{
			int index = Application.pendingLevel;
			Application.pendingLevel = -1;
			Application.loading = null;
			foreach (GameObject go in objects.ToArray())
				Object.Destroy(go);
			invokes.Clear();
			destroys.Clear();
			Application.loadedLevel = index;
			building = true;
			if (scenes[index].Value != null)
				scenes[index].Value();
			building = false;
			foreach (Behaviour b in behaviours.ToArray())
				b.Refresh();
		}
	}
}
