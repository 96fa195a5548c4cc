using UnityEngine;

[System.Serializable]
public class pause : MonoBehaviour {
	
	/// <summary>
	/// Static, so the fire paths in TankShoot and Manager read it without a reference; no shot is
	/// taken while it is set.
	/// </summary>
	public static bool GameIsPaused = false;
}
