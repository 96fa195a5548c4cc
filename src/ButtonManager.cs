/*
 * Handles UI buttons for scene changes, tank camera views and clearing saved prefs. The menu,
 * retry and stage buttons show the loading screen, then load the target scene after a four-second
 * Invoke. Awake resets the camera cycle, looks up the persistent ad objects by name and shows both
 * texture groups.
 */
using UnityEngine;

[System.Serializable]
public class ButtonManager : MonoBehaviour {
	
	
	
	public GameObject LoadingScreen;
	public GameObject FirstGroupTex;
	public GameObject SecondGroupTex;
	
	public GameObject IntAds;
	public GameObject IntAdsVideo;
	
	public GameObject ZoomScreen;
	
	public Camera TankCamera;
	
	public int cameraIndex;
	
	public void Awake () {
		
		cameraIndex = 0;
		
		// Looked up by name; AdsManager names its clones after their prefabs.
		IntAds = GameObject.Find("IntAds");
	
		IntAdsVideo = GameObject.Find("IntAdsVideo");
		
		FirstGroupTex.SetActive(true);
		SecondGroupTex.SetActive(true);
		
		if(LoadingScreen)
			LoadingScreen.SetActive(false);
	}
	
	
	public void FixedUpdate() {
		
	}
	
	public void SwitchTankCamera() {
		
		// Each press advances the index: 1 shows the zoom screen with the first animation, 2 hides
		// it with the second, and 3 plays the third and resets to 0, so presses cycle 1, 2, 3, 1.
		cameraIndex += 1;
		
		if(cameraIndex == 1) {
			ZoomScreen.SetActive(true);
			TankCamera.animation.Play("TankCamFirstAnim");
		}
		else if(cameraIndex == 2){
			ZoomScreen.SetActive(false);
			TankCamera.animation.Play("TankCamSecondAnim");
		}
		else if(cameraIndex == 3){
			TankCamera.animation.Play("TankCamThirdAnim");
			cameraIndex = 0;
		}
	}
	
	//---------- BugFree ---------------
	
	public void DeletePrefes() {
		PlayerPrefs.DeleteAll();
		Debug.Log("PlayerPrefs.DeleteAll");
		// After DeleteAll the key reads back as its default, 0.
		Debug.Log(PlayerPrefs.GetInt("Upgrade_available_false"));
	}
	
	
	
	
	public void NextMissionButton() {

		// Loads the next scene by build index.
		Application.LoadLevel(Application.loadedLevel+1);		
	
	}
	
	
	public void GoMainMenuButton() {	
		
		if(LoadingScreen) {
			
			LoadingScreen.SetActive(true);
			// The delay leaves the loading screen visible first; without a LoadingScreen assigned
			// the button does nothing.
			Invoke("GoMainMenu", 4);
		}
	}
	
	public void RetryMissionButton() {
	
		if(LoadingScreen) {
			
			LoadingScreen.SetActive(true);
			Invoke("RetryMission", 4);
		}
	}
	
	public void GoToStagesButton() {
		
		if(LoadingScreen) {
			
			LoadingScreen.SetActive(true);
			Invoke("GoToStages", 4);
		}
	}
	
	
	public void MoveToScene(string Scene) {
		
		Application.LoadLevel(Scene);
	
	}
	
	
	public void GoMainMenu() {
		
		Application.LoadLevel("Main");
	}
	
	public void GoToStages() {	
		
		Application.LoadLevel("All_Stages");
	}
	
	public void RetryMission() {
		
		// Reloads the current scene by index.
		Application.LoadLevel(Application.loadedLevel);
	
	}
	
	//---------- BugFree ---------------
	
	public void DeletePF() {
		PlayerPrefs.DeleteAll();
		Debug.Log("PlayerPrefs.DeleteAll");
	}
}
