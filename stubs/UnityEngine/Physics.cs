// Stand-in for Unity's physics, plain: Rigidbody integrates velocity and gravity; Box, Sphere and Capsule colliders have axis-aligned
// bounds; overlapping bounds raise OnTriggerEnter/Stay/Exit and OnCollisionEnter/Stay/Exit (a moving body is pushed out along the
// shallowest axis); Physics.Raycast tests the bounds (not those it starts inside or on). No more than that.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112, FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1f;
		public float drag;
		public float angularDrag = 0.05f;
		public float sleepAngularVelocity = 0.14f;
		public bool useGravity = true;
		public bool isKinematic;
		public RigidbodyConstraints constraints;

		public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z), mode); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (isKinematic) return;
			velocity += Change(force, mode);
		}
		public void AddRelativeForce(Vector3 force, ForceMode mode) { AddForce(transform.TransformDirection(force), mode); }
		public void AddRelativeForce(float x, float y, float z, ForceMode mode) { AddRelativeForce(new Vector3(x, y, z), mode); }
		/// <summary>
		/// The position is ignored here and only the linear push is applied. Unity also turns the
		/// body by the torque that an off-centre force produces.
		/// </summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode) { AddForce(force, mode); }
		/// <summary>
		/// Torque is divided by the mass here and treated like a force under each mode. Unity
		/// divides torque by the body's inertia tensor instead.
		/// </summary>
		public void AddRelativeTorque(float x, float y, float z, ForceMode mode)
		{
			if (!isKinematic) angularVelocity += Change(transform.TransformDirection(new Vector3(x, y, z)), mode);
		}
		/// <summary>A push away from the blast, falling off to nothing at the radius; the upwards modifier lowers the blast point.</summary>
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier) { AddExplosionForce(force, position, radius, upwardsModifier, ForceMode.Force); }
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier, ForceMode mode)
		{
			Vector3 d = transform.position - (position + Vector3.down * upwardsModifier);
			float dist = d.magnitude;
			if (radius > 0 && dist > radius) return;
			float scale = radius > 0 ? 1f - dist / radius : 1f;
			AddForce((dist > 1e-5f ? d / dist : Vector3.up) * force * scale, mode);
		}

		Vector3 Change(Vector3 f, ForceMode mode)
		{
			float m = mass > 0 ? mass : 1f;
			switch (mode)
			{
				case ForceMode.Force: return f / m * Time.fixedDeltaTime;
				case ForceMode.Acceleration: return f * Time.fixedDeltaTime;
				case ForceMode.Impulse: return f / m;
				default: return f;
			}
		}

		internal void Integrate(float dt)
		{
			if (isKinematic) return;
			if (useGravity) velocity += Physics.gravity * dt;
			if (drag > 0) velocity *= Mathf.Clamp01(1f - drag * dt);
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
			transform.position += velocity * dt;
			if (angularDrag > 0) angularVelocity *= Mathf.Clamp01(1f - angularDrag * dt);
			Vector3 w = angularVelocity;
			if ((constraints & RigidbodyConstraints.FreezeRotationX) != 0) w.x = 0;
			if ((constraints & RigidbodyConstraints.FreezeRotationY) != 0) w.y = 0;
			if ((constraints & RigidbodyConstraints.FreezeRotationZ) != 0) w.z = 0;
			if (w.sqrMagnitude > 1e-10f) transform.rotation = Quaternion.AngleAxis(w.magnitude * dt * Mathf.Rad2Deg, w) * transform.rotation;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					var rb = t.GetComponent<Rigidbody>();
					if (rb != null) return rb;
				}
				return null;
			}
		}
		/// <summary>The world box around the collider.</summary>
		public Bounds bounds
		{
			get
			{
				Vector3 half = Vector3.Scale(LocalExtents(), Abs(transform.lossyScale));
				Quaternion r = transform.rotation;
				Vector3 ax = Abs(r * Vector3.right), ay = Abs(r * Vector3.up), az = Abs(r * Vector3.forward);
				Vector3 ext = ax * half.x + ay * half.y + az * half.z;
				return new Bounds(transform.TransformPoint(LocalCenter()), ext * 2f);
			}
		}
		static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }
		internal virtual Vector3 LocalCenter() { return Vector3.zero; }
		internal virtual Vector3 LocalExtents() { return Vector3.one * 0.5f; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override Vector3 LocalCenter() { return center; }
		internal override Vector3 LocalExtents() { return size * 0.5f; }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal override Vector3 LocalCenter() { return center; }
		/// <summary>
		/// Here each axis is scaled by its own lossyScale component, so an unevenly scaled sphere
		/// gives a stretched box. Unity scales a sphere's radius by the largest scale component.
		/// </summary>
		internal override Vector3 LocalExtents() { return Vector3.one * radius; }
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2f;
		/// <summary>The long axis: 0 x, 1 y, 2 z.</summary>
		public int direction = 1;
		internal override Vector3 LocalCenter() { return center; }
		internal override Vector3 LocalExtents()
		{
			Vector3 e = Vector3.one * radius;
			e[direction] = Math.Max(radius, height * 0.5f);
			return e;
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public float distance;
		public Collider collider;
		/// <summary>
		/// Unity gives the Transform of the hit collider's Rigidbody when there is one. This stub
		/// always gives the collider's own Transform.
		/// </summary>
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static readonly List<Collider> colliders = new List<Collider>();
		static readonly List<Rigidbody> bodies = new List<Rigidbody>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Reset() { colliders.Clear(); bodies.Clear(); touching.Clear(); gravity = new Vector3(0, -9.81f, 0); }
		internal static void Added(Component c)
		{
			if (c is Collider && !colliders.Contains((Collider)c)) colliders.Add((Collider)c);
			if (c is Rigidbody && !bodies.Contains((Rigidbody)c)) bodies.Add((Rigidbody)c);
		}
		internal static void Removed(Component c)
		{
			if (c is Collider) colliders.Remove((Collider)c);
			if (c is Rigidbody) bodies.Remove((Rigidbody)c);
		}

		static bool Live(Collider c) { return c && c.enabled && c.gameObject.activeInHierarchy; }

		internal static void Step(float dt)
		{
			foreach (Rigidbody rb in bodies.ToArray())
				if (rb && rb.gameObject.activeInHierarchy) rb.Integrate(dt);

			var now = new HashSet<(Collider, Collider)>();
			Collider[] all = colliders.ToArray();
			var boxes = new Dictionary<Collider, Bounds>();
			foreach (Collider c in all) if (Live(c)) boxes[c] = c.bounds;
			for (int i = 0; i < all.Length; i++)
			{
				Collider a = all[i];
				if (!boxes.ContainsKey(a)) continue;
				Rigidbody ra = a.attachedRigidbody;
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider b = all[j];
					if (!boxes.ContainsKey(b)) continue;
					Rigidbody rb = b.attachedRigidbody;
					if (ra == null && rb == null) continue;
					if (ra != null && ra == rb) continue;
					Bounds ba = boxes[a], bb = boxes[b];
					if (!ba.Intersects(bb)) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					if (!trigger && !Dynamic(ra) && !Dynamic(rb)) continue;
					var key = (a, b);
					now.Add(key);
					bool stay = touching.Contains(key);
					if (trigger)
					{
						Send(a, b, stay ? "OnTriggerStay" : "OnTriggerEnter", b);
						Send(b, a, stay ? "OnTriggerStay" : "OnTriggerEnter", a);
					}
					else
					{
						Vector3 normal = Resolve(a, ra, ba, b, rb, bb);
						// The pushed bodies' boxes as they now stand, so that a body resting on two colliders is not pushed twice.
						boxes[a] = a.bounds; boxes[b] = b.bounds;
						Vector3 point = (Vector3.Max(ba.min, bb.min) + Vector3.Min(ba.max, bb.max)) * 0.5f;
						Send(a, b, stay ? "OnCollisionStay" : "OnCollisionEnter", MakeCollision(b, point, normal));
						Send(b, a, stay ? "OnCollisionStay" : "OnCollisionEnter", MakeCollision(a, point, -normal));
					}
				}
			}
			foreach (var key in touching)
			{
				if (now.Contains(key)) continue;
				Collider a = key.Item1, b = key.Item2;
				bool trigger = a.isTrigger || b.isTrigger;
				if (trigger)
				{
					if (a) Send(a, b, "OnTriggerExit", b);
					if (b) Send(b, a, "OnTriggerExit", a);
				}
				else
				{
					if (a && b) Send(a, b, "OnCollisionExit", MakeCollision(b, a.transform.position, Vector3.zero));
					if (a && b) Send(b, a, "OnCollisionExit", MakeCollision(a, b.transform.position, Vector3.zero));
				}
			}
			touching.Clear();
			touching.UnionWith(now);
		}

		static bool Dynamic(Rigidbody r) { return r != null && !r.isKinematic; }

		static Collision MakeCollision(Collider other, Vector3 point, Vector3 normal)
		{
			return new Collision
			{
				collider = other,
				contacts = new[] { new ContactPoint { point = point, normal = normal } }
			};
		}

		/// <summary>Pushes the moving body (or both) out along the shallowest axis; returns the normal pointing from b to a.</summary>
		static Vector3 Resolve(Collider a, Rigidbody ra, Bounds ba, Collider b, Rigidbody rb, Bounds bb)
		{
			int axis = 0; float depth = float.MaxValue, sign = 1;
			for (int k = 0; k < 3; k++)
			{
				float o = Math.Min(ba.max[k], bb.max[k]) - Math.Max(ba.min[k], bb.min[k]);
				if (o < depth) { depth = o; axis = k; sign = ba.center[k] >= bb.center[k] ? 1 : -1; }
			}
			Vector3 n = Vector3.zero; n[axis] = sign;
			bool da = Dynamic(ra), db = Dynamic(rb);
			float shareA = da && db ? 0.5f : da ? 1f : 0f;
			// Contacts here neither bounce nor slow sideways: only the velocity into the other
			// collider along the pushed axis is zeroed. Unity's solver applies the physic
			// materials' friction and bounciness.
			if (da)
			{
				ra.transform.position += n * depth * shareA;
				if (Vector3.Dot(ra.velocity, n) < 0) { Vector3 v = ra.velocity; v[axis] = 0; ra.velocity = v; }
			}
			if (db)
			{
				rb.transform.position -= n * depth * (1f - shareA);
				if (Vector3.Dot(rb.velocity, n) > 0) { Vector3 v = rb.velocity; v[axis] = 0; rb.velocity = v; }
			}
			return n;
		}

		static void Send(Collider self, Collider other, string message, object arg)
		{
			if (!self) return;
			GameObject go = self.gameObject;
			if (go.activeInHierarchy) go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
			Rigidbody r = self.attachedRigidbody;
			if (r != null && r.gameObject != go && r.gameObject.activeInHierarchy)
				r.gameObject.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
		}

		// ---- raycasts against the bounds ----

		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) { RaycastHit h; return Raycast(origin, direction, out h, distance, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask) { RaycastHit h; return Raycast(origin, direction, out h, distance, layerMask); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) { return Raycast(origin, direction, out hitInfo, distance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask) { return Raycast(ray.origin, ray.direction, out hitInfo, distance, layerMask); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			if (dir == Vector3.zero) return false;
			float best = distance;
			bool hit = false;
			foreach (Collider c in colliders.ToArray())
			{
				if (!Live(c) || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				Bounds b = c.bounds;
				// As in Unity, a ray does not hit a collider it starts inside, nor one on whose surface it starts (its origin counts as inside).
				Vector3 lo = b.min, hi = b.max;
				if (lo.x <= origin.x && origin.x <= hi.x && lo.y <= origin.y && origin.y <= hi.y && lo.z <= origin.z && origin.z <= hi.z) continue;
				float d = b.RayDistance(origin, dir);
				if (d < 0 || d > best) continue;
				best = d; hit = true;
				Vector3 p = origin + dir * d;
				hitInfo = new RaycastHit { point = p, distance = d, collider = c, normal = FaceNormal(b, p) };
			}
			return hit;
		}

		static Vector3 FaceNormal(Bounds b, Vector3 p)
		{
			Vector3 n = Vector3.zero; float best = float.MaxValue;
			for (int k = 0; k < 3; k++)
			{
				float dl = Math.Abs(p[k] - b.min[k]), dh = Math.Abs(p[k] - b.max[k]);
				if (dl < best) { best = dl; n = Vector3.zero; n[k] = -1; }
				if (dh < best) { best = dh; n = Vector3.zero; n[k] = 1; }
			}
			return n;
		}
	}
}
