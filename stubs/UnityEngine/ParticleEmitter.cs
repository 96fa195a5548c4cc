// Stand-in for the Unity engine (not the real one): nothing is drawn.
namespace UnityEngine {

	public class ParticleEmitter : Component {

		public bool emit;
	}
}
