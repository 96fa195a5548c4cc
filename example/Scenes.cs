// The scenes' part, which Unity's scene files would give: the build list, and for each scene the
// objects that the scripts look up, with their inspector values. Values with no other source are the
// example's own.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code, because the engine calls Build with the level's name on
/// every load after removing the objects not kept across loads, so each reload of a mission
/// rebuilds it with the same values.
/// </summary>
public static class Scenes {

	/// <summary>Main, All_Missions, All_Stages, Setting, Training, then Mission-1 to Mission-45.</summary>
	public static readonly string[] BuildList = BuildOrder();

	/// <summary>The PlayerPrefs keys of Manager.Missions_Done_Mems: flag k is 1 once mission k+1 is done.</summary>
	public static readonly string[] DoneKeys = DoneFlags();

	/// <summary>A new run of the engine, with `scene` loaded; its scripts wake in the first frame.</summary>
	public static void Load(string scene) {
		// Boot also clears PlayerPrefs, so every DoneKeys flag reads 0 again and no mission counts
		// as done at the start of a run.
		Engine.Boot(BuildList, Build, scene);
	}

	/// <summary>The scene builder that the engine calls on each level load.</summary>
	public static void Build(string scene) {
		// Every name not matched here gets the mission layout, Training and each Mission-k alike.
		// All_Stages and Setting get only a Manager with a loading screen.
		if(scene == "Main")
			BuildMain();
		else if(scene == "All_Missions")
			BuildMissionGrid();
		else if(scene == "All_Stages" || scene == "Setting")
			MakeManager("Manager", true);
		else
			BuildMission();
	}

	private static string[] BuildOrder() {
		// Fifty slots: five menu scenes at indexes 0 to 4, then the missions, so Mission-k sits at
		// build index 4 + k, e.g. Mission-1 at 5 and Mission-45 at 49.
		string[] names = new string[50];
		names[0] = "Main";
		names[1] = "All_Missions";
		names[2] = "All_Stages";
		names[3] = "Setting";
		names[4] = "Training";
		for(int mission = 1; mission <= 45; mission++)
			names[4 + mission] = "Mission-" + mission;
		return names;
	}

	private static string[] DoneFlags() {
		// Index k names mission k + 1: keys[0] is "Mission1_Done" and keys[44] is
		// "Mission45_Done".
		string[] keys = new string[45];
		for(int k = 0; k < keys.Length; k++)
			keys[k] = "Mission" + (k + 1) + "_Done";
		return keys;
	}

	private static void BuildMain() {
		Manager manager = MakeManager("Manager", true);
		// ExitScreen starts inactive, so GameObject.Find cannot see it until it is activated; the
		// two panels start active.
		manager.ExitScreen = Make("ExitScreen", null, false);
		manager.MenuPanel = Make("MenuPanel");
		manager.SettingPanel = Make("SettingPanel");
		AdsManager ads = Make("AdsManager").AddComponent<AdsManager>();
		// The ad objects are prefabs, out of the scene, so they get no frame messages until
		// something instantiates them.
		ads.IntAds = Prefab("IntAds", "IntAds");
		ads.IntAdsVideo = Prefab("IntAdsVideo", "IntAdsVideo");
		Make("AudioListenerManager").AddComponent<AudioListenerManager>().Audio_Listener = Prefab("Audio_Listener", "AudioListener").transform;
		Make("AllSounds").AddComponent<AllSounds>().gameObject.AddComponent<AudioSource>();
		Make("DeletPlayerprefs").AddComponent<DeletPlayerprefs>();
	}

	private static void BuildMissionGrid() {
		Manager manager = MakeManager("Manager", true);
		// One lock and one label per mission, with index k for mission k + 1 as in DoneKeys. The
		// labels start inactive.
		manager.Locked_Textures = new GameObject[45];
		manager.Texts = new GameObject[45];
		for(int k = 0; k < 45; k++) {
			manager.Locked_Textures[k] = Make("Locked-" + (k + 1));
			manager.Texts[k] = Make("Text-" + (k + 1), null, false);
		}
		// Nine CompleteImage entries, each with its Image switched off.
		manager.CompleteImage = new Image[9];
		for(int k = 0; k < 9; k++) {
			manager.CompleteImage[k] = Make("Complete-" + (k + 1)).AddComponent<Image>();
			manager.CompleteImage[k].enabled = false;
		}
	}

	private static void BuildMission() {
		// HUD is the root of the overlay. Activity follows parents through activeInHierarchy, so
		// deactivating HUD hides everything under it from Find and from the frame loop.
		Transform hud = Make("HUD").transform;
		GameObject firstGroup = Make("FirstGroupTex", hud);
		GameObject secondGroup = Make("SecondGroupTex", hud);
		GameObject texturesAndTexts = Make("Can_TexturesAndTexts", hud);
		Transform board = texturesAndTexts.transform;

		GameObject tank = Make("PlayerTank");
		// FindWithTag("Me") returns this tank while it is active; the enemy carries T-90.
		tank.tag = "Me";
		AudioSource tankAudio = tank.AddComponent<AudioSource>();
		tank.AddComponent<Animation>();
		tank.AddComponent<Rigidbody>();
		// Radius 3 makes the tank a target for Physics.Raycast, which tests sphere colliders
		// alone.
		tank.AddComponent<SphereCollider>().radius = 3;
		// Make sets world positions. The tank stands at the origin, so these points are also its
		// local offsets: 2 to 2.5 units up and 3 to 4.5 ahead.
		Make("madfa3y", tank.transform, true, new Vector3(0, 2, 4));
		Make("madfa3yExp", tank.transform, true, new Vector3(0, 2, 4.5f));
		Make("rashash", tank.transform, true, new Vector3(0.5f, 2.5f, 3));
		Make("rashashExp", tank.transform, true, new Vector3(0.5f, 2.5f, 3.5f));
		GameObject cameraObject = Make("TankCamera", tank.transform, true, new Vector3(0, 4, -8));
		Camera tankCamera = cameraObject.AddComponent<Camera>();
		cameraObject.AddComponent<Animation>();

		Health health = tank.AddComponent<Health>();
		health.Failed_Panel = Make("Failed_Panel", hud, false);
		health.Health_Bar = Make("HealthBar", board).AddComponent<Image>();
		health.cam = cameraObject.transform;
		health.First_VaHealthT90 = 0.1f;
		health.Second_VaHealthT90 = 0.25f;
		health.Mine_Exp = Prefab("Mine_Exp", "Untagged");
		health.Can_TexturesAndTexts = texturesAndTexts;
		health.First_GroupTex = firstGroup;
		health.Second_GroupTex = secondGroup;
		health.Health_UsingTimeText = MakeText("RepairsText", board, "0");
		health.Fire_Exp = Prefab("Fire_Exp", "Untagged").transform;
		// The three emitters are children of the tank, so they are unloaded with it, while the
		// explosions above are prefabs outside the scene.
		health.FireOutcore = Make("FireOutcore", tank.transform).AddComponent<ParticleEmitter>();
		health.FireIncore = Make("FireIncore", tank.transform).AddComponent<ParticleEmitter>();
		health.FireSmoke = Make("FireSmoke", tank.transform).AddComponent<ParticleEmitter>();
		health.audioSource = tankAudio;
		health.missionFailedAud = Clip("MissionFailed");

		TankShoot shoot = tank.AddComponent<TankShoot>();
		// Shell adds a Rigidbody, and Instantiate copies it onto each fired clone.
		shoot.Bullet = Shell("Bullet");
		shoot.fire_position = Make("FirePosition", tank.transform, true, new Vector3(0, 2, 5)).transform;
		shoot.exp_position = Make("ExpPosition", tank.transform, true, new Vector3(0, 2, 5.5f)).transform;
		shoot.Fire_exp = Prefab("Fire_exp", "Untagged").transform;
		shoot.Shoot_Sound = Clip("TankShot");
		shoot.Reload_Sound = Clip("Reload");
		shoot.Missle_Bar = Make("MissleBar", board).AddComponent<Image>();
		// Both texts start empty. Program's Report prints the shells text every 50 frames.
		shoot.Bullets_Num_UiText = MakeText("BulletsText", board, "");
		shoot.Missles_Using_Time_Text = MakeText("ReserveText", board, "");

		mytankattack attack = tank.AddComponent<mytankattack>();
		attack.Talqa = Shell("Talqa").transform;
		attack.TalqaEexp = Prefab("TalqaEexp", "Untagged").transform;
		attack.TalqaSound = Clip("MachineGun");
		attack.QazifaSound = Clip("Rocket");
		attack.madfa3Eexp = Prefab("madfa3Eexp", "Untagged").transform;
		attack.qazifaty = Shell("Qazifa").transform;
		attack.shootTexture = Make("ShootTexture", board).AddComponent<GUITexture>();
		// HitTest takes x from 800 up to but not including 920, and y from 40 up to but not
		// including 160. A touch at (850, 100) hits this button; one at (1000, 100) hits the fire
		// button at x 940 to 1059.
		attack.shootTexture.pixelInset = new Rect(800, 40, 120, 120);
		attack.shootFireTexture = Make("ShootFireTexture", board).AddComponent<GUITexture>();
		attack.shootFireTexture.pixelInset = new Rect(940, 40, 120, 120);
		// Reads curNum's field value now, before the first Step runs any Awake or Start.
		attack.BombText = MakeText("BombText", board, "" + attack.curNum);
		tank.AddComponent<TankControlling>();

		ButtonManager buttons = Make("ButtonManager").AddComponent<ButtonManager>();
		buttons.LoadingScreen = Make("LoadingScreen", hud);
		buttons.FirstGroupTex = firstGroup;
		buttons.SecondGroupTex = secondGroup;
		buttons.ZoomScreen = Make("ZoomScreen", hud, false);
		buttons.TankCamera = tankCamera;
		Make("Coins").AddComponent<Coins>().AllCoinsText = MakeText("CoinsText", board, "");
		// A second Manager holds the same DoneKeys, but no loading screen is made for it.
		MakeManager("GameManager", false);
		BuildEnemy(new Vector3(0, 0, 40));
	}

	/// <summary>An enemy tank facing the player at the origin, within its fire range.</summary>
	private static void BuildEnemy(Vector3 position) {
		GameObject enemy = Make("EnemyTank", null, true, position);
		enemy.tag = "T-90";
		// LookRotation(back) turns (0, 0, 1) to (0, 0, -1), so the enemy at z 40 faces the origin.
		// The turret and fire position copy this rotation explicitly below.
		enemy.transform.rotation = Quaternion.LookRotation(Vector3.back);
		enemy.AddComponent<Rigidbody>();
		enemy.AddComponent<SphereCollider>().radius = 3;
		moveTank ai = enemy.AddComponent<moveTank>();
		ai.audioSource = enemy.AddComponent<AudioSource>();
		// The player at the origin is 40 units away, inside this range of 60.
		ai.TankFireRange = 60;
		ai.turret = Make("Turret", enemy.transform, true, position + new Vector3(0, 2, 0)).transform;
		ai.turret.rotation = enemy.transform.rotation;
		// For this enemy this gives (0, 2, 36), 2 up and 4 toward the player. It is about 4.5
		// units from the enemy's centre, outside its own radius-3 sphere.
		ai.firePosition = Make("FirePosition", ai.turret, true, position + new Vector3(0, 2, -4)).transform;
		ai.firePosition.rotation = enemy.transform.rotation;
		ai.missle = Shell("Missle");
		// Instantiate copies the tag and every component except Transform, so each fired missile
		// carries the TankBullet tag, an AudioSource and a SphereCollider.
		ai.missle.tag = "TankBullet";
		ai.missle.AddComponent<AudioSource>();
		ai.missle.AddComponent<SphereCollider>();
		ai.FireExp = Prefab("FireExp", "Untagged").transform;
		ai.BulletSound = Clip("EnemyShot");
		ai.Distance_Aud = Clip("EnemyInRange");
	}

	/// <summary>
	/// Every Manager gets the same DoneKeys array by reference, plus an AudioSource and an
	/// Animation on its object. A requested LoadingScreen is made at root level.
	/// </summary>
	private static Manager MakeManager(string name, bool loadingScreen) {
		GameObject holder = Make(name);
		Manager manager = holder.AddComponent<Manager>();
		holder.AddComponent<AudioSource>();
		holder.AddComponent<Animation>();
		manager.Missions_Done_Mems = DoneKeys;
		if(loadingScreen)
			manager.LoadingScreen = Make("LoadingScreen");
		return manager;
	}

	/// <summary>
	/// The GameObject constructor puts the object into the scene. An inactive object, and any child
	/// under it, is skipped by Find and by the frame loop.
	/// </summary>
	private static GameObject Make(string name, Transform parent = null, bool active = true, Vector3 position = default) {
		GameObject made = new GameObject(name);
		made.transform.parent = parent;
		made.transform.position = position;
		made.SetActive(active);
		return made;
	}

	private static Text MakeText(string name, Transform parent, string text) {
		Text label = Make(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// The tag is set while the object is still in the scene. Engine.Prefab then takes it out, and
	/// each Instantiate clone copies the tag.
	/// </summary>
	private static GameObject Prefab(string name, string tag) {
		GameObject prefab = new GameObject(name);
		prefab.tag = tag;
		return Engine.Prefab(prefab);
	}

	/// <summary>A prefab that is pushed when fired.</summary>
	private static GameObject Shell(string name) {
		// The Rigidbody is added after the object leaves the scene; clones still get it.
		GameObject prefab = Prefab(name, "Untagged");
		prefab.AddComponent<Rigidbody>();
		return prefab;
	}

	private static AudioClip Clip(string name) {
		// The name is what AudioSource prints for each sound played.
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}
}
