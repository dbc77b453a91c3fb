// Stand-in for the Unity engine: axis-aligned box colliders, raycasts, a character controller
// and a rigidbody that takes force. Rotated colliders are not modelled.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public virtual Bounds bounds { get { return new Bounds { center = transform.position }; } }
		internal bool Live { get { return enabled && Alive && gameObject.activeInHierarchy; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3 (1, 1, 1);
		public override Bounds bounds { get { return new Bounds { center = transform.position, extents = size / 2 }; } }
	}

	public class ControllerColliderHit
	{
		public Collider collider { get; internal set; }
	}

	public class CharacterController : Collider
	{
		public float radius = 0.5f;
		public bool isGrounded { get; private set; }

		public override Bounds bounds {
			get { return new Bounds { center = transform.position, extents = new Vector3 (radius, 1, radius) }; }
		}

		/// <summary>Moves axis by axis, stopping at the first solid collider in the way; blocked going down means grounded.</summary>
		public void Move (Vector3 motion)
		{
			isGrounded = false;
			Vector3 pos = transform.position;
			var solids = Host.Colliders ().Where (c => !c.isTrigger && !IsOwn (c)).ToList ();
			for (int axis = 0; axis < 3; axis++) {
				float d = motion[axis];
				if (d == 0) continue;
				Collider blocker = null;
				foreach (var c in solids) {
					// A thin skin keeps what the controller only touches from counting as in the way.
					Bounds me = bounds, other = c.bounds;
					float full = me.extents[axis];
					me.extents = me.extents - new Vector3 (1e-3f, 1e-3f, 1e-3f);
					if (me.Overlaps (other)) continue;
					me.center[axis] += d / 2;
					me.extents[axis] = full + Math.Abs (d) / 2;
					if (!me.Overlaps (other)) continue;
					d = d > 0 ? other.min[axis] - bounds.max[axis] : other.max[axis] - bounds.min[axis];
					blocker = c;
				}
				pos[axis] += d;
				transform.position = pos;
				if (blocker == null) continue;
				if (axis == 1 && motion.y < 0) isGrounded = true;
				Host.Send (gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = blocker });
			}
		}

		bool IsOwn (Collider c)
		{
			for (var t = c.transform; t != null; t = t.parent)
				if (t == transform) return true;
			return false;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		internal Vector3 force;

		/// <summary>The force acts at the next physics step.</summary>
		public void AddForce (Vector3 f) { force = force + f; }

		internal void Step (float dt)
		{
			velocity = velocity + force * dt;
			force = Vector3.zero;
			transform.position = transform.position + velocity * dt;
		}
	}

	public static class Physics
	{
		public static Vector3 gravity { get { return new Vector3 (0, -9.81f, 0); } }

		public static bool Raycast (Ray ray, out RaycastHit hit, float distance)
		{
			return Raycast (ray.origin, ray.direction, out hit, distance);
		}

		/// <summary>The nearest enabled collider along the ray; one that holds the origin is not hit.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit ();
			Vector3 dir = direction.normalized;
			float best = distance;
			foreach (var c in Host.Colliders ()) {
				Bounds b = c.bounds;
				float near = 0, far = float.PositiveInfinity;
				bool inside = true;
				for (int i = 0; i < 3 && near <= far; i++) {
					inside &= origin[i] > b.min[i] && origin[i] < b.max[i];
					if (Math.Abs (dir[i]) < 1e-9f) {
						if (origin[i] < b.min[i] || origin[i] > b.max[i]) near = float.PositiveInfinity;
						continue;
					}
					float t1 = (b.min[i] - origin[i]) / dir[i], t2 = (b.max[i] - origin[i]) / dir[i];
					near = Math.Max (near, Math.Min (t1, t2));
					far = Math.Min (far, Math.Max (t1, t2));
				}
				if (inside || near > far || near > best) continue;
				best = near;
				hit = new RaycastHit { collider = c };
			}
			return hit.collider != null;
		}
	}
}
