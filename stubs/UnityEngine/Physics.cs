// Stand-in for the Unity engine (UnityEngine): colliders, raycasts and cameras, done plainly. A collider
// is a box of the given size around its transform, not turned with it; no forces are simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3 (1, 1, 1);

		internal bool Overlaps (Collider other)
		{
			Vector3 d = transform.position - other.transform.position;
			return Math.Abs (d.x) * 2 < size.x + other.size.x && Math.Abs (d.y) * 2 < size.y + other.size.y
				&& Math.Abs (d.z) * 2 < size.z + other.size.z;
		}

		// The distance along the ray to this box, or null when the ray misses it.
		internal float? Hit (Ray ray)
		{
			Vector3 c = transform.position;
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x - c.x, ray.origin.y - c.y, ray.origin.z - c.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] half = { size.x / 2, size.y / 2, size.z / 2 };
			for (int i = 0; i < 3; i++) {
				if (Math.Abs (d [i]) < 1e-6f) {
					if (Math.Abs (o [i]) > half [i])
						return null;
					continue;
				}
				float t1 = (-half [i] - o [i]) / d [i], t2 = (half [i] - o [i]) / d [i];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
			}
			return near <= far ? near : (float?)null;
		}
	}

	public class Collision
	{
		public Collider collider;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		internal static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)> ();

		// The nearest active collider that the ray hits.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			float nearest = float.MaxValue;
			foreach (Collider c in Host.All<Collider> ())
				if (c.Hit (ray) is float distance && distance < nearest) {
					nearest = distance;
					hitInfo.collider = c;
				}
			return hitInfo.collider != null;
		}

		// Sends OnTriggerEnter (one of the two is a trigger) or OnCollisionEnter to both objects'
		// scripts when two colliders begin to overlap.
		internal static void Step ()
		{
			List<Collider> colliders = Host.All<Collider> ();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders [i], b = colliders [j];
					if (!a.Overlaps (b) || !now.Add ((a, b)) || contacts.Contains ((a, b)))
						continue;
					if (a.isTrigger || b.isTrigger) {
						Host.Message (a.gameObject, "OnTriggerEnter", b);
						Host.Message (b.gameObject, "OnTriggerEnter", a);
					} else {
						Host.Message (a.gameObject, "OnCollisionEnter", new Collision { collider = b });
						Host.Message (b.gameObject, "OnCollisionEnter", new Collision { collider = a });
					}
				}
			contacts = now;
		}
	}

	// Orthographic: a screen point is an offset in world units from the view's centre.
	public class Camera : Behaviour
	{
		// The first enabled camera on an active object tagged "MainCamera".
		public static Camera main {
			get {
				foreach (GameObject go in Host.Objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera> () is Camera c && c.enabled)
						return c;
				return null;
			}
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			Quaternion r = transform.rotation;
			return new Ray (transform.position + r * new Vector3 (position.x, position.y, 0), r * Vector3.forward);
		}
	}
}
