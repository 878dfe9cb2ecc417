// Stand-in for UnityEngine.Input: touches, mouse, keys, axes and acceleration, fed by the start's typed input and by tests.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
		public int tapCount;
		public TouchPhase phase;
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Mouse0 = 323
	}

	public static class Input
	{
		static readonly List<Touch> touchList = new List<Touch>();
		static readonly HashSet<string> keysDown = new HashSet<string>(), keysHeld = new HashSet<string>(), keysUp = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly bool[] mouseHeld = new bool[3], mouseDown = new bool[3], mouseUp = new bool[3];
		static Vector3 accel;

		public static bool multiTouchEnabled = true;
		public static Vector3 mousePosition;
		public static Vector3 acceleration { get { return accel; } }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static Touch GetTouch(int index) { return touchList[index]; }

		public static bool GetKey(KeyCode key) { return keysHeld.Contains(Name(key)); }
		public static bool GetKey(string name) { return keysHeld.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(Name(key)); }
		public static bool GetKeyDown(string name) { return keysDown.Contains(name); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(Name(key)); }
		public static bool GetKeyUp(string name) { return keysUp.Contains(name); }
		public static bool GetMouseButton(int button) { return mouseHeld[button]; }
		public static bool GetMouseButtonDown(int button) { return mouseDown[button]; }
		public static bool GetMouseButtonUp(int button) { return mouseUp[button]; }
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }
		public static float GetAxisRaw(string name) { return GetAxis(name); }
		public static bool GetButton(string name) { return keysHeld.Contains(name); }
		public static bool GetButtonDown(string name) { return keysDown.Contains(name); }

		static string Name(KeyCode key)
		{
			switch (key)
			{
				case KeyCode.Escape: return "escape";
				case KeyCode.Space: return "space";
				case KeyCode.Return: return "return";
				case KeyCode.UpArrow: return "up";
				case KeyCode.DownArrow: return "down";
				case KeyCode.LeftArrow: return "left";
				case KeyCode.RightArrow: return "right";
				default: return key.ToString().ToLowerInvariant();
			}
		}

		// ---- feeding (the start and the tests) ----

		/// <summary>A touch seen during the next frame; the first finger also drives mouse button 0, as on a phone.</summary>
		public static void FeedTouch(int fingerId, Vector2 position, TouchPhase phase)
		{
			Vector2 delta = Vector2.zero;
			foreach (Touch t in touchList) if (t.fingerId == fingerId) delta = position - t.position;
			touchList.RemoveAll(t => t.fingerId == fingerId);
			touchList.Add(new Touch { fingerId = fingerId, position = position, deltaPosition = delta, phase = phase, tapCount = 1, deltaTime = EngineLoop.FrameTime });
			if (fingerId != 0) return;
			mousePosition = position;
			if (phase == TouchPhase.Began) { mouseDown[0] = true; mouseHeld[0] = true; }
			if (phase == TouchPhase.Ended || phase == TouchPhase.Canceled) { mouseUp[0] = true; mouseHeld[0] = false; }
		}
		/// <summary>A key (or button) pressed during the next frame and released after it.</summary>
		public static void PressKey(string name) { keysDown.Add(name); keysHeld.Add(name); }
		public static void PressKey(KeyCode key) { PressKey(Name(key)); }
		public static void SetAxis(string name, float value) { axes[name] = value; }
		public static void SetAcceleration(Vector3 value) { accel = value; }

		internal static void EndFrame()
		{
			keysUp.Clear();
			foreach (string k in keysDown) keysUp.Add(k);
			keysHeld.ExceptWith(keysDown);
			keysDown.Clear();
			touchList.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < touchList.Count; i++) { Touch t = touchList[i]; t.phase = TouchPhase.Stationary; t.deltaPosition = Vector2.zero; touchList[i] = t; }
			for (int i = 0; i < 3; i++) { mouseDown[i] = false; mouseUp[i] = false; }
		}
		internal static void Reset()
		{
			touchList.Clear(); keysDown.Clear(); keysHeld.Clear(); keysUp.Clear(); axes.Clear();
			for (int i = 0; i < 3; i++) { mouseHeld[i] = mouseDown[i] = mouseUp[i] = false; }
			accel = Vector3.zero; mousePosition = Vector3.zero;
		}
	}
}
