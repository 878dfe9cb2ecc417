// Test helper: each test starts the game afresh, as a new launch of the app: the static state of the game and the stand-ins as
// it was before any test, an empty engine loop and its own PlayerPrefs file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World : IDisposable
{
	static List<KeyValuePair<FieldInfo, object>> statics;
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

	protected World()
	{
		if (statics == null) statics = Statics();
		foreach (var kv in statics) kv.Key.SetValue(null, kv.Value);
		// The store account too is new: nothing bought is owned.
		foreach (string sku in new List<string>(Prime31.GoogleIAB.ownedProducts)) Prime31.GoogleIAB.consumeProduct(sku);
		EngineLoop.Reset();
		PlayerPrefs.UseFile(prefs);
	}

	static List<KeyValuePair<FieldInfo, object>> Statics()
	{
		var list = new List<KeyValuePair<FieldInfo, object>>();
		foreach (Assembly a in new[] { typeof(Org).Assembly, typeof(GameObject).Assembly, typeof(iTween).Assembly })
			foreach (Type t in a.GetTypes())
			{
				if (t.ContainsGenericParameters) continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) list.Add(new KeyValuePair<FieldInfo, object>(f, f.GetValue(null)));
			}
		return list;
	}

	/// <summary>Builds the first scene as the start does and runs it for the given frames.</summary>
	protected void Launch(int frames = 60)
	{
		EngineLoop.SceneBuilder = Scene.Build;
		Scene.Build();
		EngineLoop.Tick(frames);
	}

	protected static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	/// <summary>Runs frames until the condition holds, at most the given number, and fails if it never does.</summary>
	protected static void Until(Func<bool> done, int frames = 600)
	{
		for (int i = 0; i < frames && !done(); i++) EngineLoop.Tick();
		Assert.True(done());
	}

	protected static You Player { get { return Org.instance.touch.Player; } }

	/// <summary>
	/// Starts a run from the menu as a player does: the language chosen, the tutorials seen (unless the test saved otherwise), the
	/// given store items bought, a fixed random seed; waits until the player stands on the first floor or rides the bought rocket.
	/// </summary>
	protected You StartRun(params int[] bought)
	{
		PlayerPrefs.SetInt("JezykPierwszyR", 1);
		foreach (string t in new[] { "tut1Byl", "tut3Byl", "tut4Byl" }) if (!PlayerPrefs.HasKey(t)) PlayerPrefs.SetInt(t, 1);
		var owned = new bool[45];
		foreach (int i in bought) owned[i] = true;
		Save.SaveBoolArray("StorePlayerObj", owned);
		UnityEngine.Random.InitState(3);
		Launch();
		Program.Run(new[] { "tap", "btnClickMenu4" });
		Until(() => Player != null && (Player.mOnGround || Player.DopalCzop));
		return Player;
	}

	/// <summary>
	/// Places house h of the run anew with the room the setter chooses, as Org.SpamDomZestaw1 does: the house cleared (dom.Wylacz),
	/// its room's flag set, dom.Reset.
	/// </summary>
	protected static dom Room(int h, Action<dom> choose)
	{
		dom d = Org.instance.DomyZestaw1S[h];
		d.wylacz = true;
		d.StartCoroutine(d.Wylacz());
		choose(d);
		d.resetGlob = true;
		d.StartCoroutine(d.Reset());
		return d;
	}

	public void Dispose()
	{
		EngineLoop.Reset();
		if (File.Exists(prefs)) File.Delete(prefs);
	}
}
