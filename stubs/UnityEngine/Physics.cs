// Stand-in for the Unity engine, not the real one: plain physics. 2D colliders of every shape
// are taken as axis-aligned boxes; a non-kinematic Rigidbody2D falls by its gravity scale, moves
// by its velocity and comes to rest on top of solid colliders; a trigger overlap that begins
// calls OnTriggerEnter2D on the scripts of both objects. Clicks use 3D BoxColliders seen along z.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 center;

		internal virtual Vector2 Size() { return new Vector2(1, 1); }

		internal Vector2 Middle() { return (Vector2)transform.position + center; }

		internal bool Overlaps(Vector2 middle, Vector2 half)
		{
			Vector2 m = Middle(), h = Size() / 2f;
			return Math.Abs(m.x - middle.x) < h.x + half.x && Math.Abs(m.y - middle.y) < h.y + half.y;
		}

		/// <summary>The Rigidbody2D on this object or the nearest parent that has one.</summary>
		internal Rigidbody2D Body()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				Rigidbody2D body = t.GetComponent<Rigidbody2D>();
				if (body != null)
					return body;
			}
			return null;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		internal override Vector2 Size() { return size; }
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal override Vector2 Size() { return new Vector2(radius * 2f, radius * 2f); }
	}

	public class PolygonCollider2D : Collider2D
	{
		/// <summary>The box taken for the polygon.</summary>
		public Vector2 size = new Vector2(1, 1);
		internal override Vector2 Size() { return size; }
	}

	/// <summary>
	/// This joint does nothing here; in Unity a DistanceJoint2D keeps its body at a set distance
	/// from the connected body.
	/// </summary>
	public class DistanceJoint2D : Behaviour { }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		public float gravityScale = 1f;

		public void AddForce(Vector2 force) { velocity = velocity + force * Time.fixedDeltaTime; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;
	}

	public static class Physics
	{
		/// <summary>
		/// Hits the nearest enabled BoxCollider of an active object on the mask's layers whose
		/// rectangle holds the ray's point.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject go in Engine.Objects())
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null || !box.enabled || !go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0)
					continue;
				Vector3 c = go.transform.position + box.center;
				// A box whose near face lies behind the ray's origin gives a negative distance and
				// is still hit here; Unity's Raycast only finds colliders in front of the origin.
				float distance = c.z - box.size.z / 2f - ray.origin.z;
				if (Math.Abs(ray.origin.x - c.x) <= box.size.x / 2f && Math.Abs(ray.origin.y - c.y) <= box.size.y / 2f && distance <= nearest)
				{
					nearest = distance;
					hitInfo.transform = go.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0f, -9.81f);
		static HashSet<KeyValuePair<Collider2D, Collider2D>> touching = new HashSet<KeyValuePair<Collider2D, Collider2D>>();

		static List<Collider2D> Colliders(int layerMask)
		{
			List<Collider2D> found = new List<Collider2D>();
			foreach (GameObject go in Engine.Objects())
				if (go.activeInHierarchy && (layerMask & (1 << go.layer)) != 0)
					foreach (Component c in go.components)
						if (c is Collider2D && ((Collider2D)c).enabled && !c.destroyed)
							found.Add((Collider2D)c);
			return found;
		}

		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
		{
			// The query circle is taken as a square of half-side radius, so points near its
			// corners count as overlapping where Unity's circle test would not.
			return Colliders(layerMask).Find(c => c.Overlaps(point, new Vector2(radius, radius)));
		}

		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance)
		{
			Vector2 end = origin + direction / direction.magnitude * distance;
			List<RaycastHit2D> hits = new List<RaycastHit2D>();
			foreach (Collider2D c in Colliders(-1))
			{
				Vector2 m = c.Middle(), h = c.Size() / 2f;
				float enter = 0f, exit = 1f;
				if (Slab(origin.x, end.x, m.x - h.x, m.x + h.x, ref enter, ref exit) && Slab(origin.y, end.y, m.y - h.y, m.y + h.y, ref enter, ref exit))
					hits.Add(new RaycastHit2D { collider = c });
			}
			return hits.ToArray();
		}

		static bool Slab(float from, float to, float min, float max, ref float enter, ref float exit)
		{
			float d = to - from;
			if (d == 0f)
				return from >= min && from <= max;
			float t1 = (min - from) / d, t2 = (max - from) / d;
			enter = Math.Max(enter, Math.Min(t1, t2));
			exit = Math.Min(exit, Math.Max(t1, t2));
			return enter <= exit;
		}

		/// <summary>One fixed step: bodies move, land on solids, and new trigger overlaps are told.</summary>
		internal static void Step(float dt)
		{
			List<Collider2D> all = Colliders(-1);
			foreach (GameObject go in Engine.Objects())
			{
				Rigidbody2D body = go.GetComponent<Rigidbody2D>();
				if (body == null || body.isKinematic || !go.activeInHierarchy)
					continue;
				body.velocity.y += gravity.y * body.gravityScale * dt;
				float before = go.transform.position.y;
				go.transform.position = go.transform.position + (Vector3)(body.velocity * dt);
				if (body.velocity.y <= 0f)
					Land(body, all, go.transform.position.y - before);
			}
			HashSet<KeyValuePair<Collider2D, Collider2D>> now = new HashSet<KeyValuePair<Collider2D, Collider2D>>();
			List<KeyValuePair<Collider2D, Collider2D>> entered = new List<KeyValuePair<Collider2D, Collider2D>>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider2D a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger))
						continue;
					Rigidbody2D bodyA = a.Body(), bodyB = b.Body();
					if ((object)bodyA == bodyB || !a.Overlaps(b.Middle(), b.Size() / 2f))
						continue;
					var pair = new KeyValuePair<Collider2D, Collider2D>(a, b);
					now.Add(pair);
					if (!touching.Contains(pair))
						entered.Add(pair);
				}
			touching = now;
			foreach (var pair in entered)
			{
				// Unity would also send OnTriggerStay2D while the pair keeps overlapping and
				// OnTriggerExit2D when it parts; neither is sent here.
				Engine.Send(pair.Key.gameObject, "OnTriggerEnter2D", pair.Value);
				Engine.Send(pair.Value.gameObject, "OnTriggerEnter2D", pair.Key);
			}
		}

		static void Land(Rigidbody2D body, List<Collider2D> all, float moved)
		{
			foreach (Component c in body.gameObject.components)
			{
				Collider2D own = c as Collider2D;
				if (own == null || own.isTrigger || !own.enabled)
					continue;
				foreach (Collider2D other in all)
				{
					if (other.isTrigger || (object)other.Body() == body || !other.Overlaps(own.Middle(), own.Size() / 2f))
						continue;
					float top = other.Middle().y + other.Size().y / 2f;
					float bottom = own.Middle().y - own.Size().y / 2f;
					if (bottom - moved >= top - 0.01f)
					{
						body.transform.position = body.transform.position + new Vector3(0f, top - bottom);
						body.velocity.y = 0f;
					}
				}
			}
		}

		internal static void Forget() { touching.Clear(); }
	}
}
