// Stand-in for the Unity engine (not the real one): no renderer, so an animation is the name of the clip playing.
namespace UnityEngine {

	public class Animation : Behaviour {

		private string playing;

		public bool Play(string animation) {
			playing = animation;
			return true;
		}

		public bool IsPlaying(string name) {
			return playing == name;
		}
	}
}
