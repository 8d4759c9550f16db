/*
 * Reads one command per line from the console and applies it to the running scenes until input
 * ends, a quit command comes or EngineHost.quit is set. Commands.Run splits the line on
 * whitespace, checks the argument count and, for click, move and send, finds the named object
 * first. key and mouse step one frame and wait steps several; the other commands act at once
 * without advancing time.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

// The start: does the engine's part (the build's scenes, then the player's input read as commands).
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		// Index 1 is the menu in Scenes.Register's list; index 0 builds nothing.
		Application.LoadLevel(1);
		// the first frame loads the menu, the second runs its Start and Update
		EngineHost.Frame();
		EngineHost.Frame();
		while (!EngineHost.quit)
		{
			string line = Console.ReadLine();
			if (line == null)
				break;
			// Echoing the command keeps a piped transcript readable, with each reply under its
			// command.
			if (Console.IsInputRedirected)
				Console.WriteLine("> " + line);
			try
			{
				if (!Commands.Run(line))
					break;
			}
			catch (Exception e)
			{
				// A throwing command is reported and the loop goes on to the next line.
				Console.WriteLine("error: " + e);
			}
		}
	}
}

public static class Commands
{
	// Returns false on quit.
	public static bool Run(string line)
	{
		// A null separator array splits on any whitespace and empty entries are dropped, so a
		// blank line gives no words.
		string[] a = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0)
			return true;
		// need counts the command word too: "move Player 1 2 3" has five words. Extra words are
		// ignored.
		int need;
		switch (a[0])
		{
		case "show": case "quit":
			need = 1;
			break;
		case "click": case "key": case "pad": case "wait":
			need = 2;
			break;
		case "mouse": case "send":
			need = 3;
			break;
		case "move":
			need = 5;
			break;
		default:
			Console.WriteLine("unknown command " + a[0] + ": click, key, mouse, pad, move, send, wait, show or quit");
			return true;
		}
		if (a.Length < need)
		{
			Console.WriteLine("missing arguments: " + line);
			return true;
		}
		GameObject g = null;
		if ((a[0] == "click" || a[0] == "move" || a[0] == "send") && (g = GameObject.Find(a[1])) == null)
		{
			Console.WriteLine("no active object named " + a[1]);
			return true;
		}
		try
		{
			switch (a[0])
			{
			case "click":
				Button b = g.GetComponent<Button>();
				if (b == null)
					Console.WriteLine(a[1] + " is not a button");
				else if (!b.interactable)
					Console.WriteLine(a[1] + " is not interactable: nothing happens");
				else
					b.onClick.Invoke();
				break;
			case "key":
				KeyCode k;
				// Case is ignored when matching a KeyCode name.
				if (!Enum.TryParse(a[1], true, out k))
					Console.WriteLine("unknown key " + a[1]);
				else
				{
					// Frame copies nextKey into Input.key and then clears it, so the key is down
					// for exactly that one frame.
					EngineHost.nextKey = k;
					EngineHost.Frame();
				}
				break;
			case "mouse":
				EngineHost.nextMousePosition = new Vector3(F(a[1]), F(a[2]), 0);
				EngineHost.nextMouseUp = true;
				EngineHost.Frame();
				break;
			case "pad":
				// none empties the list; otherwise a single name is stored, taken from where the
				// first argument's text first appears in the line, so later spaces are kept.
				EngineHost.joysticks = a[1] == "none" ? new string[0] : new string[] { line.Substring(line.IndexOf(a[1])) };
				break;
			case "move":
				g.transform.position = new Vector3(F(a[2]), F(a[3]), F(a[4]));
				break;
			case "send":
				g.SendMessage(a[2], a.Length > 3 ? a[3] : null);
				break;
			case "wait":
				// With 0.05 s frames, "wait 1" runs 20 frames and "wait 0.01" still runs one.
				EngineHost.Wait(F(a[1]));
				break;
			case "show":
				Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName + ", time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
				foreach (GameObject r in EngineHost.Roots())
					Show(r, 1);
				break;
			case "quit":
				return false;
			}
		}
		catch (FormatException)
		{
			Console.WriteLine("not a number in: " + line);
		}
		return true;
	}

	/// <summary>
	/// Invariant culture makes 1.5 parse the same under any locale; bad text throws
	/// FormatException, which Run catches.
	/// </summary>
	static float F(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	// "(off)" marks an inactive object; a closed dialog (an inactive root) still lists its contents.
	static void Show(GameObject g, int depth)
	{
		string s = new string(' ', 2 * depth) + g.name + (g.activeSelf ? "" : " (off)");
		Text t = g.GetComponent<Text>();
		if (t != null)
			s += " \"" + t.text + "\"";
		Slider slider = g.GetComponent<Slider>();
		if (slider != null)
			s += " " + slider.value.ToString("0.00", CultureInfo.InvariantCulture);
		Button b = g.GetComponent<Button>();
		if (b != null && !b.interactable)
			s += " (not interactable)";
		Vector3 p = g.transform.position;
		if (p.x != 0 || p.y != 0 || p.z != 0)
			s += string.Format(CultureInfo.InvariantCulture, " at ({0:0.00}, {1:0.00}, {2:0.00})", p.x, p.y, p.z);
		AudioSource a = g.GetComponent<AudioSource>();
		if (a != null && a.isPlaying)
			s += " playing";
		Console.WriteLine(s);
		if (g.activeSelf || depth == 1)
		{
			for (int i = 0; i < g.transform.childCount; i++)
				Show(g.transform.GetChild(i).gameObject, depth + 1);
		}
	}
}
