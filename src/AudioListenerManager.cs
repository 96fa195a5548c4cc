/*
 * Keeps a single persistent audio listener: on Start it clones the Audio_Listener prefab only if
 * nothing tagged AudioListener exists, keeps its name, and marks it DontDestroyOnLoad.
 */
using UnityEngine;

[System.Serializable]
public class AudioListenerManager : MonoBehaviour {
	
	
	public Transform Audio_Listener;
	
	public void Start () {
	
	
		if(!GameObject.FindGameObjectWithTag("AudioListener")) {
			
			Transform ListenerCopy = (Transform)Instantiate(Audio_Listener, transform.position, Quaternion.identity);
			ListenerCopy.name = Audio_Listener.name;
			
			DontDestroyOnLoad(ListenerCopy);
		}
		//---------------------------------------------------------------------------------
	
	}
	
	
}
