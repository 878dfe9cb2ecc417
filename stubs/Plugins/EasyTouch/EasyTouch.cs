// Stand-in for EasyTouch: turns the touches fed to Input into its gesture messages (On_TouchStart, On_TouchDown, On_TouchUp,
// On_SwipeStart, On_Swipe, On_SwipeEnd, On_DragStart, On_Drag, On_DragEnd), sent to its own object, to the receiver object set
// and to the object the touch began on.
// A touch that begins on an object of the pickable layers (a raycast from the main camera) drags it; one that begins on nothing swipes.
using System.Collections.Generic;
using UnityEngine;

public class Gesture
{
	public int fingerIndex;
	public Vector2 startPosition;
	public Vector2 position;
	public EasyTouch.SwipeType swipe;
	public Vector2 swipeVector;
	public GameObject pickObject;

	/// <summary>The angle of the swipe or drag from its start, in degrees, counter-clockwise from the right.</summary>
	public float GetSwipeOrDragAngle() { return Mathf.Atan2(swipeVector.y, swipeVector.x) * Mathf.Rad2Deg; }

	/// <summary>The touch as a world point at distance z in front of the main camera, or at world depth z when worldZ is set.</summary>
	public Vector3 GetTouchToWordlPoint(float z, bool worldZ = false)
	{
		Camera cam = Camera.main;
		if (worldZ) z -= cam.transform.position.z;
		return cam.ScreenToWorldPoint(new Vector3(position.x, position.y, z));
	}
}

public class EasyTouch : MonoBehaviour
{
	public enum SwipeType { None, Left, Right, Up, Down, UpLeft, UpRight, DownLeft, DownRight, Other }

	public static EasyTouch instance;
	/// <summary>How far (in pixels) a finger may move and still be standing still.</summary>
	public float stationaryTolerance = 25f;
	/// <summary>The least share of the swipe that must lie along a direction for it to count as that direction.</summary>
	public float swipeTolerance = 0.85f;
	/// <summary>The layers on which a touch picks an object (and drags it); a touch beginning elsewhere swipes.</summary>
	public LayerMask pickableLayers = -1;
	GameObject otherReceiver;

	class Finger
	{
		public Vector2 start;
		public bool moving;
		public GameObject pick;
	}
	readonly Dictionary<int, Finger> fingers = new Dictionary<int, Finger>();

	void Awake() { instance = this; }

	public static void SetOtherReceiverObject(GameObject receiver) { if (instance) instance.otherReceiver = receiver; }
	public static void SetSwipeTolerance(float tolerance) { if (instance) instance.swipeTolerance = tolerance; }
	public static void SetStationnaryTolerance(float tolerance) { if (instance) instance.stationaryTolerance = tolerance; }

	void Update()
	{
		foreach (Touch t in Input.touches)
		{
			Finger f;
			if (t.phase == TouchPhase.Began || !fingers.TryGetValue(t.fingerId, out f))
			{
				f = new Finger { start = t.position, pick = Pick(t.position) };
				fingers[t.fingerId] = f;
				Send("On_TouchStart", Make(t, f));
				if (t.phase == TouchPhase.Began) continue;
			}
			Gesture g = Make(t, f);
			if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
			{
				fingers.Remove(t.fingerId);
				Send("On_TouchUp", g);
				if (f.moving) Send(f.pick ? "On_DragEnd" : "On_SwipeEnd", g);
				continue;
			}
			Send("On_TouchDown", g);
			if (!f.moving && (t.position - f.start).magnitude > stationaryTolerance)
			{
				f.moving = true;
				Send(f.pick ? "On_DragStart" : "On_SwipeStart", g);
			}
			if (f.moving && t.phase == TouchPhase.Moved) Send(f.pick ? "On_Drag" : "On_Swipe", g);
		}
	}

	Gesture Make(Touch t, Finger f)
	{
		Vector2 v = t.position - f.start;
		return new Gesture
		{
			fingerIndex = t.fingerId, startPosition = f.start, position = t.position, swipeVector = v, swipe = Direction(v),
			pickObject = f.pick
		};
	}

	SwipeType Direction(Vector2 v)
	{
		if (v.sqrMagnitude < 1e-6f) return SwipeType.None;
		Vector2 d = v.normalized;
		const float s = 0.70710678f;
		SwipeType[] types = { SwipeType.Right, SwipeType.Up, SwipeType.Left, SwipeType.Down, SwipeType.UpRight, SwipeType.UpLeft, SwipeType.DownLeft, SwipeType.DownRight };
		Vector2[] axes = { new Vector2(1, 0), new Vector2(0, 1), new Vector2(-1, 0), new Vector2(0, -1), new Vector2(s, s), new Vector2(-s, s), new Vector2(-s, -s), new Vector2(s, -s) };
		// The best straight direction first, then the best diagonal, each only within the tolerance.
		for (int from = 0; from < 8; from += 4)
		{
			int best = from;
			for (int i = from; i < from + 4; i++) if (Vector2.Dot(d, axes[i]) > Vector2.Dot(d, axes[best])) best = i;
			if (Vector2.Dot(d, axes[best]) >= swipeTolerance) return types[best];
		}
		return SwipeType.Other;
	}

	GameObject Pick(Vector2 screen)
	{
		Camera cam = Camera.main;
		RaycastHit hit;
		if (cam != null && Physics.Raycast(cam.ScreenPointToRay(screen), out hit, Mathf.Infinity, pickableLayers)) return hit.collider.gameObject;
		return null;
	}

	void Send(string message, Gesture g)
	{
		gameObject.SendMessage(message, g, SendMessageOptions.DontRequireReceiver);
		if (otherReceiver && otherReceiver != gameObject) otherReceiver.SendMessage(message, g, SendMessageOptions.DontRequireReceiver);
		if (g.pickObject && g.pickObject != gameObject && g.pickObject != otherReceiver)
			g.pickObject.SendMessage(message, g, SendMessageOptions.DontRequireReceiver);
	}
}
