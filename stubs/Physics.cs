// Stand-in for UnityEngine's physics and navigation, not a physics engine: every collider is a
// sphere around its transform's position, bodies only move where MovePosition puts them, and a
// NavMeshAgent only records its destination.
namespace UnityEngine {
	public class Collider : Component {
		public bool isTrigger;
		public float radius = 0.5f;
	}

	public class CapsuleCollider : Collider {
		public int direction;
		public Vector3 center;
	}

	[Flags]
	public enum RigidbodyConstraints {
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotation = 112
	}

	public class Rigidbody : Component {
		public bool useGravity = true;
		public RigidbodyConstraints constraints;
		Vector3? next;

		public Vector3 position => transform.position;

		/// <summary>
		/// Takes effect at the next physics step, as in Unity.
		/// </summary>
		public void MovePosition (Vector3 position) {
			next = position;
		}

		internal void Step () {
			if (next.HasValue) transform.position = next.Value;
			next = null;
		}
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		/// <summary>
		/// The nearest collider that the ray passes through, leaving out triggers and colliders that
		/// hold the origin.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			var ray = direction.normalized;
			float nearest = float.MaxValue;
			foreach (var collider in Engine.Colliders()) {
				var toCentre = collider.transform.position - origin;
				float along = Vector3.Dot(toCentre, ray), r2 = collider.radius * collider.radius;
				float miss = toCentre.sqrMagnitude - along * along;
				if (collider.isTrigger || toCentre.sqrMagnitude <= r2 || along <= 0 || miss > r2) continue;
				float distance = along - MathF.Sqrt(r2 - miss);
				if (distance < nearest) {
					nearest = distance;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class NavMeshAgent : Behaviour {
		public Vector3 destination;

		public bool SetDestination (Vector3 target) {
			destination = target;
			return true;
		}
	}
}
