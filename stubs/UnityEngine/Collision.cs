// Stand-in for the Unity engine (not the real one): no solver finds contacts; the host hands the other object in.
namespace UnityEngine {

	public class Collision {

		public Collision(GameObject other) {
			gameObject = other;
		}

		public GameObject gameObject { get; }
	}
}
