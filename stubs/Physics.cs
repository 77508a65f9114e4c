// Stand-in for the engine's cameras and physics queries (namespace UnityEngine): the camera ray,
// box colliders and raycasts. There is no physics step: the host delivers contacts with
// SendMessage("OnCollisionEnter", new Collision(collider)) or "OnTriggerEnter".
using System;
using System.Linq;

namespace UnityEngine {

	public class Camera : Behaviour {
		// The active camera tagged "MainCamera".
		public static Camera main {
			get {
				return Player.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera")
					.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}

		// One screen pixel is one world unit: the ray starts at the camera moved by the point.
		public Ray ScreenPointToRay(Vector3 position) {
			return new Ray(transform.position + new Vector3(position.x, position.y, 0), transform.forward);
		}
	}

	public static class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
		}

		// The nearest enabled box of an active object that the ray enters.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = default;
			bool found = false;
			Vector3 d = direction.normalized;
			foreach (GameObject go in Player.objects.Where(o => o.activeInHierarchy)) {
				foreach (BoxCollider box in go.GetComponents(typeof(BoxCollider))) {
					if (box.enabled && box.Cross(origin, d, out float distance) && distance <= maxDistance) {
						maxDistance = distance;
						hitInfo = new RaycastHit { collider = box, point = origin + d * distance, distance = distance };
						found = true;
					}
				}
			}
			return found;
		}
	}

	public class Collider : Component {
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		// Slab test; a ray that starts inside the box does not hit it.
		internal bool Cross(Vector3 origin, Vector3 direction, out float distance) {
			Vector3 c = transform.position + center;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++) {
				float lo = c[axis] - size[axis] / 2, hi = c[axis] + size[axis] / 2, o = origin[axis], d = direction[axis];
				if (d == 0) {
					if (o < lo || o > hi) {
						near = float.PositiveInfinity;
					}
					continue;
				}
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = near;
			return near <= far && near >= 0;
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class Collision {
		public Collision(Collider collider) { this.collider = collider; }
		public Collider collider { get; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class ControllerColliderHit {
		public ControllerColliderHit(Collider collider) { this.collider = collider; }
		public Collider collider { get; }
	}
}
