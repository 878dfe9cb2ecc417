// Stand-in for UnityEngine.PlayerPrefs: real, kept in one file. The environment variable PLAYERPREFS_FILE names it
// (default: playerprefs.txt in the working folder); UseFile points it elsewhere, as the tests do.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string path;

		static string FilePath
		{
			get { return path ?? (path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"); }
		}

		/// <summary>Keeps the prefs in another file from now on and loads what it holds.</summary>
		public static void UseFile(string file) { path = file; values = null; }

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (!File.Exists(FilePath)) return values;
				foreach (string line in File.ReadAllLines(FilePath))
				{
					string[] p = line.Split('\t');
					if (p.Length < 3) continue;
					string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
					if (p[0] == "i") values[key] = int.Parse(v, CultureInfo.InvariantCulture);
					else if (p[0] == "f") values[key] = float.Parse(v, CultureInfo.InvariantCulture);
					else values[key] = v;
				}
				return values;
			}
		}

		/// <summary>
		/// Each Set, DeleteKey and DeleteAll here rewrites the whole file at once. Unity keeps
		/// changes in memory until Save is called or the application quits.
		/// </summary>
		public static void SetInt(string key, int value) { Values[key] = value; Save(); }
		public static void SetFloat(string key, float value) { Values[key] = value; Save(); }
		public static void SetString(string key, string value) { Values[key] = value; Save(); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); Save(); }
		public static void DeleteAll() { Values.Clear(); Save(); }

		/// <summary>All saved keys with their values, for the start's "prefs" command.</summary>
		public static IEnumerable<KeyValuePair<string, object>> All() { return new SortedDictionary<string, object>(Values, StringComparer.Ordinal); }

		public static void Save()
		{
			var lines = new List<string>();
			foreach (var kv in Values)
			{
				string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string v = Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				lines.Add(type + "\t" + Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(v));
			}
			File.WriteAllLines(FilePath, lines);
		}
	}
}
