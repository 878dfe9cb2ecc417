// Stand-in for UnityEngine.Camera: a plain orthographic mapping between world, viewport and screen, Camera.main, and
// OnBecameVisible / OnBecameInvisible for renderers entering and leaving the cameras' view.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		const float nearClipPlane = 0.3f;
		float aspect { get { return (float)Screen.width / Screen.height; } }

		public static Camera main
		{
			get
			{
				foreach (Component c in EngineLoop.AllComponents())
					if (c is Camera && ((Camera)c).isActiveAndEnabled && c.CompareTag("MainCamera")) return (Camera)c;
				return null;
			}
		}

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3(l.x / (2f * orthographicSize * aspect) + 0.5f, l.y / (2f * orthographicSize) + 0.5f, l.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			var l = new Vector3((v.x - 0.5f) * 2f * orthographicSize * aspect, (v.y - 0.5f) * 2f * orthographicSize, v.z);
			return transform.position + transform.rotation * l;
		}
		public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z)); }
		public Ray ScreenPointToRay(Vector3 s)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane)), transform.forward);
		}

		/// <summary>
		/// Only the pivot position counts and depth is ignored, so a renderer partly on screen with
		/// its pivot outside reads as unseen. Unity tests the renderer's bounds against the view
		/// frustum.
		/// </summary>
		bool Sees(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return v.x >= 0 && v.x <= 1 && v.y >= 0 && v.y <= 1;
		}

		/// <summary>Run by the loop each frame.</summary>
		internal static void UpdateVisibility()
		{
			var cams = new List<Camera>();
			foreach (Component c in EngineLoop.AllComponents())
				if (c is Camera && ((Camera)c).isActiveAndEnabled) cams.Add((Camera)c);
			foreach (Component c in EngineLoop.AllComponents())
			{
				var r = c as Renderer;
				if (r == null || r.destroyed) continue;
				bool seen = false;
				if (r.enabled && r.gameObject.activeInHierarchy)
					foreach (Camera cam in cams) if (cam.Sees(r.transform.position)) { seen = true; break; }
				if (seen == r.visible) continue;
				r.visible = seen;
				r.gameObject.SendMessage(seen ? "OnBecameVisible" : "OnBecameInvisible", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
