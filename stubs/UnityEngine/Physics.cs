// Stand-in for the Unity engine's physics: rigidbodies move by their velocity each fixed step,
// colliders are their bounds (a character controller moves by what it is told), trigger and
// collision messages come from bounds overlap, and a ray is tested against the bounds.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Bounds
	{
		public Vector3 center;
		public Vector3 extents;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }
		public Vector3 size { get { return extents * 2f; } set { extents = value * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }

		/// <summary>Grows to hold the other box too.</summary>
		public void Encapsulate(Bounds o)
		{
			Vector3 a = new Vector3(Math.Min(min.x, o.min.x), Math.Min(min.y, o.min.y), Math.Min(min.z, o.min.z));
			Vector3 b = new Vector3(Math.Max(max.x, o.max.x), Math.Max(max.y, o.max.y), Math.Max(max.z, o.max.z));
			center = (a + b) * 0.5f;
			extents = (b - a) * 0.5f;
		}

		public bool Contains(Vector3 p)
		{
			Vector3 a = min, b = max;
			return p.x >= a.x && p.x <= b.x && p.y >= a.y && p.y <= b.y && p.z >= a.z && p.z <= b.z;
		}

		public bool Intersects(Bounds o)
		{
			Vector3 a = min, b = max, c = o.min, d = o.max;
			return a.x <= d.x && b.x >= c.x && a.y <= d.y && b.y >= c.y && a.z <= d.z && b.z >= c.z;
		}

		/// <summary>Slab test: the distance along the ray to the box, if it is hit.</summary>
		public bool IntersectRay(Ray ray, out float distance)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			distance = 0;
			for (int i = 0; i < 3; i++)
			{
				float o = ray.origin[i], d = ray.direction[i], lo = min[i], hi = max[i];
				if (Math.Abs(d) < 1e-9f)
				{
					if (o < lo || o > hi) return false;
					continue;
				}
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			if (near > far || far < 0) return false;
			distance = Math.Max(near, 0);
			return true;
		}
	}

	public class Collider : Component
	{
		internal Rigidbody GetComponentInParentBody()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				Rigidbody body = t.GetComponent<Rigidbody>();
				if (body != null) return body;
			}
			return null;
		}

		public bool enabled = true;
		public bool isTrigger;
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	/// <summary>An axis-aligned box: its size scaled by the object's scale, around its centre.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
		public override Bounds bounds
		{
			get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); }
		}
	}

	/// <summary>Moves by what it is told; it does not collide.</summary>
	public class CharacterController : Collider
	{
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public class PhysicMaterial : Object { }

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Vector3 point;
		/// <summary>Where the point lies across the collider's bounds, (0, 0) at the lower left to (1, 1) at the upper right.</summary>
		public Vector2 textureCoord;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;
		public bool isKinematic;
		public bool useGravity;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			switch (mode)
			{
				case ForceMode.Force: velocity += force / mass * Time.fixedDeltaTime; break;
				case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
				case ForceMode.Impulse: velocity += force / mass; break;
				default: velocity += force; break;
			}
		}

		public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force) { AddForce(transform.rotation * force, mode); }

		/// <summary>A push away from the explosion, less the farther the body is, nothing past the radius.</summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 away = transform.position - (explosionPosition - new Vector3(0, upwardsModifier, 0));
			float distance = away.magnitude;
			if (explosionRadius > 0 && distance > explosionRadius) return;
			float falloff = explosionRadius > 0 ? 1f - distance / explosionRadius : 1f;
			AddForce(away.normalized * explosionForce * falloff, ForceMode.Impulse);
		}
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Vector3 relativeVelocity { get; internal set; }
	}

	public struct LayerMask
	{
		static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

		/// <summary>The project's layers past Unity's own, as the host sets them.</summary>
		public static void Define(string layerName, int layer)
		{
			while (names.Count <= layer) names.Add("");
			names[layer] = layerName;
		}

		public static int NameToLayer(string layerName) { return names.IndexOf(layerName); }
	}

	public static class Physics
	{
		static readonly HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

		/// <summary>The fixed steps that the frame's scaled time holds (none while timeScale is 0).</summary>
		internal static void Run()
		{
			Time.fixedPending += Time.deltaTime;
			while (Time.fixedPending >= Time.fixedDeltaTime * 0.999f)
			{
				Time.fixedPending -= Time.fixedDeltaTime;
				Step();
			}
		}

		/// <summary>FixedUpdate, then the bodies move and the overlaps that begin or end send their messages.</summary>
		internal static void Step()
		{
			Time.inFixedStep = true;
			try { Engine.RunUpdate("FixedUpdate"); }
			finally { Time.inFixedStep = false; }
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body != null && !body.isKinematic)
				{
					if (body.useGravity) body.velocity += new Vector3(0, -9.81f, 0) * Time.fixedDeltaTime;
					go.transform.position += body.velocity * Time.fixedDeltaTime;
				}
				colliders.AddRange(go.GetComponents<Collider>().Where(c => c.enabled));
			}
			HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					// Parts of one body, or two static colliders, do not meet.
					if (a.GetComponentInParentBody() == b.GetComponentInParentBody()) continue;
					if (a.bounds.Intersects(b.bounds)) now.Add(new KeyValuePair<Collider, Collider>(a, b));
				}
			foreach (KeyValuePair<Collider, Collider> pair in now)
				if (!touching.Contains(pair)) Contact(pair.Key, pair.Value, true);
			foreach (KeyValuePair<Collider, Collider> pair in touching.ToList())
				if (!now.Contains(pair) && pair.Key != null && pair.Value != null) Contact(pair.Key, pair.Value, false);
			touching.Clear();
			foreach (KeyValuePair<Collider, Collider> pair in now) touching.Add(pair);
		}

		static void Contact(Collider a, Collider b, bool enter)
		{
			if (a.isTrigger || b.isTrigger)
			{
				string message = enter ? "OnTriggerEnter" : "OnTriggerExit";
				SendUp(a, message, b);
				SendUp(b, message, a);
			}
			else if (enter)
			{
				SendUp(a, "OnCollisionEnter", new Collision { collider = b });
				SendUp(b, "OnCollisionEnter", new Collision { collider = a });
			}
		}

		/// <summary>To the collider's object and, for a body's child collider, to the body's object.</summary>
		static void SendUp(Collider c, string message, object arg)
		{
			Engine.SendMessage(c.gameObject, message, arg);
			Rigidbody body = c.GetComponentInParentBody();
			if (body != null && body.gameObject != c.gameObject) Engine.SendMessage(body.gameObject, message, arg);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, ~0); }

		/// <summary>The nearest enabled collider of an active object on one of the mask's layers that the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool hit = false;
			foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy && (layerMask & (1 << o.layer)) != 0))
				foreach (Collider c in go.GetComponents<Collider>())
				{
					float distance;
					if (!c.enabled || !c.bounds.IntersectRay(ray, out distance) || distance > maxDistance) continue;
					if (hit && distance >= hitInfo.distance) continue;
					hit = true;
					Bounds b = c.bounds;
					Vector3 point = ray.GetPoint(distance);
					hitInfo = new RaycastHit { collider = c, distance = distance, point = point,
						textureCoord = new Vector2(b.size.x > 0 ? (point.x - b.min.x) / b.size.x : 0.5f, b.size.y > 0 ? (point.y - b.min.y) / b.size.y : 0.5f) };
				}
			return hit;
		}
	}
}
