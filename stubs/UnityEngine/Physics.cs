// Stand-in for the Unity engine's physics (Collider, Rigidbody, WheelCollider, Physics), written from
// the scripts' calls and the engine's documented behaviour. Not the engine: a collider is an axis-aligned
// box the size of its object's scale, centred on it, and a rigidbody only moves by its velocity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }

		internal Collision (GameObject other) { gameObject = other; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;
	}

	// Takes part in neither contacts nor raycasts; the host sets rpm as the wheel turns.
	public class WheelCollider : Component
	{
		public float radius = 0.5f;
		public float suspensionDistance = 0.1f;
		public float rpm;
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Reset () { touching.Clear(); }

		// Moves each rigidbody, then sends a contact message to both objects of every pair of boxes
		// that begin to overlap: OnTriggerEnter where either is a trigger, else OnCollisionEnter.
		internal static void Step (float deltaTime)
		{
			foreach (Rigidbody body in Host.Live<Rigidbody>())
				body.transform.position += body.velocity * deltaTime;
			List<Collider> live = Host.Live<Collider>();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> begun = new List<(Collider, Collider)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider a = live[i], b = live[j];
					if (Within(a.transform, b.transform) || Within(b.transform, a.transform) || !Overlap(a, b))
						continue;
					now.Add((a, b));
					if (!touching.Contains((a, b)))
						begun.Add((a, b));
				}
			touching = now;
			foreach ((Collider a, Collider b) in begun)
			{
				if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy)
					continue;
				if (a.isTrigger || b.isTrigger)
				{
					Host.SendAll(a.gameObject, "OnTriggerEnter", b);
					Host.SendAll(b.gameObject, "OnTriggerEnter", a);
				}
				else
				{
					Host.SendAll(a.gameObject, "OnCollisionEnter", new Collision(b.gameObject));
					Host.SendAll(b.gameObject, "OnCollisionEnter", new Collision(a.gameObject));
				}
			}
		}

		static bool Within (Transform t, Transform ancestor)
		{
			for (; t != null; t = t.parent)
				if (t == ancestor)
					return true;
			return false;
		}

		static bool Overlap (Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position;
			Vector3 s = (a.transform.size + b.transform.size) / 2;
			return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
		}

		// The nearest box that the ray enters within maxDistance; a box the ray starts in is not hit.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction / direction.magnitude;
			float nearest = maxDistance;
			bool found = false;
			foreach (Collider c in Host.Live<Collider>())
			{
				Vector3 lo = c.transform.position - c.transform.size / 2, hi = c.transform.position + c.transform.size / 2;
				float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
				float[] o = { origin.x, origin.y, origin.z }, v = { dir.x, dir.y, dir.z }, min = { lo.x, lo.y, lo.z }, max = { hi.x, hi.y, hi.z };
				for (int k = 0; k < 3; k++)
				{
					if (v[k] == 0)
					{
						if (o[k] < min[k] || o[k] > max[k])
							exit = float.NegativeInfinity;
						continue;
					}
					float t1 = (min[k] - o[k]) / v[k], t2 = (max[k] - o[k]) / v[k];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter >= 0 && enter <= exit && enter <= nearest)
				{
					nearest = enter;
					hitInfo.point = origin + dir * enter;
					found = true;
				}
			}
			return found;
		}
	}
}
