/*
 * Drives the menu and in-game buttons through Frames: each test loads a scene, calls a Manager or
 * ButtonManager method, steps frames, then checks the loaded scene name, which objects exist,
 * saved PlayerPrefs keys or the captured log. A scene change asked for by a button shows up only
 * after the next frame. Done flags are indexes into Scenes.DoneKeys: flag k lets play resume at
 * Mission-(k+2), so flags 0 to 4 give Mission-6, 43 gives Mission-45, and flag 8 unlocks
 * Mission-10.
 */
using UnityEngine;
using Xunit;

/// <summary>Menus, scene navigation and saved progress.</summary>
public class MenuTests : Frames {

	[Fact]
	public void AdObjectsAreMadeOnceAndKeptAcrossLoads() {
		Load("Main");
		GameObject ads = GameObject.Find("IntAds");
		Assert.NotNull(GameObject.Find("IntAdsVideo"));
		Find<Manager>("Manager").MoveToScene("Training");
		Run(0.04f);
		// The new scene's ButtonManager holds the very object made in Main, so it was kept rather
		// than made again.
		Assert.Same(ads, Find<ButtonManager>("ButtonManager").IntAds);
		Assert.NotNull(Find<ButtonManager>("ButtonManager").IntAdsVideo);
		Find<ButtonManager>("ButtonManager").MoveToScene("Main");
		Run(0.04f);
		Assert.Same(ads, Find<Manager>("Manager").IntAds);
		Object.Destroy(ads);
		Engine.Step(Frame);
		Assert.Null(GameObject.FindGameObjectWithTag("IntAds"));
	}

	[Fact]
	public void AudioListenerIsMadeOnceAndKeptAcrossLoads() {
		Load("Main");
		GameObject listener = GameObject.Find("Audio_Listener");
		Assert.Equal("AudioListener", listener.tag);
		Find<Manager>("Manager").RetryLevel();
		Run(0.04f);
		// Retrying reloads Main, yet the same listener object still carries the tag.
		Assert.Same(listener, GameObject.FindGameObjectWithTag("AudioListener"));
		Object.Destroy(listener);
		Engine.Step(Frame);
		Assert.Null(GameObject.FindGameObjectWithTag("AudioListener"));
	}

	[Fact]
	public void UiSoundsPlayOnEveryCall() {
		Load("Main");
		AudioClip click = new AudioClip();
		click.name = "Click";
		Find<AllSounds>("AllSounds").PlaySound(click);
		Find<AllSounds>("AllSounds").PlaySound(click);
		Find<Manager>("Manager").PlaySound(click);
		// Each call logs one line naming the clip and the object that played it.
		Assert.Equal(2, Count("[sound] Click on AllSounds"));
		Assert.Equal(1, Count("[sound] Click on Manager"));
	}

	/// <summary>
	/// No flags give Training with FirstPlayed 0 and Mission-1 with 1; flags 0 and 43 give
	/// Mission-45 despite FirstPlayed 0, so the highest flag wins and gaps do not matter.
	/// </summary>
	[Theory]
	[InlineData(new int[0], 0, "Training")]
	[InlineData(new int[0], 1, "Mission-1")]
	[InlineData(new[] { 0, 1, 2, 3, 4 }, 1, "Mission-6")]
	[InlineData(new[] { 0, 43 }, 0, "Mission-45")]
	public void PlayResumesAfterTheHighestDoneFlag(int[] doneFlags, int firstPlayed, string scene) {
		Load("Main", doneFlags);
		PlayerPrefs.SetInt("FirstPlayed", firstPlayed);
		Find<Manager>("Manager").GoGame();
		// The loading screen is shown at once; the scene changes only after the next frame.
		Assert.True(Active("LoadingScreen"));
		Engine.Step(Frame);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void MissionSelectLoadsOnlyUnlockedMissions() {
		Load("All_Missions");
		Find<Manager>("Manager").MoveToScene_M10();
		Find<Manager>("Manager").MoveToScene__M22();
		Engine.Step(Frame);
		Assert.Equal("All_Missions", Application.loadedLevelName);
		// Before flag 8 is saved neither Mission-10 nor Mission-22 loads; the flag unlocks
		// Mission-10.
		PlayerPrefs.SetInt(Scenes.DoneKeys[8], 1);
		Find<Manager>("Manager").MoveToScene_M10();
		Engine.Step(Frame);
		Assert.Equal("Mission-10", Application.loadedLevelName);
		Load("All_Missions");
		Find<Manager>("Manager").MoveToTraining();
		Engine.Step(Frame);
		Assert.Equal("Training", Application.loadedLevelName);
		Load("All_Missions");
		Find<Manager>("Manager").MoveToScene_M1();
		Engine.Step(Frame);
		Assert.Equal("Mission-1", Application.loadedLevelName);
	}

	[Fact]
	public void MissionGridShowsDoneMissions() {
		Load("All_Missions", 0, 9);
		Manager grid = Find<Manager>("Manager");
		// Each grid slot's index matches its flag: slots 0 and 9 show as done, slot 1 stays
		// locked.
		Assert.False(grid.Locked_Textures[0].activeSelf);
		Assert.True(grid.Texts[9].activeSelf);
		Assert.True(grid.Locked_Textures[1].activeSelf);
		Assert.False(grid.Texts[1].activeSelf);
		grid.Add_Complete_Image();
		// The call marks slot 0, whose flag is saved, and leaves slot 1 alone.
		Assert.True(grid.CompleteImage[0].enabled);
		Assert.False(grid.CompleteImage[1].enabled);
	}

	[Fact]
	public void MissionGridIsLeftAloneInOtherScenes() {
		Load("Main", 0, 9);
		Find<Manager>("Manager").Add_Complete_Image();
		// In Main the grid arrays stay null, and the call must not put any exception into the
		// output.
		Assert.Null(Find<Manager>("Manager").Locked_Textures);
		Assert.DoesNotContain("Exception", Output);
	}

	[Fact]
	public void ExitAndSettings() {
		Load("Main");
		Manager menu = Find<Manager>("Manager");
		menu.ExitGame();
		Assert.True(menu.ExitScreen.activeSelf);
		Assert.False(menu.MenuPanel.activeSelf || menu.SettingPanel.activeSelf);
		menu.CancelExit();
		Assert.False(menu.ExitScreen.activeSelf);
		// Cancelling shows both the menu and the setting panel, not just the menu.
		Assert.True(menu.MenuPanel.activeSelf && menu.SettingPanel.activeSelf);
		menu.PlayAnimation("SettingOpen");
		Assert.True(menu.animation.IsPlaying("SettingOpen"));
		menu.ConfirmExit();
		Assert.True(Engine.quitRequested);
		menu.MoveToSetting();
		Engine.Step(Frame);
		Assert.Equal("Setting", Application.loadedLevelName);
	}

	[Fact]
	public void SceneNavigation() {
		Load("Training");
		GameObject tank = GameObject.Find("PlayerTank");
		Find<Manager>("GameManager").RetryLevel();
		Engine.Step(Frame);
		Assert.False(tank);
		Assert.Equal("Training", Application.loadedLevelName);
		Find<ButtonManager>("ButtonManager").NextMissionButton();
		Engine.Step(Frame);
		Assert.Equal("Mission-1", Application.loadedLevelName);
		// MoveToScene puts timeScale back to 1 after a pause has left it at 0.
		Time.timeScale = 0;
		Find<Manager>("GameManager").MoveToScene("Mission-3");
		Engine.Step(Frame);
		Assert.Equal("Mission-3", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Find<ButtonManager>("ButtonManager").MoveToScene("Mission-7");
		Engine.Step(Frame);
		Assert.Equal("Mission-7", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("GoMainMenuButton", "Main")]
	[InlineData("RetryMissionButton", "Mission-5")]
	[InlineData("GoToStagesButton", "All_Stages")]
	public void LoadingScreenButtonsLoadFourSecondsLater(string button, string scene) {
		Load("Mission-5");
		Run(0.1f);
		typeof(ButtonManager).GetMethod(button).Invoke(Find<ButtonManager>("ButtonManager"), null);
		Assert.True(Active("LoadingScreen"));
		// The old scene is still up 3.9 s after the press and gone by 4.1 s.
		Run(3.9f);
		Assert.True(Active("PlayerTank"));
		Run(0.2f);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.False(Active("LoadingScreen"));
	}

	[Fact]
	public void ButtonsWithoutALoadingScreenDoNothing() {
		Load("Mission-5");
		ButtonManager buttons = Find<ButtonManager>("ButtonManager");
		// Without a loading screen none of the three buttons changes scene, even after 5 seconds.
		buttons.LoadingScreen = null;
		buttons.GoMainMenuButton();
		buttons.RetryMissionButton();
		buttons.GoToStagesButton();
		Run(5);
		Assert.True(Active("PlayerTank"));
	}

	[Fact]
	public void NoLoadPastTheEndOfTheBuildList() {
		Load("Mission-45");
		Find<ButtonManager>("ButtonManager").NextMissionButton();
		Engine.Step(Frame);
		Assert.Equal("Mission-45", Application.loadedLevelName);
		// The next mission after Mission-45 is asked for at build index 50; that load fails with a
		// logged message and Mission-45 stays.
		Assert.Contains("Scene with build index: 50 couldn't be loaded", Output);
	}

	[Fact]
	public void DeletingSavedDataSendsPlayBackToTraining() {
		Load("Training");
		// Five delete methods on three scripts must each clear both keys.
		ClearsEverySavedKey(Find<ButtonManager>("ButtonManager").DeletePrefes);
		ClearsEverySavedKey(Find<ButtonManager>("ButtonManager").DeletePF);
		Load("Main");
		ClearsEverySavedKey(Find<DeletPlayerprefs>("DeletPlayerprefs").OnMouseDown);
		ClearsEverySavedKey(Find<DeletPlayerprefs>("DeletPlayerprefs").DeletePF);
		ClearsEverySavedKey(Find<Manager>("Manager").DeletPlayerPrefs);
		Find<Manager>("Manager").GoGame();
		Engine.Step(Frame);
		Assert.Equal("Training", Application.loadedLevelName);
	}

	private static void ClearsEverySavedKey(System.Action delete) {
		// Both keys are set again before every call, so each method is checked on its own.
		PlayerPrefs.SetInt(Scenes.DoneKeys[1], 1);
		PlayerPrefs.SetInt("FirstPlayed", 1);
		delete();
		Assert.Equal(0, PlayerPrefs.GetInt(Scenes.DoneKeys[1]) + PlayerPrefs.GetInt("FirstPlayed"));
	}

	[Fact]
	public void CrouchAndShootButtons() {
		Load("Mission-1");
		Manager buttons = Find<Manager>("GameManager");
		buttons.CrouchButton();
		Assert.True(Manager.CrouchBTN);
		buttons.NoCrouchButton();
		Assert.False(Manager.CrouchBTN);
		buttons.ShootButtonPressed();
		Assert.True(Manager.ButtonPressed);
		Engine.Step(Frame);
		// The press is taken by the next frame: Mission-1's 10 shells drop to 9 and the flag is
		// cleared.
		Assert.Equal(9, TankShoot.bullets_count);
		Assert.False(Manager.ButtonPressed);
		Assert.Equal(1, Count("[sound] TankShot"));
	}

	[Fact]
	public void ShootButtonIsDroppedWhilePausedOrReloading() {
		Load("Mission-1");
		// While paused, or while Shoot_Is_Available is false, the press is dropped rather than
		// kept for later.
		pause.GameIsPaused = true;
		Find<Manager>("GameManager").ShootButtonPressed();
		Assert.False(Manager.ButtonPressed);
		pause.GameIsPaused = false;
		TankShoot.Shoot_Is_Available = false;
		Find<Manager>("GameManager").ShootButtonPressed();
		Assert.False(Manager.ButtonPressed);
	}
}
