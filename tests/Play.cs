using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the real scenes of example/ as the start does: each test begins from deleted PlayerPrefs
// and the statics that no scene resets.
static class Play
{
	public static StringWriter output;

	public static void Load(int scene, params string[] joysticks)
	{
		PlayerPrefs.DeleteAll();
		MyAudioSettings.soundEffects = 1;
		MyAudioSettings.background = 1;
		LevelsManager.levelIndex = 0;
		Time.timeScale = 1;
		EngineHost.quit = false;
		EngineHost.joysticks = joysticks;
		output = new StringWriter();
		Console.SetOut(output);
		Scenes.Register();
		Application.LoadLevel(scene);
		EngineHost.Frame();
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Commands.Run(command);
	}

	// A path of names from a root object, e.g. "ClearDialog/Board/Kills"; inactive objects too.
	public static GameObject Obj(string path)
	{
		GameObject found = null;
		foreach (string name in path.Split('/'))
		{
			GameObject parent = found;
			found = null;
			foreach (GameObject g in parent == null ? EngineHost.Roots() : Children(parent))
			{
				if (found == null && g.name == name)
					found = g;
			}
			Assert.True(found != null, "no object " + path);
		}
		return found;
	}

	static GameObject[] Children(GameObject g)
	{
		GameObject[] children = new GameObject[g.transform.childCount];
		for (int i = 0; i < children.Length; i++)
			children[i] = g.transform.GetChild(i).gameObject;
		return children;
	}

	public static T Get<T>(string path) where T : Component
	{
		return Obj(path).GetComponent<T>();
	}

	public static string Text(string path)
	{
		return Get<Text>(path).text;
	}

	public static bool On(string path)
	{
		return Obj(path).activeInHierarchy;
	}
}
