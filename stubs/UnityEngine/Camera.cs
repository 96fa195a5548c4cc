// Stand-in for the Unity engine (not the real one): nothing is drawn.
namespace UnityEngine {

	public class Camera : Behaviour {
	}
}
