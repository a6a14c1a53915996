// Plain stand-in for the Unity engine: the screen, perspective cameras and ray casts against box colliders.
using System;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 480;
		public static int height = 320;
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get { return Array.Find(FindObjectsOfType<Camera>(), c => c.enabled && c.gameObject.tag == "MainCamera"); }
		}

		float HalfHeight { get { return (float)Math.Tan(fieldOfView * Math.PI / 360); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 view = new Vector3((2 * position.x / Screen.width - 1) * HalfHeight * Aspect, (2 * position.y / Screen.height - 1) * HalfHeight, 1);
			return new Ray(transform.position, transform.rotation * view);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 view = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((view.x / (view.z * HalfHeight * Aspect) + 1) * Screen.width / 2, (view.y / (view.z * HalfHeight) + 1) * Screen.height / 2, view.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>A box centred on its object and sized by its localScale, turned with the world axes.</summary>
	public class BoxCollider : Collider
	{
		/// <summary>How far along the ray it enters the box, or -1 when it misses.</summary>
		internal float Enter(Ray ray)
		{
			float near = 0, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float offset = ray.origin[i] - transform.position[i], half = Math.Abs(transform.localScale[i]) / 2, d = ray.direction[i];
				if (Math.Abs(d) < 1e-9)
				{
					if (Math.Abs(offset) > half)
						return -1;
					continue;
				}
				float t1 = (-half - offset) / d, t2 = (half - offset) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far)
					return -1;
			}
			return near;
		}
	}

	public static class Physics
	{
		/// <summary>The nearest active collider that the ray enters within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>())
			{
				float distance = box.enabled ? box.Enter(ray) : -1;
				if (distance >= 0 && distance <= maxDistance && (hitInfo.collider == null || distance < hitInfo.distance))
					hitInfo = new RaycastHit { collider = box, distance = distance };
			}
			return hitInfo.collider != null;
		}
	}
}
