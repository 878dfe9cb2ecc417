// Stand-in for Unity's player loop: Awake/OnEnable/Start/Update/FixedUpdate/LateUpdate, coroutines, animations, physics steps and
// destroys at the end of the frame. The start and the tests advance it one frame at a time with EngineLoop.Tick().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		/// <summary>The unscaled length of one frame.</summary>
		public static float FrameTime = 1f / 60f;
		/// <summary>Builds the first scene again; set by the start, run by Application.LoadLevel.</summary>
		public static Action SceneBuilder;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> allComponents = new List<Component>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();
		static float fixedAccumulator;
		static bool levelToLoad;

		internal static IEnumerable<GameObject> AllGameObjects() { return objects.ToArray(); }
		internal static IEnumerable<Component> AllComponents() { return allComponents.ToArray(); }

		/// <summary>Empties the scene and sets the clock back to zero (for a fresh start or a test).</summary>
		public static void Reset()
		{
			// The old scene's objects are gone: references kept to them (a plugin's hidden object) read as destroyed.
			foreach (GameObject go in objects) go.destroyed = true;
			foreach (Component c in allComponents) c.destroyed = true;
			objects.Clear(); allComponents.Clear(); pendingDestroys.Clear();
			fixedAccumulator = 0; levelToLoad = false;
			Time.Reset(); Input.Reset(); Physics.Reset();
			Application.quitRequested = false;
		}

		/// <summary>Runs one frame: Start, FixedUpdate and physics, Update, coroutines, animations, animators and particles, LateUpdate, visibility, destroys.</summary>
		public static void Tick()
		{
			Time.BeginFrame(FrameTime);
			RunStarts();
			fixedAccumulator += Time.deltaTime;
			while (Time.fixedDeltaTime > 0 && fixedAccumulator >= Time.fixedDeltaTime)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				Time.inFixedStep = true;
				ForEachBehaviour(b => Call(b, "FixedUpdate"));
				Physics.Step(Time.fixedDeltaTime);
				Time.inFixedStep = false;
			}
			RunStarts();
			ForEachBehaviour(b => Call(b, "Update"));
			// As in Unity, a disabled script's coroutines go on while its object is active.
			foreach (Component c in allComponents.ToArray())
				if (c is MonoBehaviour && !c.destroyed && c.go.activeInHierarchy) RunCoroutines((MonoBehaviour)c);
			foreach (Component c in allComponents.ToArray())
				if (c is Animation && ((Animation)c).isActiveAndEnabled) ((Animation)c).Advance(Time.deltaTime);
				else if (c is Animator && ((Animator)c).isActiveAndEnabled) ((Animator)c).Advance(Time.deltaTime);
				else if (c is ParticleSystem && c.go.activeInHierarchy) ((ParticleSystem)c).Collide();
			ForEachBehaviour(b => Call(b, "LateUpdate"));
			Camera.UpdateVisibility();
			RunDestroys();
			Input.EndFrame();
			if (levelToLoad) LoadLevelNow();
		}
		public static void Tick(int frames) { for (int i = 0; i < frames; i++) Tick(); }

		static void ForEachBehaviour(Action<MonoBehaviour> action)
		{
			foreach (Component c in allComponents.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b == null || b.destroyed || !b.started || !b.enabled || !b.go.activeInHierarchy) continue;
				action(b);
			}
		}

		static void RunStarts()
		{
			foreach (Component c in allComponents.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b == null || b.started || !b.awoken || b.destroyed || !b.enabled || !b.go.activeInHierarchy) continue;
				b.started = true;
				Call(b, "Start");
			}
		}

		// ---- registration and activation ----

		/// <summary>An object outside the scene, as a prefab or a loaded asset is: its scripts wake only in its copies.</summary>
		public static GameObject NewPrefab(string name) { return new GameObject(name, false); }

		/// <summary>Puts objects made outside the scene (as prefabs are) into it, all before any wakes, as a scene loads.</summary>
		public static void AddToScene(params GameObject[] roots)
		{
			foreach (GameObject root in roots) Register(root);
			foreach (GameObject root in roots) if (root.activeSelf) Activate(root);
		}

		internal static void Register(GameObject root)
		{
			root.inScene = true;
			objects.Add(root);
			foreach (Component c in root.components) if (!allComponents.Contains(c)) allComponents.Add(c);
			foreach (Transform t in root.transform.children) Register(t.gameObject);
			foreach (Component c in root.components) Physics.Added(c);
		}

		internal static void ComponentAdded(Component c)
		{
			if (!c.go.inScene) return;
			allComponents.Add(c);
			Physics.Added(c);
			if (c.go.activeInHierarchy) Wake(c);
		}

		static void Wake(Component c)
		{
			var b = c as MonoBehaviour;
			if (b == null) return;
			if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			if (b.enabled && !b.destroyed && b.go.activeInHierarchy) Call(b, "OnEnable");
		}

		/// <summary>Called when go has become active in the hierarchy: Awake and OnEnable down the tree.</summary>
		internal static void Activate(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) Wake(c);
			foreach (Transform t in go.transform.children.ToArray())
				if (t.gameObject.selfActive) Activate(t.gameObject);
		}

		/// <summary>Called while go is still active, before it goes inactive: OnDisable down the tree, coroutines stopped.</summary>
		internal static void Deactivate(GameObject go)
		{
			foreach (Transform t in go.transform.children.ToArray())
				if (t.gameObject.selfActive) Deactivate(t.gameObject);
			foreach (Component c in go.components.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b == null) continue;
				foreach (Coroutine co in b.coroutines) co.done = true;
				if (b.awoken && b.enabled) Call(b, "OnDisable");
			}
		}

		internal static void HierarchyChanged(GameObject go, bool wasActive)
		{
			bool now = go.activeInHierarchy;
			if (wasActive && !now) Deactivate(go);
			if (!wasActive && now) Activate(go);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			var m = b as MonoBehaviour;
			if (m == null || !m.awoken || !b.go.activeInHierarchy) return;
			Call(m, b.enabled ? "OnEnable" : "OnDisable");
		}

		// ---- messages ----

		internal static MethodInfo FindMethod(Type type, string name, int argCount)
		{
			var key = (type, name, argCount);
			MethodInfo found;
			if (methodCache.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == argCount) { found = m; break; }
			methodCache[key] = found;
			return found;
		}

		static void Call(MonoBehaviour b, string name) { CallMessage(b, name, null); }

		/// <summary>Calls a message method by name (with the value when the method takes one); one that returns IEnumerator runs as a coroutine.</summary>
		internal static bool CallMessage(MonoBehaviour b, string name, object value)
		{
			MethodInfo m = FindMethod(b.GetType(), name, 1);
			bool withArg = m != null;
			if (m == null) m = FindMethod(b.GetType(), name, 0);
			if (m == null) return false;
			object r = Invoke(b, m, withArg ? new[] { Convert(value, m.GetParameters()[0].ParameterType) } : null);
			if (r is IEnumerator) StartCoroutine(b, (IEnumerator)r);
			return true;
		}

		static object Convert(object value, Type to)
		{
			if (value == null || to.IsInstanceOfType(value)) return value ?? (to.IsValueType ? Activator.CreateInstance(to) : null);
			try { return System.Convert.ChangeType(value, to); } catch { return value; }
		}

		static object Invoke(MonoBehaviour b, MethodInfo m, object[] args)
		{
			try { return m.Invoke(b, args); }
			catch (TargetInvocationException e) { LogException(e.InnerException ?? e, b); }
			catch (ArgumentException e) { LogException(e, b); }
			return null;
		}

		internal static void LogException(Exception e, Object context)
		{
			Debug.LogException(e, context);
		}

		internal static Type TypeByName(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name);
				if (t != null) return t;
			}
			return null;
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!b.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + b.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine(b, routine);
			b.coroutines.Add(co);
			Step(co);
			return co;
		}

		static void RunCoroutines(MonoBehaviour b)
		{
			foreach (Coroutine co in b.coroutines.ToArray())
			{
				if (co.done || b.destroyed) continue;
				if (co.waitingOn != null) { if (!co.waitingOn.done) continue; co.waitingOn = null; }
				else if (Time.frameCount < co.resumeFrame || Time.time < co.resumeTime) continue;
				Step(co);
			}
			b.coroutines.RemoveAll(c => c.done);
		}

		static void Step(Coroutine co)
		{
			co.resumeTime = 0; co.resumeFrame = 0;
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { LogException(e, co.owner); co.done = true; return; }
				if (co.done) return;
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) co.done = true;
					continue;
				}
				object y = top.Current;
				if (y is WaitForSeconds) co.resumeTime = Time.time + ((WaitForSeconds)y).seconds;
				else if (y is Coroutine) co.waitingOn = (Coroutine)y;
				else if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
				co.resumeFrame = Time.frameCount + 1;
				// As in Unity, coroutines waiting alike resume in the order they began to wait.
				co.owner.coroutines.Remove(co);
				co.owner.coroutines.Add(co);
				return;
			}
		}

		// ---- destroys and levels ----

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void RunDestroys()
		{
			foreach (var p in pendingDestroys.ToArray())
			{
				if (p.Value > Time.time) continue;
				pendingDestroys.Remove(p);
				DestroyNow(p.Key);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			var go = obj as GameObject;
			if (go != null)
			{
				if (go.activeInHierarchy) Deactivate(go);
				DestroyTree(go);
				go.transform.SetParentRaw(null);
				return;
			}
			var c = obj as Component;
			if (c != null)
			{
				if (c is Transform) { DestroyNow(c.go); return; }
				var b = c as MonoBehaviour;
				if (b != null && b.awoken && b.go.activeInHierarchy)
				{
					foreach (Coroutine co in b.coroutines) co.done = true;
					if (b.enabled) Call(b, "OnDisable");
				}
				if (b != null && b.awoken) Call(b, "OnDestroy");
				c.go.components.Remove(c);
				allComponents.Remove(c);
				Physics.Removed(c);
				c.destroyed = true;
				return;
			}
			obj.destroyed = true;
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Transform t in go.transform.children.ToArray()) DestroyTree(t.gameObject);
			foreach (Component c in go.components.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b != null && b.awoken) Call(b, "OnDestroy");
				allComponents.Remove(c);
				Physics.Removed(c);
				c.destroyed = true;
			}
			objects.Remove(go);
			go.destroyed = true;
		}

		internal static void RequestLoadLevel() { levelToLoad = true; }

		static void LoadLevelNow()
		{
			levelToLoad = false;
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null) DestroyNow(go);
			pendingDestroys.Clear();
			if (SceneBuilder != null) SceneBuilder();
		}
	}
}
