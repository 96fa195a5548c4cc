// Stand-in for the Unity engine (not the real one): no physics solver; forces are added up for the host to read.
namespace UnityEngine {

	public class Rigidbody : Component {

		public Vector3 centerOfMass { get; set; }

		/// <summary>The forces added so far, in world axes (read by the host).</summary>
		public Vector3 force { get; private set; }

		/// <summary>A force along the object's own axes.</summary>
		public void AddRelativeForce(Vector3 relativeForce) {
			force += transform.rotation * relativeForce;
		}
	}
}
