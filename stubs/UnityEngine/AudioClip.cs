// Stand-in for the Unity engine (not the real one): a sound known by its name.
namespace UnityEngine {

	public class AudioClip : Object {
	}
}
