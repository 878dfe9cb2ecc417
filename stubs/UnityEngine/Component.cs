// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: the shortcuts to the object's parts, enabled, coroutines, Invoke and print.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		[NonSerialized] internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public bool CompareTag(string t) { return go.tag == t; }

		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(string type) { return go.GetComponent(type); }
		public Component[] GetComponents(Type type) { return go.GetComponents(type); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public Component GetComponentInChildren(Type type) { return go.GetComponentInChildren(type); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return go.GetComponentsInChildren(type, includeInactive); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }

		public void SendMessage(string methodName) { go.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { go.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { go.SendMessage(methodName, value, options); }
		public void BroadcastMessage(string methodName) { go.BroadcastMessage(methodName); }
		public void BroadcastMessage(string methodName, object value) { go.BroadcastMessage(methodName, value); }
		public void BroadcastMessage(string methodName, object value, SendMessageOptions options) { go.BroadcastMessage(methodName, value, options); }

		public Rigidbody rigidbody { get { return go.GetComponent<Rigidbody>(); } }
		public Collider collider { get { return go.GetComponent<Collider>(); } }
		public Renderer renderer { get { return go.GetComponent<Renderer>(); } }
		public AudioSource audio { get { return go.GetComponent<AudioSource>(); } }
		public Animation animation { get { return go.GetComponent<Animation>(); } }
		public Camera camera { get { return go.GetComponent<Camera>(); } }
		public ParticleSystem particleSystem { get { return go.GetComponent<ParticleSystem>(); } }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				EngineLoop.EnabledChanged(this);
			}
		}
		public bool isActiveAndEnabled { get { return isEnabled && go != null && go.activeInHierarchy; } }
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	/// <summary>A running coroutine: a stack of iterators (nested ones on top) and what it waits for.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal readonly MonoBehaviour owner;
		internal readonly string methodName;
		internal bool done;
		internal int resumeFrame;
		internal float resumeTime;
		internal bool endOfFrame;
		internal Coroutine waitingOn;
		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			this.owner = owner; this.methodName = methodName; stack.Push(routine);
		}
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken, started, startQueued;
		[NonSerialized] internal List<Coroutine> coroutines = new List<Coroutine>();
		[NonSerialized] internal List<EngineLoop.InvokeTimer> invokes = new List<EngineLoop.InvokeTimer>();
		public bool useGUILayout = true;

		public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			object r = EngineLoop.CallMethod(this, methodName, value, true);
			return r is IEnumerator ? EngineLoop.StartCoroutine(this, (IEnumerator)r, methodName) : null;
		}
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in coroutines) if (c.methodName == methodName) c.done = true;
		}
		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine c in coroutines) if (c.stack.Count > 0 && c.stack.ToArray()[c.stack.Count - 1] == routine) c.done = true;
		}
		public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
		public void StopAllCoroutines() { foreach (Coroutine c in coroutines) c.done = true; }

		public void Invoke(string methodName, float time) { invokes.Add(new EngineLoop.InvokeTimer(methodName, Time.time + time, -1f)); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { invokes.Add(new EngineLoop.InvokeTimer(methodName, Time.time + time, repeatRate)); }
		public void CancelInvoke() { invokes.Clear(); }
		public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.method == methodName); }
		public bool IsInvoking(string methodName) { return invokes.Exists(i => i.method == methodName); }
		public bool IsInvoking() { return invokes.Count > 0; }

		public static void print(object message) { Debug.Log(message); }
	}
}
