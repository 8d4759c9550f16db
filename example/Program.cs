using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	public static void Main() {
		var o = new Collapse(Console.Out); Console.SetOut(o);
		Scenes.Register(); Application.LoadLevel(1); EngineHost.Frame();
		while (!EngineHost.quit) {
			o.End();
			var line = Console.ReadLine();
			if (line == null) break;
			if (Console.IsInputRedirected) Console.WriteLine("> " + line);
			try { if (!Commands.Run(line)) break; } catch (Exception e) { Console.WriteLine("error: " + e); }
		}
		o.End();
	}
}

public static class Commands {
	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);
	// returns false on quit
	public static bool Run(string line) {
		var a = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return true;
		int need = a[0] switch { "show" or "quit" => 1, "click" or "key" or "pad" or "wait" => 2, "mouse" or "send" => 3, "move" => 5, _ => 0 };
		if (need == 0) { Console.WriteLine("unknown command " + a[0] + ": click, key, mouse, pad, move, send, wait, show or quit"); return true; }
		if (a.Length < need) { Console.WriteLine("missing arguments: " + line); return true; }
		GameObject g = null;
		if (a[0] is "click" or "move" or "send" && (g = GameObject.Find(a[1])) == null) { Console.WriteLine("no active object named " + a[1]); return true; }
		try {
			switch (a[0]) {
			case "click":
				var b = g.GetComponent<Button>();
				if (b == null) Console.WriteLine(a[1] + " is not a button");
				else if (!b.interactable) Console.WriteLine(a[1] + " is not interactable: nothing happens");
				else b.onClick.Invoke();
				break;
			case "key":
				if (!Enum.TryParse(a[1], true, out KeyCode k)) Console.WriteLine("unknown key " + a[1]);
				else { EngineHost.nextKey = k; EngineHost.Frame(); }
				break;
			case "mouse":
				var p = new Vector3(F(a[1]), F(a[2]), 0);
				EngineHost.nextMouseUp = true; EngineHost.nextMousePosition = p; EngineHost.Frame();
				break;
			case "pad": EngineHost.joysticks = a[1] == "none" ? new string[0] : new[] { string.Join(" ", a.Skip(1)) }; break;
			case "move": g.transform.position = new Vector3(F(a[2]), F(a[3]), F(a[4])); break;
			case "send": if (a.Length > 3) g.SendMessage(a[2], string.Join(" ", a.Skip(3))); else g.SendMessage(a[2]); break;
			case "wait": EngineHost.Wait(F(a[1])); break;
			case "show":
				Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName + ", time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
				foreach (var r in EngineHost.Roots()) Show(r, 1);
				break;
			case "quit": return false;
			}
		} catch (FormatException) { Console.WriteLine("not a number in: " + line); }
		return true;
	}
	// "(off)" marks an inactive object; a closed dialog (an inactive root) still lists its contents
	static void Show(GameObject g, int depth) {
		var s = new string(' ', 2 * depth) + g.name + (g.activeSelf ? "" : " (off)");
		var t = g.GetComponent<Text>(); if (t != null) s += " \"" + t.text + "\"";
		var sl = g.GetComponent<Slider>(); if (sl != null) s += " " + sl.value.ToString("0.00", CultureInfo.InvariantCulture);
		var b = g.GetComponent<Button>(); if (b != null && !b.interactable) s += " (not interactable)";
		Console.WriteLine(s);
		if (g.activeSelf || depth == 1) for (int i = 0; i < g.transform.childCount; i++) Show(g.transform.GetChild(i).gameObject, depth + 1);
	}
}

// Unity's console "Collapse": a line repeated at once (a script printing every frame) shows once with a count
class Collapse : TextWriter {
	readonly TextWriter o; readonly StringBuilder cur = new(); string last; int n;
	public Collapse(TextWriter o) { this.o = o; }
	public override Encoding Encoding => o.Encoding;
	public override void Write(char c) {
		if (c == '\r') return;
		if (c != '\n') { cur.Append(c); return; }
		var s = cur.ToString(); cur.Clear();
		if (s == last) { n++; return; }
		End(); o.WriteLine(last = s);
	}
	public void End() {
		if (n > 0) o.WriteLine(last.Substring(0, last.Length - last.TrimStart().Length) + "(the line above " + n + " more times)");
		n = 0; last = null; o.Flush();
	}
}
