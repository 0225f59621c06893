// Stand-in for the game engine's physics and camera, plain: a collider is a box at its object's
// position with its localScale as size; bodies move by their velocity, fall under gravity, rest on
// boxes they fall onto and report where their box begins to overlap another. No rotation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		public bool enabled = true;

		internal bool Live { get { return enabled && gameObject.activeInHierarchy; } }
		internal Vector3 Min { get { return transform.position - transform.localScale / 2; } }
		internal Vector3 Max { get { return transform.position + transform.localScale / 2; } }

		internal bool Overlaps(Collider other)
		{
			const float e = 1e-3f;
			Vector3 a0 = Min, a1 = Max, b0 = other.Min, b1 = other.Max;
			return a0.x < b1.x - e && b0.x < a1.x - e && a0.y < b1.y - e && b0.y < a1.y - e && a0.z < b1.z - e && b0.z < a1.z - e;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public float mass = 1;
		public float maxAngularVelocity = 7;

		// A force acts over one fixed step of 0.02 s.
		public void AddForce(Vector3 force) { velocity = velocity + force / mass * 0.02f; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
	}

	public static class Physics
	{
		const float Gravity = -9.81f;
		static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			(int, int) pair = (Math.Min(layer1, layer2), Math.Max(layer1, layer2));
			if (ignore) ignored.Add(pair); else ignored.Remove(pair);
		}

		static bool Ignored(Collider a, Collider b)
		{
			int l1 = a.gameObject.layer, l2 = b.gameObject.layer;
			return ignored.Contains((Math.Min(l1, l2), Math.Max(l1, l2)));
		}

		static List<Collider> Colliders()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject go in Engine.objects)
			{
				Collider c = go.GetComponent<Collider>();
				if (c != null && c.Live) all.Add(c);
			}
			return all;
		}

		internal static void Step()
		{
			float dt = Time.deltaTime;
			if (dt <= 0) return;
			List<Collider> all = Colliders();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (GameObject go in Engine.objects.ToArray())
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body == null || !go.activeInHierarchy) continue;
				Move(body, all, dt);
				Collider own = go.GetComponent<Collider>();
				if (own == null || !own.Live) continue;
				foreach (Collider other in all)
				{
					if (other == own || !own.Overlaps(other)) continue;
					if (Ignored(own, other)) continue;
					now.Add((own, other));
					if (touching.Contains((own, other))) continue;
					if (own.isTrigger || other.isTrigger)
					{
						go.Send("OnTriggerEnter", other);
						other.gameObject.Send("OnTriggerEnter", own);
					}
					else
					{
						go.Send("OnCollisionEnter", new Collision { gameObject = other.gameObject });
						other.gameObject.Send("OnCollisionEnter", new Collision { gameObject = go });
					}
				}
			}
			touching = now;
		}

		// Falls under gravity and comes to rest on top of the highest solid box it falls onto.
		static void Move(Rigidbody body, List<Collider> all, float dt)
		{
			Transform t = body.transform;
			if (body.useGravity) body.velocity = body.velocity + new Vector3(0, Gravity * dt, 0);
			Collider own = body.GetComponent<Collider>();
			float bottom = t.position.y - t.localScale.y / 2;
			t.position = t.position + body.velocity * dt;
			if (own == null || !own.Live || body.velocity.y > 0) return;
			float newBottom = t.position.y - t.localScale.y / 2, rest = float.MinValue;
			foreach (Collider c in all)
			{
				if (c == own || c.isTrigger || Ignored(own, c)) continue;
				Vector3 a0 = own.Min, a1 = own.Max, b0 = c.Min, b1 = c.Max;
				bool across = a0.x < b1.x && b0.x < a1.x && a0.z < b1.z && b0.z < a1.z;
				if (across && bottom >= b1.y - 1e-3f && newBottom < b1.y && b1.y > rest) rest = b1.y;
			}
			if (rest == float.MinValue) return;
			t.position = new Vector3(t.position.x, rest + t.localScale.y / 2, t.position.z);
			body.velocity = new Vector3(body.velocity.x, 0, body.velocity.z);
		}

		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit, float.MaxValue); }

		// The nearest enabled box along the ray, skipping boxes that hold the origin.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			float best = distance;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			foreach (Collider c in Colliders())
			{
				float near = 0, far = float.MaxValue;
				bool inside = true, miss = false;
				Vector3 min = c.Min, max = c.Max;
				float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
				for (int i = 0; i < 3 && !miss; i++)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) inside = false;
					if (Math.Abs(d[i]) < 1e-9f) { miss = o[i] < lo[i] || o[i] > hi[i]; continue; }
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
					miss = near > far;
				}
				if (miss || inside || near > best) continue;
				best = near;
				hit.collider = c;
				hit.distance = near;
			}
			return hit.collider != null;
		}
	}

	// Orthographic: a screen pixel maps through orthographicSize to a ray along +z.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			float unit = orthographicSize / (Screen.height / 2f);
			Vector3 c = transform.position;
			return new Ray(new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z), new Vector3(0, 0, 1));
		}

		public Vector2 WorldToScreenPoint(Vector3 w)
		{
			float unit = orthographicSize / (Screen.height / 2f);
			Vector3 c = transform.position;
			return new Vector2((w.x - c.x) / unit + Screen.width / 2f, (w.y - c.y) / unit + Screen.height / 2f);
		}
	}
}
