// Stand-in for the Unity engine (not the real one): rays against the scene's sphere colliders, no solver.
namespace UnityEngine {

	public struct RaycastHit {

		public Collider collider { get; internal set; }
	}

	public static class Physics {

		/// <summary>
		/// The nearest active sphere that the ray passes through, leaving out any that holds the origin.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			System.Numerics.Vector3 ray = System.Numerics.Vector3.Normalize(direction);
			float nearest = float.MaxValue;
			foreach(GameObject obj in Engine.objects) {
				SphereCollider sphere = obj.GetComponent<SphereCollider>();
				if(sphere == null || !obj.activeInHierarchy)
					continue;
				System.Numerics.Vector3 fromCentre = origin - sphere.transform.position;
				float beyond = fromCentre.LengthSquared() - sphere.radius * sphere.radius;
				float along = System.Numerics.Vector3.Dot(fromCentre, ray);
				if(beyond <= 0 || along > 0 || along * along < beyond)
					continue;
				float distance = -along - System.MathF.Sqrt(along * along - beyond);
				if(distance < nearest) {
					nearest = distance;
					hitInfo.collider = sphere;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
