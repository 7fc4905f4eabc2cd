// Stand-in for the engine's (UnityEngine) physics, kept plain: a collider is a box from its
// transform; bodies move by their velocity each fixed step; a pair that comes to overlap, one of
// them a trigger, sends OnTriggerEnter to both objects' behaviours (OnTriggerExit when they part),
// two solid ones with a body between them send OnCollisionEnter; rays and lines find the nearest
// box they meet.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;
		internal virtual Vector3 Size { get { return Vector3.one; } }

		/// <summary>
		/// The box stays aligned to the world axes whatever the rotation, and a SphereCollider
		/// counts as a cube of side twice the radius; Unity turns box colliders with their
		/// transform and tests spheres as spheres.
		/// </summary>
		internal void Box(out Vector3 min, out Vector3 max)
		{
			Vector3 scale = transform.lossyScale;
			Vector3 half = Vector3.Scale(Size, new Vector3(Math.Abs(scale.x), Math.Abs(scale.y), Math.Abs(scale.z))) / 2;
			Vector3 c = transform.position + Vector3.Scale(center, scale);
			min = c - half;
			max = c + half;
		}

		internal Rigidbody attachedRigidbody { get { return gameObject.rigidbody; } }

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float d;
			if (!Physics.Meets(this, ray, maxDistance, out d)) return false;
			hitInfo = new RaycastHit { point = ray.GetPoint(d), distance = d, collider = this };
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 Size { get { return size; } }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override Vector3 Size { get { return Vector3.one * radius * 2; } }
	}

	public enum ForceMode { Force, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// A force acts over the fixed step; a velocity change at once (the body's mass is 1).
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity = velocity + (mode == ForceMode.VelocityChange ? force : force * Time.fixedDeltaTime);
		}

		public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force) { AddForce(transform.rotation * force, mode); }
		public void AddRelativeForce(float x, float y, float z) { AddRelativeForce(new Vector3(x, y, z)); }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public ContactPoint[] contacts;
	}

	public static class Physics
	{
		static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static readonly HashSet<Tuple<Collider, Collider>> ignored = new HashSet<Tuple<Collider, Collider>>();

		internal static void Reset() { touching.Clear(); ignored.Clear(); }

		static Tuple<Collider, Collider> Pair(Collider a, Collider b)
		{
			return a.GetHashCode() <= b.GetHashCode() ? Tuple.Create(a, b) : Tuple.Create(b, a);
		}

		public static void IgnoreCollision(Collider collider1, Collider collider2) { ignored.Add(Pair(collider1, collider2)); }

		static List<Collider> Colliders()
		{
			return Engine.Active().SelectMany(g => g.components.OfType<Collider>()).Where(c => c && c.enabled).ToList();
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 amin, amax, bmin, bmax;
			a.Box(out amin, out amax);
			b.Box(out bmin, out bmax);
			return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
		}

		internal static void Step(float dt)
		{
			foreach (GameObject g in Engine.Active())
			{
				Rigidbody body = g.rigidbody;
				// Bodies move only by their velocity, with no gravity and no push-out from what
				// they hit, unlike Unity, whose rigidbodies fall under gravity by default.
				if (body) g.transform.position = g.transform.position + body.velocity * dt;
			}
			List<Collider> all = Colliders();
			foreach (var p in touching.ToList())
				if (!all.Contains(p.Item1) || !all.Contains(p.Item2) || !Overlap(p.Item1, p.Item2))
				{
					touching.Remove(p);
					// Solid pairs that part send nothing here, while Unity sends OnCollisionExit
					// to both.
					if ((p.Item1.isTrigger || p.Item2.isTrigger) && p.Item1 && p.Item2)
					{
						Engine.SendMessage(p.Item1.gameObject, "OnTriggerExit", p.Item2);
						Engine.SendMessage(p.Item2.gameObject, "OnTriggerExit", p.Item1);
					}
				}
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					var pair = Pair(a, b);
					if (!a || !b || a.gameObject == b.gameObject || ignored.Contains(pair) || touching.Contains(pair) || !Overlap(a, b)) continue;
					touching.Add(pair);
					// Trigger messages go out even when neither object has a Rigidbody; Unity
					// sends them only when at least one of the pair has one.
					if (a.isTrigger || b.isTrigger)
					{
						Engine.SendMessage(a.gameObject, "OnTriggerEnter", b);
						if (a && b) Engine.SendMessage(b.gameObject, "OnTriggerEnter", a);
					}
					else if (a.attachedRigidbody || b.attachedRigidbody)
					{
						Vector3 normal = (a.transform.position - b.transform.position).normalized;
						Vector3 point = (a.transform.position + b.transform.position) / 2;
						Engine.SendMessage(a.gameObject, "OnCollisionEnter", new Collision { collider = b, contacts = new[] { new ContactPoint { point = point, normal = normal } } });
						if (a && b) Engine.SendMessage(b.gameObject, "OnCollisionEnter", new Collision { collider = a, contacts = new[] { new ContactPoint { point = point, normal = -normal } } });
					}
				}
		}

		// Where the ray first enters the collider's box, within maxDistance; a ray that starts
		// inside a box doesn't meet it, as in the engine.
		internal static bool Meets(Collider c, Ray ray, float maxDistance, out float distance)
		{
			Vector3 min, max;
			c.Box(out min, out max);
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			distance = 0;
			for (int k = 0; k < 3; k++)
			{
				if (Math.Abs(d[k]) < 1e-8f)
				{
					if (o[k] < lo[k] || o[k] > hi[k]) return false;
					continue;
				}
				float t1 = (lo[k] - o[k]) / d[k], t2 = (hi[k] - o[k]) / d[k];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			if (near > far || near < 0 || near > maxDistance) return false;
			distance = near;
			return true;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			hitInfo = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (Collider c in Colliders())
			{
				RaycastHit h;
				if (c.Raycast(ray, out h, maxDistance) && h.distance < best) { best = h.distance; hitInfo = h; }
			}
			return hitInfo.collider != null;
		}

		public static bool Raycast(Ray ray) { RaycastHit h; return Raycast(ray, out h); }

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, maxDistance);
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
		{
			return Raycast(new Ray(start, end - start), out hitInfo, Vector3.Distance(start, end));
		}
	}
}
