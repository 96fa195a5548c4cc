using UnityEngine;

[System.Serializable]
public class MissionDone : MonoBehaviour {
	
	/// <summary>
	/// Static, so Health reads it without a reference; Health.Awake clears it for each mission, and
	/// while it is set an empty health bar does not fail the mission.
	/// </summary>
	public static bool MissionComplete = false;
}
