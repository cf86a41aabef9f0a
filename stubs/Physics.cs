// Stand-in for Unity 4's physics (namespace UnityEngine), written from src/'s calls, not Unity's code:
// axis-aligned boxes for colliders, triggers from overlaps, raycasts, bodies and agents that move
// straight, no gravity and no collision response.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Collider : Component {
		public bool isTrigger;

		internal virtual void Bounds (out Vector3 low, out Vector3 high) { low = high = transform.position; }
	}

	public class BoxCollider : Collider {
		public Vector3 center = Vector3.zero;
		public Vector3 size = new Vector3(1, 1, 1);

		internal override void Bounds (out Vector3 low, out Vector3 high) {
			Vector3 scale = transform.localScale;
			Vector3 middle = transform.position + new Vector3(center.x * scale.x, center.y * scale.y, center.z * scale.z);
			Vector3 half = new Vector3(Math.Abs(size.x * scale.x), Math.Abs(size.y * scale.y), Math.Abs(size.z * scale.z)) * 0.5f;
			low = middle - half;
			high = middle + half;
		}
	}

	public class CharacterController : Collider {
		public float radius = 0.5f;
		public float height = 2;
		internal Vector3 moved;

		// The moves of this frame divided by its time; zero in a frame with no Move.
		public Vector3 velocity { get; internal set; }

		// A solid collider lies within 0.1 below the bottom of the capsule's box.
		public bool isGrounded {
			// Unity sets isGrounded from whether the last Move touched ground. Here it is worked
			// out again on each read from any solid box just below.
			get {
				Vector3 low, high;
				Bounds(out low, out high);
				high.y = low.y;
				low.y -= 0.1f;
				foreach (Collider other in Host.Colliders())
					if (other != this && !other.isTrigger && Physics.Overlap(low, high, other)) return true;
				return false;
			}
		}

		public void Move (Vector3 motion) {
			// Moves straight through every collider and returns nothing; Unity's Move slides along
			// colliders and returns CollisionFlags.
			transform.position = transform.position + motion;
			moved = moved + motion;
		}

		internal override void Bounds (out Vector3 low, out Vector3 high) {
			Vector3 half = new Vector3(radius, height / 2, radius);
			low = transform.position - half;
			high = transform.position + half;
		}
	}

	/// <summary>
	/// No gravity, mass or collisions: Host only adds velocity times the frame time to the
	/// position, while Unity applies gravity by default.
	/// </summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
	}

	public class Collision {
	}

	public struct RaycastHit {
		public Transform transform;
		public Collider collider;
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public static class Physics {
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
		}

		// The nearest box the ray enters within maxDistance; boxes that hold the origin are skipped.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			float[] o = { origin.x, origin.y, origin.z };
			float length = direction.magnitude;
			float[] d = { direction.x / length, direction.y / length, direction.z / length };
			foreach (Collider c in Host.Colliders()) {
				Vector3 low, high;
				c.Bounds(out low, out high);
				float[] lo = { low.x, low.y, low.z }, hi = { high.x, high.y, high.z };
				float enter = 0, leave = maxDistance;
				bool inside = true;
				for (int i = 0; i < 3; i++) {
					inside &= o[i] > lo[i] && o[i] < hi[i];
					if (d[i] == 0) {
						if (o[i] < lo[i] || o[i] > hi[i]) leave = -1;
						continue;
					}
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					leave = Math.Min(leave, Math.Max(t1, t2));
				}
				if (!inside && enter <= leave && enter < nearest) {
					nearest = enter;
					hitInfo.collider = c;
					hitInfo.transform = c.transform;
				}
			}
			return hitInfo.collider != null;
		}

		internal static bool Overlap (Vector3 low, Vector3 high, Collider other) {
			Vector3 low2, high2;
			other.Bounds(out low2, out high2);
			return low.x < high2.x && low2.x < high.x && low.y < high2.y && low2.y < high.y && low.z < high2.z && low2.z < high.z;
		}

		// Pairs of a trigger and a collider with a body or a controller, as they touch this frame.
		internal static HashSet<(Collider, Collider)> Touching () {
			List<Collider> all = Host.Colliders();
			HashSet<(Collider, Collider)> pairs = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++) {
				Collider a = all[i];
				Vector3 low, high;
				a.Bounds(out low, out high);
				for (int j = i + 1; j < all.Count; j++) {
					Collider b = all[j];
					if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && (Moves(a) || Moves(b)) && Overlap(low, high, b))
						pairs.Add((a, b));
				}
			}
			return pairs;
		}

		static bool Moves (Collider c) { return c is CharacterController || c.GetComponent<Rigidbody>() != null; }
	}

	public class NavMeshAgent : Behaviour {
		public float speed = 3.5f;
		Vector3 target;
		bool going;

		public Vector3 destination { get { return going ? target : transform.position; } set { target = value; going = true; } }

		/// <summary>
		/// The agent goes straight at the destination at full speed, with no path or acceleration,
		/// unlike Unity's agent.
		/// </summary>
		internal void Step (float deltaTime) {
			Vector3 way = destination - transform.position;
			float step = speed * deltaTime, left = way.magnitude;
			transform.position = left <= step ? destination : transform.position + way * (step / left);
		}
	}
}
