// The start: the host's part. It builds the first scene, runs the engine loop at a fixed frame time and reads typed commands,
// one a line: frames N, quit (more in Commands).
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		EngineLoop.SceneBuilder = Scene.Build;
		Scene.Build();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			switch (w[0])
			{
				case "frames":
					EngineLoop.Tick(w.Length > 1 ? int.Parse(w[1]) : 1);
					break;
				case "quit":
					return 0;
				default:
					Console.WriteLine("unknown command: " + line);
					break;
			}
		}
		return 0;
	}
}
