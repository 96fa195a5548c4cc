// Stand-in for the Unity engine (not the real one): a sphere about the object's position, seen by Physics.Raycast.
namespace UnityEngine {

	public class SphereCollider : Collider {

		public float radius = 0.5f;
	}
}
