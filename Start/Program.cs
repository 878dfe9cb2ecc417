// The start: the host's part. It builds the first scene (or, given "prototype", the older prototype's), runs the engine loop at a
// fixed frame time (1/60 s) and reads typed commands, one a line: tap NAME [frames], touch X Y, swipe left|right|up|down [X Y], tilt X,
// key NAME [frames], frames N, show NAME, prefs, quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		EngineLoop.SceneBuilder = args.Length > 0 && args[0] == "prototype" ? (Action)Scene.Prototype : Scene.Build;
		EngineLoop.SceneBuilder();
		EngineLoop.Tick();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "quit") break;
			Console.WriteLine("> " + line.Trim());
			try { Run(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) { Console.WriteLine("usage: " + line); }
		}
		PlayerPrefs.Save();
		return 0;
	}

	/// <summary>Carries out one command; each input is followed by the frames it needs to arrive.</summary>
	public static void Run(string[] w)
	{
		if (w.Length == 0) return;
		switch (w[0])
		{
			case "frames":
				EngineLoop.Tick(w.Length > 1 ? int.Parse(w[1]) : 1);
				break;
			case "tap":
				GameObject target = GameObject.Find(w[1]);
				if (target == null) { Console.WriteLine("no active object " + w[1]); break; }
				// Held for the frames given (none if not), as a finger on a button is.
				UICamera.Notify(target, "OnPress", true);
				EngineLoop.Tick(w.Length > 2 ? int.Parse(w[2]) : 0);
				UICamera.Release(target);
				EngineLoop.Tick();
				break;
			case "touch":
				var at = new Vector2(Num(w[1]), Num(w[2]));
				Input.FeedTouch(0, at, TouchPhase.Began);
				EngineLoop.Tick();
				Input.FeedTouch(0, at, TouchPhase.Ended);
				EngineLoop.Tick();
				break;
			case "swipe":
				Swipe(w[1], w.Length > 3 ? new Vector2(Num(w[2]), Num(w[3])) : new Vector2(Screen.width / 2f, Screen.height / 2f));
				break;
			case "tilt":
				Input.SetAcceleration(new Vector3(Num(w[1]), 0, 0));
				EngineLoop.Tick();
				break;
			case "key":
				for (int i = w.Length > 2 ? int.Parse(w[2]) : 1; i > 0; i--)
				{
					Input.PressKey(w[1]);
					EngineLoop.Tick();
				}
				break;
			case "show":
				Show(w[1]);
				break;
			case "prefs":
				foreach (KeyValuePair<string, object> kv in PlayerPrefs.All())
					Console.WriteLine(kv.Key + " = " + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
				break;
			default:
				Console.WriteLine("unknown command: " + string.Join(" ", w));
				break;
		}
	}

	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>A finger drawn 300 pixels from the given point (else the middle of the screen) over five frames.</summary>
	static void Swipe(string direction, Vector2 from)
	{
		Vector2 d;
		switch (direction)
		{
			case "left": d = new Vector2(-1, 0); break;
			case "right": d = Vector2.right; break;
			case "up": d = Vector2.up; break;
			case "down": d = new Vector2(0, -1); break;
			default: Console.WriteLine("swipe left|right|up|down"); return;
		}
		Input.FeedTouch(0, from, TouchPhase.Began);
		EngineLoop.Tick();
		for (int i = 1; i <= 5; i++)
		{
			Input.FeedTouch(0, from + d * (60 * i), TouchPhase.Moved);
			EngineLoop.Tick();
		}
		Input.FeedTouch(0, from + d * 300, TouchPhase.Ended);
		EngineLoop.Tick();
	}

	/// <summary>Prints the active object's components with their public fields and properties of plain values.</summary>
	static void Show(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) { Console.WriteLine("no active object " + name); return; }
		Console.WriteLine(go.name + " at " + go.transform.position);
		foreach (Component c in go.GetComponents<Component>())
		{
			if (c is Transform) continue;
			var values = new List<string>();
			// An engine or plugin part also names the objects it holds (a label's font, a source's clip) and tells its own plain
			// properties (whether a source plays).
			bool part = c.GetType().Assembly != typeof(Org).Assembly;
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (Plain(f.FieldType)) values.Add(f.Name + "=" + Text(f.GetValue(c)));
				else if (part && typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType))
					values.Add(f.Name + "=" + Name((UnityEngine.Object)f.GetValue(c)));
			if (part)
				foreach (PropertyInfo p in c.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					if (Plain(p.PropertyType) && p.GetIndexParameters().Length == 0) values.Add(p.Name + "=" + Text(p.GetValue(c)));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
		}
	}

	static bool Plain(Type t) { return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(Vector3) || t == typeof(Color); }
	static string Name(UnityEngine.Object o) { return o ? o.name : "none"; }
	static string Text(object v) { return v is string ? "\"" + v + "\"" : Convert.ToString(v, CultureInfo.InvariantCulture); }
}
