// Stand-in for UnityEngine.Resources: Load gives the prefab the start registered under the name, else a blank placeholder asset named
// as asked. A load that names no type takes it from the list Resources/assets.txt beside the program ("name<TAB>Type" lines); an
// unlisted name loads as null, as a missing asset does.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
		static Dictionary<string, string> listed;

		public static Object Load(string path)
		{
			string type;
			if (!Listed().TryGetValue(path, out type))
			{
				Debug.LogWarning("Resources.Load: no asset " + path);
				return null;
			}
			return Load(path, EngineLoop.TypeByName("UnityEngine." + type) ?? EngineLoop.TypeByName(type));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o;
			if (registered.TryGetValue(path, out o) && o && systemTypeInstance.IsInstanceOfType(o)) return o;
			string key = systemTypeInstance.FullName + ":" + path;
			if (loaded.TryGetValue(key, out o) && o) return o;
			string name = Path.GetFileName(path);
			if (systemTypeInstance == typeof(GameObject) || systemTypeInstance == typeof(Object)) o = EngineLoop.NewPrefab(name);
			else
			{
				o = (Object)Activator.CreateInstance(systemTypeInstance, true);
				o.name = name;
			}
			loaded[key] = o;
			return o;
		}

		/// <summary>Puts the start's prefab in the project's Resources folder under the path: a load of it gives it.</summary>
		public static void Register(string path, Object prefab) { registered[path] = prefab; }

		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (var kv in new List<KeyValuePair<string, Object>>(loaded))
				if (ReferenceEquals(kv.Value, assetToUnload)) loaded.Remove(kv.Key);
		}
		public static void UnloadUnusedAssets() { }

		static Dictionary<string, string> Listed()
		{
			if (listed != null) return listed;
			listed = new Dictionary<string, string>();
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", "assets.txt");
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					string[] p = line.Split('\t');
					if (p.Length == 2 && !line.StartsWith("#")) listed[p[0]] = p[1];
				}
			return listed;
		}
	}
}
