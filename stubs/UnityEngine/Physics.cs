// Stand-in for the Unity engine (host program, not rebuilt): colliders as axis-aligned boxes, ray and sphere casts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RigidbodyConstraints { None, FreezeAll }

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		public bool useGravity = true;
		public bool detectCollisions = true;
		public bool isKinematic;
	}

	public abstract class Collider : Component
	{
		public bool enabled = true;
		public Vector3 center;

		internal abstract Vector3 extents { get; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal override Vector3 extents { get { return size / 2; } }
	}

	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f;
		public float height = 2;

		internal override Vector3 extents { get { return new Vector3(radius, height / 2, radius); } }
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, float.PositiveInfinity);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			List<RaycastHit> hits = Cast(ray, 0, maxDistance, false);
			hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
			return hits.Count > 0;
		}

		public static RaycastHit[] SphereCastAll(Ray ray, float radius, float maxDistance)
		{
			return Cast(ray, radius, maxDistance, true).ToArray();
		}

		// Each collider is a box grown by the radius; a ray does not hit a box it starts in, a sphere does (at distance 0).
		static List<RaycastHit> Cast(Ray ray, float radius, float maxDistance, bool hitInside)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (GameObject go in EngineHost.objects.ToArray())
			{
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.components)
				{
					Collider col = c as Collider;
					if (col == null || !col.enabled)
						continue;
					Vector3 mid = go.transform.position + col.center, ext = col.extents + Vector3.one * radius;
					float near = 0, far = maxDistance;
					int axis = -1;
					bool miss = false;
					for (int i = 0; i < 3 && !miss; i++)
					{
						float o = Get(ray.origin, i) - Get(mid, i), d = Get(ray.direction, i), e = Get(ext, i);
						if (Math.Abs(d) < 1e-7f)
						{
							miss = Math.Abs(o) > e;
							continue;
						}
						float t1 = (-e - o) / d, t2 = (e - o) / d;
						if (t1 > t2)
						{
							float t = t1;
							t1 = t2;
							t2 = t;
						}
						if (t1 > near)
						{
							near = t1;
							axis = i;
						}
						far = Math.Min(far, t2);
						miss = near > far;
					}
					if (miss || (axis < 0 && !hitInside))
						continue;
					RaycastHit hit = new RaycastHit { collider = col, distance = near, point = ray.origin + ray.direction * near, normal = -ray.direction };
					if (axis >= 0)
						hit.normal = new Vector3(axis == 0 ? -Math.Sign(ray.direction.x) : 0, axis == 1 ? -Math.Sign(ray.direction.y) : 0, axis == 2 ? -Math.Sign(ray.direction.z) : 0);
					hits.Add(hit);
				}
			}
			hits.Sort((a, b) => a.distance.CompareTo(b.distance));
			return hits;
		}

		static float Get(Vector3 v, int axis)
		{
			return axis == 0 ? v.x : axis == 1 ? v.y : v.z;
		}
	}
}
