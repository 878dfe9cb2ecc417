// Stand-in for UnityEngine.Input: touches, mouse, keys and acceleration, fed by the start's typed input and by tests; the Horizontal
// axis and the Jump button are read from the keys as Unity's default input settings give them (without the axis' smoothing).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode { Escape = 27, UpArrow = 273, DownArrow = 274 }

	public static class Input
	{
		static readonly List<Touch> touchList = new List<Touch>();
		static readonly HashSet<string> keysDown = new HashSet<string>(), keysHeld = new HashSet<string>(), keysBefore = new HashSet<string>();
		static readonly bool[] mouseHeld = new bool[3];
		static Vector3 accel;

		public static Vector3 mousePosition;
		public static Vector3 acceleration { get { return accel; } }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static Touch GetTouch(int index) { return touchList[index]; }

		public static bool GetKey(KeyCode key) { return keysHeld.Contains(Name(key)); }
		public static bool GetKey(string name) { return keysHeld.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(Name(key)); }
		public static bool GetKeyDown(string name) { return keysDown.Contains(name); }
		public static bool GetMouseButton(int button) { return mouseHeld[button]; }
		/// <summary>Horizontal: the right arrow held less the left one.</summary>
		public static float GetAxis(string name)
		{
			return name == "Horizontal" ? (keysHeld.Contains("right") ? 1f : 0f) - (keysHeld.Contains("left") ? 1f : 0f) : 0f;
		}
		/// <summary>Jump: the space bar held.</summary>
		public static bool GetButton(string name) { return keysHeld.Contains(name == "Jump" ? "space" : name); }

		static string Name(KeyCode key)
		{
			return key == KeyCode.Escape ? "escape" : key == KeyCode.UpArrow ? "up" : "down";
		}


		// ---- feeding (the start and the tests) ----

		/// <summary>A touch seen during the next frame; the first finger also drives mouse button 0, as on a phone.</summary>
		public static void FeedTouch(int fingerId, Vector2 position, TouchPhase phase)
		{
			touchList.RemoveAll(t => t.fingerId == fingerId);
			touchList.Add(new Touch { fingerId = fingerId, position = position, phase = phase });
			if (fingerId != 0) return;
			mousePosition = position;
			if (phase == TouchPhase.Began) mouseHeld[0] = true;
			if (phase == TouchPhase.Ended || phase == TouchPhase.Canceled) mouseHeld[0] = false;
		}
		/// <summary>A key held during the next frame and released after it unless pressed again; it goes down if it was up the frame before.</summary>
		public static void PressKey(string name)
		{
			if (!keysBefore.Contains(name)) keysDown.Add(name);
			keysHeld.Add(name);
		}
		public static void SetAcceleration(Vector3 value) { accel = value; }

		internal static void EndFrame()
		{
			keysBefore.Clear();
			keysBefore.UnionWith(keysHeld);
			keysHeld.Clear();
			keysDown.Clear();
			touchList.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < touchList.Count; i++) { Touch t = touchList[i]; t.phase = TouchPhase.Stationary; touchList[i] = t; }
		}
		internal static void Reset()
		{
			touchList.Clear(); keysDown.Clear(); keysHeld.Clear(); keysBefore.Clear();
			for (int i = 0; i < 3; i++) mouseHeld[i] = false;
			accel = Vector3.zero; mousePosition = Vector3.zero;
		}
	}
}
