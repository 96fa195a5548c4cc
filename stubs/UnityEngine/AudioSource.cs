// Stand-in for the Unity engine (not the real one): no sound device, so a play is a line on standard output.
namespace UnityEngine {

	public class AudioSource : Behaviour {

		public void PlayOneShot(AudioClip clip) {
			PlayOneShot(clip, 1f);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale) {
			System.Console.WriteLine("[sound] " + (clip ? clip.name : "(none)") + " on " + name);
		}
	}
}
