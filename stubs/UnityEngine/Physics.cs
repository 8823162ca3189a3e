// Stand-in for the Unity engine (UnityEngine): box colliders, a camera looking straight down and
// the raycast that finds what a tap hits. Unity is not to be had here; Engine sends the contacts.
using System.Linq;

namespace UnityEngine
{
	/// <summary>A box of the given size, centred on its object's position.</summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal bool Overlaps(Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return System.Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2
				&& System.Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2
				&& System.Math.Abs(a.z - b.z) < (size.z + other.size.z) / 2;
		}
	}

	public class Collision
	{
		public Collider collider;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>Casts a downward ray: the highest active collider under its origin is hit.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			var hit = Engine.components.OfType<Collider>()
				.Where(c => c.live
					&& System.Math.Abs(c.transform.position.x - ray.origin.x) <= c.size.x / 2
					&& System.Math.Abs(c.transform.position.z - ray.origin.z) <= c.size.z / 2)
				.OrderByDescending(c => c.transform.position.y + c.size.y / 2)
				.FirstOrDefault();
			hitInfo = new RaycastHit { collider = hit };
			return hit != null;
		}
	}

	/// <summary>Looks straight down from its position; each world unit on x and z spans
	/// PixelsPerUnit screen pixels around the screen's centre.</summary>
	public class Camera : Behaviour
	{
		public const float PixelsPerUnit = 10;

		public static Camera main => Engine.components.OfType<Camera>().FirstOrDefault(c => c.live && c.tag == "MainCamera");

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 eye = transform.position;
			var origin = new Vector3(eye.x + (position.x - Screen.width / 2f) / PixelsPerUnit, eye.y, eye.z + (position.y - Screen.height / 2f) / PixelsPerUnit);
			return new Ray(origin, new Vector3(0, -1, 0));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3((position.x - eye.x) * PixelsPerUnit + Screen.width / 2f, (position.z - eye.z) * PixelsPerUnit + Screen.height / 2f, eye.y - position.y);
		}
	}
}
