// Test helper: each test starts the game afresh on the engine loop with its own PlayerPrefs file.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

	protected World()
	{
		EngineLoop.Reset();
		PlayerPrefs.UseFile(prefs);
	}

	/// <summary>Builds the first scene as the start does and runs it for the given frames.</summary>
	protected void Launch(int frames = 60)
	{
		Scene.Build();
		EngineLoop.Tick(frames);
	}

	protected static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	public void Dispose()
	{
		EngineLoop.Reset();
		if (File.Exists(prefs)) File.Delete(prefs);
	}
}
