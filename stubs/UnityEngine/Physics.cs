// Stand-in for the Unity engine, not Unity itself: colliders and raycasts, with no physics
// simulation. Collisions are delivered by the host with SendMessage("OnCollisionEnter", collision).
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	// An axis-aligned box: center and size scaled by the object's scale, at its position.
	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
	}

	public struct WheelHit
	{
		public float forwardSlip, sidewaysSlip;
	}

	public class WheelCollider : Collider
	{
		public float brakeTorque;
		WheelHit? groundHit;

		// Stand-in member: the host says what the wheel touches (null: nothing).
		public void SetGroundHit(WheelHit? hit) { groundHit = hit; }
		public bool GetGroundHit(out WheelHit hit)
		{
			hit = groundHit ?? default(WheelHit);
			return groundHit.HasValue;
		}
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public bool isKinematic;
		public Vector3 centerOfMass;
		// No simulation: forces move nothing.
		public void AddForce(Vector3 force) { }
	}

	public class Collision
	{
		public Collision(Collider collider) { this.collider = collider; }
		public Collider collider { get; }
		public Rigidbody rigidbody { get { return collider.rigidbody; } }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform { get { return collider?.transform; } }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = default(RaycastHit);
			Vector3 d = direction.normalized;
			float best = maxDistance;
			foreach (BoxCollider box in Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<BoxCollider>()))
			{
				if (!box.enabled) continue;
				Vector3 scale = box.transform.lossyScale;
				Vector3 c = box.transform.position + Vector3.Scale(scale, box.center);
				Vector3 half = Vector3.Scale(scale, box.size) / 2;
				float t = Entry(origin, d, c, new Vector3(Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z)));
				if (t > 0 && t <= best)
				{
					best = t;
					hit = new RaycastHit { collider = box, point = origin + d * t, distance = t };
				}
			}
			return hit.collider != null;
		}

		// Distance at which the ray enters the box; -1 when it misses or starts inside.
		static float Entry(Vector3 o, Vector3 d, Vector3 c, Vector3 half)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] os = { o.x - c.x, o.y - c.y, o.z - c.z }, ds = { d.x, d.y, d.z }, hs = { half.x, half.y, half.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-7f)
				{
					if (Math.Abs(os[i]) > hs[i]) return -1;
					continue;
				}
				float t1 = (-hs[i] - os[i]) / ds[i], t2 = (hs[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far && near > 0 ? near : -1;
		}
	}
}
