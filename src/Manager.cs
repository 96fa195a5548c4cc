/*
 * Handles menu and in-game UI actions for a Unity scene: scene loads, an exit dialog, mission
 * unlock checks and two static input flags. Progress is kept in PlayerPrefs as integers under the
 * keys listed in Missions_Done_Mems, and a value of exactly 1 at index k unlocks Mission-(k+2) for
 * the MoveToScene_M methods, GoGame and the mission-select screen. Awake runs first: it caches two
 * objects by name, reveals unlocked entries through Remove_Locked_Textures and hides
 * LoadingScreen. The static ButtonPressed and CrouchBTN are shared by every Manager instance, and
 * this class only writes them.
 */
using UnityEngine;
[System.Serializable]
public class Manager : MonoBehaviour {
	/// <summary>
	/// PlayerPrefs keys, one per unlock flag, read with GetInt and compared to exactly 1. A missing
	/// key reads as 0 and so counts as locked. Index k gates Mission-(k+2): for example, index 0
	/// gates Mission-2 and index 43 gates Mission-45. Remove_Locked_Textures and GoGame index up to
	/// 43, and Add_Complete_Image indexes up to 44, so the array needs 45 entries wherever that
	/// method runs.
	/// </summary>
	public string[] Missions_Done_Mems;
	/// <summary>
	/// Latched true by ShootButtonPressed and cleared only in Awake, and there only when
	/// LoadingScreen is assigned. Because it is static, it keeps its value across scene loads until
	/// such an Awake runs.
	/// </summary>
	[System.NonSerialized] public static bool ButtonPressed;
	/// <summary>
	/// Static flag that CrouchButton sets and NoCrouchButton clears. It stays true until
	/// NoCrouchButton is called and is shared by every Manager instance.
	/// </summary>
	[System.NonSerialized] public static bool CrouchBTN;
    /// <summary>
    /// Runs parallel to Missions_Done_Mems by index: entry i is deactivated when flag i is 1. It is
    /// read only in the All_Missions scene, where it needs at least 44 entries (indices 0 to 43).
    /// </summary>
    public GameObject[] Locked_Textures;
    public GameObject LoadingScreen;
    public GameObject ExitScreen;
    public GameObject MenuPanel;
    public GameObject SettingPanel;
	/// <summary>
	/// Only nine slots (0 to 8) are used. Add_Complete_Image maps flag i to slot i % 9, so several
	/// flags share each image.
	/// </summary>
	public UnityEngine.UI.Image[] CompleteImage;
	/// <summary>
	/// Any value set in the Inspector is replaced in Awake by a lookup by name.
	/// </summary>
	public GameObject IntAds;
	public GameObject IntAdsVideo;
    /// <summary>
    /// Runs parallel to Locked_Textures: entry i is activated when flag i is 1, in the All_Missions
    /// scene only.
    /// </summary>
    public GameObject[] Texts;

	// Use this for initialization
	public virtual void Start () {
	}
	// Awake is called when the script instance is being loaded.
	public virtual void Awake () {
		// GameObject.Find only returns active objects, so if no active object with that name
		// exists when Awake runs, the field becomes null.
		IntAds = GameObject.Find("IntAds");
		IntAdsVideo = GameObject.Find("IntAdsVideo");
		// Safe to call in every scene, because each of its checks first requires the loaded scene
		// to be All_Missions and && stops before the arrays are indexed.
		Remove_Locked_Textures();
		// Unity's implicit bool conversion treats both an unassigned and a destroyed object as
		// false. ButtonPressed is reset only inside this branch, so scenes without a LoadingScreen
		// keep whatever value it had from the previous scene.
		if (LoadingScreen) {
            LoadingScreen.SetActive(false);
            ButtonPressed = false;
        }
	}
	// Update is called once per frame
	public virtual void Update () {
	}
	/// <summary>
	/// Sets the shared crouch flag. Nothing in this class clears it except NoCrouchButton.
	/// </summary>
	public virtual void CrouchButton (){
		CrouchBTN = true;
	}
	public virtual void NoCrouchButton (){
		CrouchBTN = false;
	}

	/// <summary>
	/// Reloads the current scene by its build index. The only difference between the branches is
	/// whether LoadingScreen is shown first, so scenes without one can still retry.
	/// </summary>
	public virtual void RetryLevel() {
        if (LoadingScreen)
        {
			LoadingScreen.SetActive(true);
			Application.LoadLevel(Application.loadedLevel);
        }
		else
			Application.LoadLevel(Application.loadedLevel);
	}

	/// <summary>
	/// Plays the clip on the AudioSource attached to this GameObject through the legacy audio
	/// shortcut. PlayOneShot lets repeated calls overlap instead of cutting each other off.
	/// </summary>
	public virtual void PlaySound(AudioClip MySound) {
		
		audio.PlayOneShot(MySound);
  }
	/// <summary>
	/// Plays the named clip on the legacy Animation component of this GameObject, after writing a
	/// log line on every call.
	/// </summary>
	public virtual void PlayAnimation(string MyAnimName) {
		Debug.Log ("animation");
		animation.Play (MyAnimName);
  }
	/// <summary>
	/// Wipes every PlayerPrefs key, including all mission flags and FirstPlayed. Afterwards GoGame
	/// goes to Training, and every MoveToScene_M method from M2 upward refuses to load.
	/// </summary>
	public virtual void DeletPlayerPrefs() {
		PlayerPrefs.DeleteAll ();
  }
	/// <summary>
	/// Opens the exit dialog by showing ExitScreen and hiding the menu. SettingPanel is switched
	/// off together with MenuPanel, gated only on MenuPanel being assigned, so SettingPanel must be
	/// assigned in any scene that has a MenuPanel.
	/// </summary>
	public virtual void ExitGame() {
		if(ExitScreen)
			ExitScreen.SetActive(true);
		if(MenuPanel){
		MenuPanel.SetActive(false); 
		SettingPanel.SetActive(false);
		}
    }
	/// <summary>
	/// Reverses ExitGame. It turns SettingPanel on along with MenuPanel, even if SettingPanel was
	/// hidden before the dialog opened.
	/// </summary>
	public virtual void CancelExit() {
		if(ExitScreen)
			ExitScreen.SetActive(false);
		if(MenuPanel)
		{
		MenuPanel.SetActive(true);
		SettingPanel.SetActive(true);
		}
  }
	/// <summary>
	/// Application.Quit closes a built player and has no effect when running inside the Unity
	/// editor.
	/// </summary>
	public virtual void ConfirmExit() {
		Application.Quit();
  }
	/// <summary>
	/// Not gated by any flag. LoadingScreen is used without a check, so it must be assigned in any
	/// scene that calls this or MoveToScene_M1.
	/// </summary>
	public virtual void MoveToTraining() {
		LoadingScreen.SetActive(true);
		Application.LoadLevel("Training");
  }
	public virtual void MoveToScene_M1() {
        LoadingScreen.SetActive(true);
		Application.LoadLevel("Mission-1");
  }
	/// <summary>
	/// Unlock pattern shared by the MoveToScene_M methods: Mission-n loads only when the flag at
	/// index n-2 is 1, here index 0 for Mission-2. Otherwise the call does nothing, with no
	/// feedback.
	/// </summary>
	public virtual void MoveToScene_M2() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[0]) == 1)
        {
        LoadingScreen.SetActive(true);
        Application.LoadLevel("Mission-2");
        }
  }
	public virtual void MoveToScene_M3() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[1]) == 1)
        {
        LoadingScreen.SetActive(true);
        Application.LoadLevel("Mission-3");
        }    
	}
	/// <summary>
	/// Same gate as Mission-2 and Mission-3, using index 2. From here on the load is requested
	/// before LoadingScreen is activated, and LoadingScreen must still be assigned because it is
	/// not null-checked.
	/// </summary>
	public virtual void MoveToScene_M4() {
		Debug.Log ("3aw");
		if (PlayerPrefs.GetInt(Missions_Done_Mems[2]) == 1)
		{
		Application.LoadLevel("Mission-4");	
		LoadingScreen.SetActive(true);
		}
  }
	public virtual void MoveToScene_M5() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[3]) == 1)
        {
		Application.LoadLevel("Mission-5");
		LoadingScreen.SetActive(true);
        }
   }
	public virtual void MoveToScene_M6() {
		if (PlayerPrefs.GetInt(Missions_Done_Mems[4]) == 1)
        {
		Application.LoadLevel("Mission-6");
		LoadingScreen.SetActive(true);
        }     
	}
	public virtual void MoveToScene_M7() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[5]) == 1)
        {
		Application.LoadLevel("Mission-7");
		LoadingScreen.SetActive(true);
        }
    }
	/// <summary>
	/// Uses index 6 for Mission-8. The method name has a double underscore, which any UI binding
	/// that refers to it by name must match.
	/// </summary>
	public virtual void MoveToScene__M8() {
		if (PlayerPrefs.GetInt(Missions_Done_Mems[6]) == 1)
        {
		Application.LoadLevel("Mission-8");
		LoadingScreen.SetActive(true);
        }     
	}
	public virtual void MoveToScene_M9() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[7]) == 1)
        {
		Application.LoadLevel("Mission-9");
		LoadingScreen.SetActive(true);
        }
     }
	public virtual void MoveToScene_M10() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[8]) == 1)
        {
		Application.LoadLevel("Mission-10");
		LoadingScreen.SetActive(true);
        }
    }
	public virtual void MoveToScene_M11() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[9]) == 1)
        {
		Application.LoadLevel("Mission-11");
		LoadingScreen.SetActive(true);
        }
   }
	public virtual void MoveToScene_M12() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[10]) == 1)
        {
		Application.LoadLevel("Mission-12");
		LoadingScreen.SetActive(true);
        }
    }
	public virtual void MoveToScene_M13() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[11]) == 1)
        {
		Application.LoadLevel("Mission-13");
		LoadingScreen.SetActive(true);
        }
    }
	/// <summary>
	/// Index 12 gates Mission-14. This is the only gated loader that never touches LoadingScreen,
	/// so it works even when that field is unassigned.
	/// </summary>
	public virtual void MoveToScene_M14() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[12]) == 1)
            Application.LoadLevel ("Mission-14");

    } 
	
	public virtual void MoveToScene_M15() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[13]) == 1)
        {
		Application.LoadLevel("Mission-15");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M16() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[14]) == 1)
        {
		Application.LoadLevel("Mission-16");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M17() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[15]) == 1)
        {
		Application.LoadLevel("Mission-17");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M18() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[16]) == 1)
        {
		Application.LoadLevel("Mission-18");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M19() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[17]) == 1)
        {
		Application.LoadLevel("Mission-19");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M20() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[18]) == 1)
        {
		Application.LoadLevel("Mission-20");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M21() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[19]) == 1)
        {
		Application.LoadLevel("Mission-21");
		LoadingScreen.SetActive(true);
        }
    }
	
	/// <summary>
	/// Index 20 gates Mission-22. This method name also has a double underscore.
	/// </summary>
	public virtual void MoveToScene__M22() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[20]) == 1)
        {
		Application.LoadLevel("Mission-22");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M23() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[21]) == 1)
        {
		Application.LoadLevel("Mission-23");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M24() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[22]) == 1)
        {
		Application.LoadLevel("Mission-24");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M25() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[23]) == 1)
        {
		Application.LoadLevel("Mission-25");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M26() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[24]) == 1)
        {
		Application.LoadLevel("Mission-26");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M27() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[25]) == 1)
        {
		Application.LoadLevel("Mission-27");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M28() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[26]) == 1)
        {
		Application.LoadLevel("Mission-28");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M29() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[27]) == 1)
        {
		Application.LoadLevel("Mission-29");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M30() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[28]) == 1)
        {
		Application.LoadLevel("Mission-30");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M31() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[29]) == 1)
        {
		Application.LoadLevel("Mission-31");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M32() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[30]) == 1)
        {
		Application.LoadLevel("Mission-32");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M33() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[31]) == 1)
        {
		Application.LoadLevel("Mission-33");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M34() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[32]) == 1)
        {
		Application.LoadLevel("Mission-34");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M35() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[33]) == 1)
        {
		Application.LoadLevel("Mission-35");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M36() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[34]) == 1)
        {
		Application.LoadLevel("Mission-36");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M37() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[35]) == 1)
        {
		Application.LoadLevel("Mission-37");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M38() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[36]) == 1)
        {
		Application.LoadLevel("Mission-38");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M39() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[37]) == 1)
        {
		Application.LoadLevel("Mission-39");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M40() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[38]) == 1)
        {
		Application.LoadLevel("Mission-40");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M41() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[39]) == 1)
        {
		Application.LoadLevel("Mission-41");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M42() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[40]) == 1)
        {
		Application.LoadLevel("Mission-42");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M43() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[41]) == 1)
        {
		Application.LoadLevel("Mission-43");
		LoadingScreen.SetActive(true);
        }
    }
	
	public virtual void MoveToScene_M44() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[42]) == 1)
        {
		Application.LoadLevel("Mission-44");
		LoadingScreen.SetActive(true);
        }
    }
	
	/// <summary>
	/// Highest mission loader. Index 43 is also the first flag GoGame checks, so a player with this
	/// flag set is sent here by GoGame.
	/// </summary>
	public virtual void MoveToScene_M45() {
        if (PlayerPrefs.GetInt(Missions_Done_Mems[43]) == 1)
        {
		Application.LoadLevel("Mission-45");
		LoadingScreen.SetActive(true);
        }
    }

    /// <summary>
    /// Loads the Setting scene directly, with no loading screen and no timeScale reset.
    /// </summary>
    public virtual void MoveToSetting()
    {
        Application.LoadLevel("Setting");
    }
	
	/// <summary>
	/// General loader for any scene by name. LoadingScreen is optional here because of the check.
	/// An unknown name makes Unity log an error instead of loading.
	/// </summary>
	public virtual void MoveToScene(string SceneName) {
        if (LoadingScreen)
            LoadingScreen.SetActive(true);
		Application.LoadLevel(SceneName);
        // Time.timeScale is global and survives scene loads, so resetting it to 1 lets a scene
        // that was left with the game paused at 0 run normally after the load.
        Time.timeScale = 1;
  }
	/// <summary>
	/// Latches ButtonPressed only when both external flags allow a shot. When either check fails
	/// the call is ignored, and nothing here sets ButtonPressed back to false.
	/// </summary>
	public virtual void ShootButtonPressed() {

		if ( TankShoot.Shoot_Is_Available == true && pause.GameIsPaused == false) {
		ButtonPressed = true;
		}
                }


    /// <summary>
    /// Updates the mission-select screen: for each flag i from 43 down to 0 that equals 1, it hides
    /// Locked_Textures[i] and shows Texts[i]. The checks are independent, so their order has no
    /// effect. Entries never change in the other direction, so locked items depend on their initial
    /// scene state.
    /// </summary>
    public virtual void Remove_Locked_Textures()
    {
		// The scene-name test is repeated in every condition, and in any other scene all 44
		// conditions fail before the arrays are read.
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[43]) == 1){
			Locked_Textures[43].SetActive(false);
			Texts[43].SetActive(true);
		}

		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[42]) == 1){
			Locked_Textures[42].SetActive(false);
			Texts[42].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[41]) == 1){
			Locked_Textures[41].SetActive(false);
			Texts[41].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[40]) == 1){
			Locked_Textures[40].SetActive(false);
			Texts[40].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[39]) == 1){
			Locked_Textures[39].SetActive(false);
			Texts[39].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[38]) == 1){
			Locked_Textures[38].SetActive(false);
			Texts[38].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[37]) == 1){
			Locked_Textures[37].SetActive(false);
			Texts[37].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[36]) == 1){
			Locked_Textures[36].SetActive(false);
			Texts[36].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[35]) == 1){
			Locked_Textures[35].SetActive(false);
			Texts[35].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[34]) == 1){
			Locked_Textures[34].SetActive(false);
			Texts[34].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[33]) == 1){
			Locked_Textures[33].SetActive(false);
			Texts[33].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[32]) == 1){
			Locked_Textures[32].SetActive(false);
			Texts[32].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[31]) == 1){
			Locked_Textures[31].SetActive(false);
			Texts[31].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[30]) == 1){
			Locked_Textures[30].SetActive(false);
			Texts[30].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[29]) == 1){
			Locked_Textures[29].SetActive(false);
			Texts[29].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[28]) == 1){
			Locked_Textures[28].SetActive(false);
			Texts[28].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[27]) == 1){
			Locked_Textures[27].SetActive(false);
			Texts[27].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[26]) == 1){
			Locked_Textures[26].SetActive(false);
			Texts[26].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[25]) == 1){
			Locked_Textures[25].SetActive(false);
			Texts[25].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[24]) == 1){
			Locked_Textures[24].SetActive(false);
			Texts[24].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[23]) == 1){
			Locked_Textures[23].SetActive(false);
			Texts[23].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[22]) == 1){
			Locked_Textures[22].SetActive(false);
			Texts[22].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[21]) == 1){
			Locked_Textures[21].SetActive(false);
			Texts[21].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[20]) == 1){
			Locked_Textures[20].SetActive(false);
			Texts[20].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[19]) == 1){
			Locked_Textures[19].SetActive(false);
			Texts[19].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[18]) == 1){
			Locked_Textures[18].SetActive(false);
			Texts[18].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[17]) == 1){
			Locked_Textures[17].SetActive(false);
			Texts[17].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[16]) == 1){
			Locked_Textures[16].SetActive(false);
			Texts[16].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[15]) == 1){
			Locked_Textures[15].SetActive(false);
			Texts[15].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[14]) == 1){
			Locked_Textures[14].SetActive(false);
			Texts[14].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[13]) == 1){
			Locked_Textures[13].SetActive(false);
			Texts[13].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[12]) == 1){
			Locked_Textures[12].SetActive(false);
			Texts[12].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[11]) == 1){
			Locked_Textures[11].SetActive(false);
			Texts[11].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[10]) == 1){
			Locked_Textures[10].SetActive(false);
			Texts[10].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[9]) == 1){
			Locked_Textures[9].SetActive(false);
			Texts[9].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[8]) == 1){
			Locked_Textures[8].SetActive(false);
			Texts[8].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[7]) == 1){
			Locked_Textures[7].SetActive(false);
			Texts[7].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[6]) == 1){
			Locked_Textures[6].SetActive(false);
			Texts[6].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[5]) == 1){
			Locked_Textures[5].SetActive(false);
			Texts[5].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[4]) == 1){
			Locked_Textures[4].SetActive(false);
			Texts[4].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[3]) == 1){
			Locked_Textures[3].SetActive(false);
			Texts[3].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[2]) == 1){
			Locked_Textures[2].SetActive(false);
			Texts[2].SetActive(true);
		}
		
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[1]) == 1){
			Locked_Textures[1].SetActive(false);
			Texts[1].SetActive(true);
		}
		
		// Flag 0 unlocks the first entry. For example, if only flags 0 and 1 are 1, entries 0 and
		// 1 are revealed and entries 2 to 43 keep their starting state.
		if (	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[0]) == 1){
			Locked_Textures[0].SetActive(false);
			Texts[0].SetActive(true);
		}
    }


    /// <summary>
    /// Sends the player to the furthest unlocked mission by scanning flags from index 43 down to 0
    /// and loading Mission-(index+2) for the first one equal to 1. For example, if flags 0 to 4 are
    /// 1, index 4 is found first and Mission-6 loads. Only the highest set flag matters, so gaps
    /// below it are ignored. LoadingScreen must be assigned on every path.
    /// </summary>
    public virtual void GoGame()
    {
        // The highest index is checked first, so this branch wins whenever flag 43 is 1, whatever
        // the lower flags hold.
        if (PlayerPrefs.GetInt(Missions_Done_Mems[43]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-45");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[42]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-44");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[41]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-43");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[40]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-42");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[39]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-41");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[38]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-40");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[37]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-39");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[36]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-38");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[35]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-37");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[34]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-36");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[33]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-35");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[32]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-34");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[31]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-33");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[30]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-32");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[29]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-31");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[28]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-30");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[27]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-29");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[26]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-28");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[25]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-27");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[24]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-26");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[23]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-25");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[22]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-24");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[21]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-23");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[20]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-22");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[19]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-21");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[18]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-20");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[17]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-19");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[16]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-18");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[15]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-17");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[14]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-16");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[13]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-15");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[12]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel ("Mission-14");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[11]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-13");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[10]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-12");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[9]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-11");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[8]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-10");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[7]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-9");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[6]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-8");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[5]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-7");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[4]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-6");
        }
		else if (PlayerPrefs.GetInt(Missions_Done_Mems[3]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-5");
        }
        else if (PlayerPrefs.GetInt(Missions_Done_Mems[2]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-4");
        }
        else if (PlayerPrefs.GetInt(Missions_Done_Mems[1]) == 1)
        {
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-3");
        }
        else if (PlayerPrefs.GetInt(Missions_Done_Mems[0]) == 1)
        {
            // The last mission flag. Reaching it means flags 1 to 43 are all not 1.
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-2");
        }
        else if (PlayerPrefs.GetInt("FirstPlayed") == 1)
        {
            // Reached only when none of the 44 mission flags is 1. FirstPlayed is a separate key,
            // not part of Missions_Done_Mems, and 1 under it sends the player to Mission-1.
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Mission-1");
        }
        else
        {
            // Fallback when no progress exists at all, including after DeletPlayerPrefs, since
            // missing keys read as 0.
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Training");
        }
    }
	
	/// <summary>
	/// Marks completed missions by enabling CompleteImage slots, and only in the All_Missions
	/// scene. It checks 45 flags (indices 0 to 44) and maps each onto nine images by wrapping, slot
	/// = index % 9. Images are only ever enabled, never disabled, so a slot lights up if any flag
	/// in its group is 1. Nothing in this class calls it.
	/// </summary>
	public virtual void Add_Complete_Image(){
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[0]) == 1)
			CompleteImage[0].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[1]) == 1)
			CompleteImage[1].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[2]) == 1)
			CompleteImage[2].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[3]) == 1)
			CompleteImage[3].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[4]) == 1)
			CompleteImage[4].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[5]) == 1)
			CompleteImage[5].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[6]) == 1)
			CompleteImage[6].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[7]) == 1)
			CompleteImage[7].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[8]) == 1)
			CompleteImage[8].enabled = true;
		// The wrap starts here: flag 9 enables slot 0 again, just as flag 0 did. Likewise flag 10
		// goes to slot 1, flag 18 to slot 0 and flag 27 to slot 0.
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[9]) == 1)
			CompleteImage[0].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[10]) == 1)
			CompleteImage[1].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[11]) == 1)
			CompleteImage[2].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[12]) == 1)
			CompleteImage[3].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[13]) == 1)
			CompleteImage[4].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[14]) == 1)
			CompleteImage[5].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[15]) == 1)
			CompleteImage[6].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[16]) == 1)
			CompleteImage[7].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[17]) == 1)
			CompleteImage[8].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[18]) == 1)
			CompleteImage[0].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[19]) == 1)
			CompleteImage[1].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[20]) == 1)
			CompleteImage[2].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[21]) == 1)
			CompleteImage[3].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[22]) == 1)
			CompleteImage[4].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[23]) == 1)
			CompleteImage[5].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[24]) == 1)
			CompleteImage[6].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[25]) == 1)
			CompleteImage[7].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[26]) == 1)
			CompleteImage[8].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[27]) == 1)
			CompleteImage[0].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[28]) == 1)
			CompleteImage[1].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[29]) == 1)
			CompleteImage[2].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[30]) == 1)
			CompleteImage[3].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[31]) == 1)
			CompleteImage[4].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[32]) == 1)
			CompleteImage[5].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[33]) == 1)
			CompleteImage[6].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[34]) == 1)
			CompleteImage[7].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[35]) == 1)
			CompleteImage[8].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[36]) == 1)
			CompleteImage[0].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[37]) == 1)
			CompleteImage[1].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[38]) == 1)
			CompleteImage[2].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[39]) == 1)
			CompleteImage[3].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[40]) == 1)
			CompleteImage[4].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[41]) == 1)
			CompleteImage[5].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[42]) == 1)
			CompleteImage[6].enabled = true;
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[43]) == 1)
			CompleteImage[7].enabled = true;
		// Index 44 is one past the highest index used anywhere else in this class, so
		// Missions_Done_Mems must have at least 45 entries in the All_Missions scene. Per the
		// wrap, 44 % 9 = 8, which sets the last slot.
		if(	Application.loadedLevelName == "All_Missions" && PlayerPrefs.GetInt(Missions_Done_Mems[44]) == 1)
			CompleteImage[8].enabled = true;
	}
}
