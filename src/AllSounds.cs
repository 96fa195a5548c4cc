/*
 * Plays the given clip once through this object's attached audio source.
 */
using UnityEngine;

[System.Serializable]
public class AllSounds : MonoBehaviour {
	

	public void PlaySound(AudioClip MySound) {
		
		audio.PlayOneShot(MySound);
		
	}
}
