// The scene's own part of the start: references a scene would hold. Any public reference of a game script that the scene
// builder left empty is bound to the scene's one script of that type, or to a blank placeholder object named after the field
// (with the engine parts the scripts ask it for); arrays get the sizes the scene gives them, else one element.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Binder
{
	static readonly Assembly game = typeof(Org).Assembly;
	static GameObject holder;

	/// <summary>
	/// Fills the empty references of every game script under the roots; placeholders made on the way join the roots, or, for a
	/// prefab, become children of the holder so that its copies carry them.
	/// </summary>
	public static void Bind(List<GameObject> roots, Func<FieldInfo, int> size, Func<FieldInfo, bool> leave, Func<FieldInfo, Type[]> parts,
		GameObject holder = null)
	{
		Binder.holder = holder;
		for (int pass = 0; pass < 4; pass++)
		{
			var all = new List<Component>();
			foreach (GameObject r in roots) all.AddRange(r.GetComponentsInChildren<Component>(true));
			bool changed = false;
			foreach (Component c in all)
			{
				if (c.GetType().Assembly != game) continue;
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					if (f.IsNotSerialized || f.IsInitOnly || leave(f)) continue;
					Type t = f.FieldType;
					if (typeof(Object).IsAssignableFrom(t))
					{
						if (!ReferenceEquals(f.GetValue(c), null)) continue;
						object v = Value(t, f.Name, all, roots, parts(f));
						if (v != null) { f.SetValue(c, v); changed = true; }
					}
					else if (t.IsArray && t.GetArrayRank() == 1 && f.GetValue(c) == null)
					{
						Type e = t.GetElementType();
						if (!typeof(Object).IsAssignableFrom(e) && !e.IsValueType && e != typeof(string)) continue;
						var a = Array.CreateInstance(e, size(f));
						for (int i = 0; i < a.Length; i++)
							a.SetValue(e == typeof(string) ? "" : typeof(Object).IsAssignableFrom(e) ? Value(e, f.Name + i, all, roots, parts(f)) : null, i);
						f.SetValue(c, a);
						changed = true;
					}
				}
			}
			if (!changed) break;
		}
	}

	static object Value(Type t, string name, List<Component> all, List<GameObject> roots, Type[] parts)
	{
		if (t == typeof(GameObject) || t == typeof(Transform))
		{
			GameObject go = Placeholder(name, roots);
			foreach (Type p in parts) go.AddComponent(p);
			return t == typeof(GameObject) ? (object)go : go.transform;
		}
		if (t.Assembly == game)
		{
			// A game script is the scene's one of its type; one the scene does not hold stays empty, as the game sets it itself.
			Component only = null; int n = 0;
			foreach (Component c in all) if (t.IsInstanceOfType(c)) { only = c; n++; }
			return n == 1 ? only : null;
		}
		if (typeof(Component).IsAssignableFrom(t))
		{
			Component c = Placeholder(name, roots).AddComponent(t);
			// A blank placeholder takes no room: its collider is off.
			if (c is Collider) ((Collider)c).enabled = false;
			return c;
		}
		if (t.IsAbstract || t == typeof(Object)) return null;
		var asset = (Object)Activator.CreateInstance(t);
		asset.name = name;
		return asset;
	}

	static GameObject Placeholder(string name, List<GameObject> roots)
	{
		GameObject go = EngineLoop.NewPrefab(name);
		if (holder != null) go.transform.parent = holder.transform;
		else roots.Add(go);
		return go;
	}
}
