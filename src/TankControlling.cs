using UnityEngine;

[System.Serializable]
public class TankControlling : MonoBehaviour {
	
	/// <summary>
	/// Static, so it survives scene reloads: Health.LevelFailedFN clears it when the mission fails,
	/// and Awake sets it again, so every mission and every retry starts with control on.
	/// </summary>
	public static bool AllowControl = true;
	
	public virtual void Awake () {
		
		AllowControl = true;
	}
}
