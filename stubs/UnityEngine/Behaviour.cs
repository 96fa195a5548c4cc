// Stand-in for the Unity engine (not the real one): a component that can be switched off.
namespace UnityEngine {

	public class Behaviour : Component {

		public bool enabled = true;
	}
}
