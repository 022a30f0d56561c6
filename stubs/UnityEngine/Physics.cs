// Stand-in of Unity's engine: the orthographic camera and box colliders hit by rays, spheres and sweeps.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// The scene's camera looks along +z; orthographicSize world units from the screen's centre to its top.
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main => Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c);

		float Unit => orthographicSize * 2 / Screen.height;

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Ray(new Vector3(c.x + (position.x - Screen.width / 2f) * Unit, c.y + (position.y - Screen.height / 2f) * Unit, c.z), Vector3.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(Screen.width / 2f + (position.x - c.x) / Unit, Screen.height / 2f + (position.y - c.y) / Unit, position.z - c.z);
		}
	}

	// An axis-aligned box of size (times localScale) around its object's position.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1); // host-side: the box, as a BoxCollider's size

		float Half(int axis) => Math.Abs(size[axis] * transform.localScale[axis]) / 2;

		// Where a sphere of the given radius, moving from origin along direction, first touches the box.
		internal bool Enter(Vector3 origin, Vector3 direction, float radius, out float distance)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float min = transform.position[i] - Half(i) - radius, max = transform.position[i] + Half(i) + radius;
				if (Math.Abs(direction[i]) < 1e-6f)
				{
					if (origin[i] < min || origin[i] > max) { distance = 0; return false; }
					continue;
				}
				float t1 = (min - origin[i]) / direction[i], t2 = (max - origin[i]) / direction[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = Math.Max(near, 0);
			return far >= distance;
		}

		internal float DistanceTo(Vector3 point)
		{
			float sum = 0;
			for (int i = 0; i < 3; i++)
			{
				float d = Math.Max(Math.Abs(point[i] - transform.position[i]) - Half(i), 0);
				sum += d * d;
			}
			return (float)Math.Sqrt(sum);
		}
	}

	public static class Physics
	{
		static IEnumerable<Collider> Colliders() =>
			Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			foreach (Collider c in Colliders())
			{
				if (c.Enter(ray.origin, ray.direction, 0, out float d) && d <= maxDistance && (hitInfo.collider == null || d < hitInfo.distance))
					hitInfo = new RaycastHit { collider = c, point = ray.origin + ray.direction * d, distance = d };
			}
			return hitInfo.collider != null;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius) =>
			Colliders().Where(c => c.DistanceTo(position) <= radius).ToArray();

		// The sphere sweeps an endless path; a box counts where the path, widened by the radius, enters it.
		public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			Vector3 along = direction.normalized;
			foreach (Collider c in Colliders())
			{
				if (c.Enter(origin, along, radius, out float d))
					hits.Add(new RaycastHit { collider = c, point = origin + along * d, distance = d });
			}
			return hits.ToArray();
		}
	}
}
