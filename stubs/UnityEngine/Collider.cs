// Stand-in for the Unity engine (not the real one).
namespace UnityEngine {

	public class Collider : Component {
	}
}
