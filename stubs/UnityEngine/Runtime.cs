// Stand-in for the Unity engine (host program, not rebuilt): time, screen, saved preferences, scenes and input.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float time { get { return (float)EngineHost.time; } }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int sleepTimeout = SleepTimeout.SystemSetting;
		public static int width = 1280;
		public static int height = 720;
	}

	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, string>();
					if (File.Exists(file))
					{
						foreach (string line in File.ReadAllLines(file))
						{
							int tab = line.IndexOf('\t');
							prefs[line.Substring(0, tab)] = line.Substring(tab + 1);
						}
					}
				}
				return prefs;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return HasKey(key) && int.TryParse(Prefs[key], out value) ? value : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return HasKey(key) ? Prefs[key] : defaultValue;
		}

		public static void SetInt(string key, int value) { Prefs[key] = value.ToString(); }
		public static void SetString(string key, string value) { Prefs[key] = value; }
		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static void DeleteKey(string key) { Prefs.Remove(key); }
		public static void DeleteAll() { Prefs.Clear(); }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> p in Prefs)
				lines.Add(p.Key + "\t" + p.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public class AsyncOperation
	{
		public float progress;
	}

	public static class Application
	{
		internal static int pendingLevel = -1;
		internal static AsyncOperation loading;
		public static int loadedLevel = -1;

		public static string loadedLevelName { get { return EngineHost.scenes[loadedLevel].Key; } }

		public static void LoadLevel(int index)
		{
			pendingLevel = index;
		}

		public static AsyncOperation LoadLevelAsync(int index)
		{
			loading = new AsyncOperation();
			pendingLevel = index;
			return loading;
		}

		public static void Quit()
		{
			EngineHost.quit = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Open URL: " + url);
		}
	}

	public static class Input
	{
		internal static KeyCode key;
		internal static bool mouseUp;
		public static Vector3 mousePosition;

		public static string[] GetJoystickNames() { return (string[])EngineHost.joysticks.Clone(); }
		public static bool GetKeyDown(KeyCode k) { return k != KeyCode.None && k == key; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}
}
