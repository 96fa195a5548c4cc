/*
 * Clears all saved PlayerPrefs, either on a click on this object's collider or through DeletePF,
 * then logs a key read back at its default.
 */
using UnityEngine;

[System.Serializable]
public class DeletPlayerprefs : MonoBehaviour {
	

	public void OnMouseDown() {
		
			PlayerPrefs.DeleteAll();
			Debug.Log("PlayerPrefs.DeleteAll");
			Debug.Log(PlayerPrefs.GetInt("Upgrade_available_false"));

	}
	
	
	public void DeletePF() {
		
			PlayerPrefs.DeleteAll();
			Debug.Log("PlayerPrefs.DeleteAll");
			Debug.Log(PlayerPrefs.GetInt("Upgrade_available_false"));
	}
	
	
}
