// The first scene, built from the game's own classes as the scene file would hold them: the launch objects, the named objects
// the scripts find, and the values the scene gives them. Art and prefabs are blank placeholders.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scene
{
	static List<GameObject> roots;

	/// <summary>Array sizes the scene gives ("Class.field"); any other array of a game script gets one element.</summary>
	static readonly Dictionary<string, int> sizes = new Dictionary<string, int>
	{
		{ "Org.kosci", 3 }, { "Org.Asound", 4 }, { "Org.StorePlayerObj", 45 }, { "Org.WybranySPlayerObj", 45 },
		{ "Org.Obj1ExUnLock", 45 }, { "Org.ObjExLvlMision", 45 }, { "Org.ObjOdbloNaStale", 3 },
		{ "Achiv.AchivTytul", 14 }, { "Achiv.AchivOpis", 14 }, { "Achiv.MisjeTytuly", 37 }, { "Achiv.MisjeID", 37 },
		{ "Achiv.KoncowePaski", 3 },
		{ "Store.ObjOpis", 45 }, { "Store.ObjTytul", 45 }, { "Store.PlayerCenaObj", 45 }, { "Store.CenaUnlockLevelsTab", 45 },
		{ "Store.CenaAndroidUnlockLevelsTab", 45 }, { "Store.PlayerLevelObj", 45 }, { "Store.Gwiazdki", 5 },
		{ "MisjeTabl.Gwiazdka", 5 }, { "End.lewelExpVal", 92 },
	};

	/// <summary>References the game sets itself while it runs; the scene leaves them empty.</summary>
	static readonly HashSet<string> runtime = new HashSet<string>
	{
		"Org.PlayerWgrze", "Org.PlayerInG", "Org.YouSkr", "Org.UfoKontGame", "Org.JetPuckObj", "Org.prelJetPuck",
		"Org.NowyDom", "Org.StaryDom", "Org.AtlasUfoText", "Org.BasenWodaSkr", "AndrObsluga.PauzaB",
		"TouchNew.Player", "Org.DomyZestaw1S", "Org.skrCos", "Org.BobmATab", "Org.BobmASkr",
	};

	static GameObject Root(string name, params Type[] components)
	{
		GameObject go = EngineLoop.NewPrefab(name);
		foreach (Type t in components) go.AddComponent(t);
		roots.Add(go);
		return go;
	}

	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = EngineLoop.NewPrefab(name);
		foreach (Type t in components) go.AddComponent(t);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>Builds the first scene and wakes it.</summary>
	public static void Build()
	{
		roots = new List<GameObject>();

		GameObject org = Root("Org", typeof(Org), typeof(AudioSource));
		Root("kKmm");
		Root("BombCos", typeof(bombCos));
		foreach (string n in new[] { "skrCos_DSzka", "skrCos_Fotel", "skrCos_Gaz", "skrCos_Kosz", "skrCos_mszfka", "skrCos_Pralka", "skrCos_Stolek", "skrCos_Sejf", "skrCos_W", "skrCos_Lod" })
			Root(n, typeof(skr));

		Root("Achivmenty", typeof(Achiv));
		Root("LangObj", typeof(LangSkrC));
		Root("ObslMenu", typeof(ObslMenu));
		Root("AndrObsluga", typeof(AndrObsluga), typeof(Prime31.GoogleIABEventListener), typeof(Prime31.AdMobAndroidEventListener), typeof(myUnityAds), typeof(ReklamaC));
		Root("Store", typeof(Store), typeof(ObslugaStoreCS));
		Root("MisjeTabl", typeof(MisjeTabl));
		for (int i = 0; i < 3; i++) Root("MisjePasek" + (i + 1), typeof(MisjePasek)).GetComponent<MisjePasek>().Id = i;
		Root("End", typeof(End), typeof(AudioSource));
		Root("mojGameCenter", typeof(mojGameCenter));
		Root("camGlob", typeof(camGlob));
		Root("TouchObj", typeof(TouchNew));
		Root("EasyTouch", typeof(EasyTouch));
		Root("Cam", typeof(Camera), typeof(SmoothFollow));
		GameObject ui = Root("CamNGUI", typeof(Camera), typeof(UICamera));
		ui.tag = "MainCamera";

		Binder.Bind(roots, Size, f => runtime.Contains(f.DeclaringType.Name + "." + f.Name));
		EngineLoop.AddToScene(roots.ToArray());
	}

	static int Size(FieldInfo f)
	{
		int n;
		return sizes.TryGetValue(f.DeclaringType.Name + "." + f.Name, out n) ? n : 1;
	}
}
