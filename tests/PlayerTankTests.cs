/*
 * Tests the player's tank in loaded scenes: health and repairs through Health, the main gun
 * through TankShoot and its static shell count, and rockets and the machine gun through
 * mytankattack. Key presses and screen taps are fed to Engine. Mission saves BulletsNow after the
 * scene loads but before its first frame, so start-up reads it. Thing makes an object whose tag
 * equals its name, with a radius-0.5 sphere collider, for contact and pickup calls.
 */
using UnityEngine;
using Xunit;

/// <summary>The player's tank, its camera, coins, health and guns.</summary>
public class PlayerTankTests : Frames {

	private static Health Health => Find<Health>("PlayerTank");
	private static TankShoot Gun => Find<TankShoot>("PlayerTank");
	private static mytankattack Rockets => Find<mytankattack>("PlayerTank");

	/// <summary>The mission as the player finds it: loaded, with `saved` shells carried over.</summary>
	private static void Mission(string scene, int saved) {
		Scenes.Load(scene);
		PlayerPrefs.SetInt("BulletsNow", saved);
		Engine.Step(Frame);
	}

	/// <summary>A touch that begins at (x, 50) in the next frame.</summary>
	private static void Tap(float x) {
		Engine.Touch(new Touch { phase = TouchPhase.Began, position = new Vector2(x, 50) });
		Engine.Step(Frame);
	}

	private static GameObject Thing(string tag) {
		GameObject thing = new GameObject(tag);
		thing.tag = tag;
		thing.AddComponent<SphereCollider>();
		return thing;
	}

	[Fact]
	public void CameraViewsCycle() {
		Load("Training");
		ButtonManager buttons = Find<ButtonManager>("ButtonManager");
		Animation views = GameObject.Find("TankCamera").GetComponent<Animation>();
		// Four presses go round three views and back to the first; the zoom screen shows only with
		// the first.
		string[] expected = { "TankCamFirstAnim", "TankCamSecondAnim", "TankCamThirdAnim", "TankCamFirstAnim" };
		bool[] zoom = { true, false, false, true };
		for(int press = 0; press < 4; press++) {
			buttons.SwitchTankCamera();
			Assert.True(views.IsPlaying(expected[press]));
			Assert.Equal(zoom[press], buttons.ZoomScreen.activeSelf);
		}
	}

	[Fact]
	public void CoinsShowInTheirText() {
		Load("Training");
		Coins.CoinsCount = 120;
		Engine.Step(Frame);
		Assert.Equal("   120", Find<UnityEngine.UI.Text>("CoinsText").text);
	}

	[Fact]
	public void DamageAndFire() {
		Load("Mission-1");
		Assert.Equal(1, Health.Health_Bar.fillAmount);
		Health.hitMeT90Bullet();
		// A T90 hit takes between a tenth and a quarter of a full bar, with a flash but no smoke
		// yet.
		Assert.InRange(Health.Health_Bar.fillAmount, 0.75f, 0.9f);
		Assert.True(Active("Fire_Exp(Clone)"));
		Assert.False(Health.FireSmoke.emit);
		GameObject mine = Thing("Mine-50");
		float before = Health.Health_Bar.fillAmount;
		Health.OnCollisionEnter(new Collision(mine));
		Assert.InRange(before - Health.Health_Bar.fillAmount, 0.33f, 0.5f);
		Assert.True(Active("Mine_Exp(Clone)"));
		// The mine hit also logs that Health.hideBlood could not be invoked, and the mine is gone
		// within a second.
		Assert.Contains("Trying to Invoke method: Health.hideBlood couldn't be called.", Output);
		Run(1);
		Assert.False(mine);
		// Adding 1 tops the bar up; a 100 mine then leaves 0.45 or less and lights all three
		// fires.
		Health.ChangeHealth(1);
		Health.OnCollisionEnter(new Collision(Thing("Mine-100")));
		Assert.InRange(Health.Health_Bar.fillAmount, 0f, 0.45f);
		Assert.True(Health.FireOutcore.emit && Health.FireIncore.emit && Health.FireSmoke.emit);
		Health.OnCollisionEnter(new Collision(Thing("Rock")));
		Assert.True(Active("Rock"));
	}

	[Fact]
	public void FireGoesOutAboveHalfHealth() {
		Load("Mission-1");
		// At exactly 0.5 the smoke is on; 0.51 puts out all three fires.
		Health.ChangeHealth(-0.5f);
		Assert.True(Health.FireSmoke.emit);
		Health.ChangeHealth(0.01f);
		Assert.False(Health.FireOutcore.emit || Health.FireIncore.emit || Health.FireSmoke.emit);
	}

	[Fact]
	public void NoDamageOnceDead() {
		Load("Mission-1");
		Health.MeIsDead = true;
		Health.hitMeT90Bullet();
		Assert.Equal(1, Health.Health_Bar.fillAmount);
		Assert.False(Active("Fire_Exp(Clone)"));
	}

	[Theory]
	[InlineData("Mission-1", 3)]
	[InlineData("Mission-10", 1)]
	public void RepairsRaiseTheBarAndCountDown(string scene, int repairs) {
		Load(scene);
		Assert.Equal("" + repairs, Health.Health_UsingTimeText.text);
		Health.ChangeHealth(-0.6f);
		Health.UseHealth();
		Assert.InRange(Health.Health_Bar.fillAmount, 0.48f, 0.93f);
		Assert.Equal("" + (repairs - 1), Health.Health_UsingTimeText.text);
	}

	[Fact]
	public void RepairsRefusedWhenHealthyOrNoneLeft() {
		Load("Mission-10");
		Health.ChangeHealth(-0.08f);
		// At 0.92 the repair is refused and the count stays 1; at 0.42 it is used.
		Health.UseHealth();
		Assert.Equal("1", Health.Health_UsingTimeText.text);
		Health.ChangeHealth(-0.5f);
		Health.UseHealth();
		float after = Health.Health_Bar.fillAmount;
		Health.ChangeHealth(-0.2f);
		// With no repairs left, the call leaves the bar exactly 0.2 lower than after the last
		// repair.
		Health.UseHealth();
		Assert.Equal(after - 0.2f, Health.Health_Bar.fillAmount, 4);
		Assert.Equal("0", Health.Health_UsingTimeText.text);
		Load("Training");
		Health.ChangeHealth(-0.5f);
		// In Training, a repair called at 0.5 leaves the bar as it is.
		Health.UseHealth();
		Assert.Equal(0.5f, Health.Health_Bar.fillAmount);
	}

	[Fact]
	public void MissionFailedThenRetriedAfresh() {
		Load("Mission-1");
		Health.ChangeHealth(-1);
		// Within half a second of dying there is one failure sound, the camera is detached, the
		// HUD groups are hidden and the failure panel is shown.
		Run(0.5f);
		Assert.False(TankControlling.AllowControl);
		Assert.True(Health.MeIsDead);
		Assert.Equal(1, Count("[sound] MissionFailed"));
		Assert.Null(GameObject.Find("TankCamera").transform.parent);
		Assert.False(Active("Can_TexturesAndTexts") || Active("FirstGroupTex") || Active("SecondGroupTex"));
		Assert.True(Active("Failed_Panel"));
		// Two frames after the retry, the static death and control flags are reset and the bar is
		// full.
		Find<ButtonManager>("ButtonManager").RetryMission();
		Run(0.04f);
		Assert.Equal(1, Health.Health_Bar.fillAmount);
		Assert.False(Health.MeIsDead);
		Assert.True(TankControlling.AllowControl);
		Assert.False(Active("Failed_Panel"));
		Engine.Press("f");
		Engine.Step(Frame);
		Assert.True(Health.MeIsDead);
		Assert.False(TankControlling.AllowControl);
	}

	[Fact]
	public void MainGunFiresOneShellAndReloads() {
		Mission("Mission-1", 0);
		GameObject.Find("PlayerTank").transform.rotation = Quaternion.LookRotation(new Vector3(1, 0, 0));
		Engine.Press("left ctrl");
		Engine.Step(Frame);
		GameObject shell = GameObject.Find("Bullet(Clone)");
		Assert.Equal(500, shell.rigidbody.force.x, 2);
		Assert.Equal(Find<Transform>("FirePosition").position.z, shell.transform.position.z, 3);
		Assert.True(Active("Fire_exp(Clone)"));
		Assert.True(Gun.animation.IsPlaying("MadfaAnim"));
		Assert.Equal(1, Count("[sound] TankShot on PlayerTank"));
		Assert.Equal("9", Gun.Bullets_Num_UiText.text);
		// The bar shows 0.0678 per shell plus 0.001, so 9 shells give 0.6112.
		Assert.Equal(0.0678f * 9 + 0.001f, Gun.Missle_Bar.fillAmount, 4);
		Assert.Equal(9, PlayerPrefs.GetInt("BulletsNow"));
		// With the key still held, the next shot comes between 2.6 and 2.8 seconds later.
		Run(2.6f);
		Assert.Equal(9, TankShoot.bullets_count);
		Run(0.2f);
		Assert.Equal(8, TankShoot.bullets_count);
	}

	[Fact]
	public void MainGunSilentWhenEmptyOrFrozen() {
		// Training with nothing saved has no shells; with timeScale 0, Mission-1 keeps all 10.
		Mission("Training", 0);
		Engine.Press("left ctrl");
		Run(0.1f);
		Assert.Equal(0, Count("[sound] TankShot"));
		Mission("Mission-1", 0);
		Time.timeScale = 0;
		Engine.Press("left ctrl");
		Run(0.1f);
		Assert.Equal(0, Count("[sound] TankShot"));
		Assert.Equal(10, TankShoot.bullets_count);
	}

	[Theory]
	[InlineData("Mission-1", 3, 10)]
	[InlineData("Mission-8", 10, 15)]
	[InlineData("Mission-8", 13, 13)]
	[InlineData("Training", 6, 6)]
	public void ShellsPerMission(string scene, int saved, int shells) {
		Mission(scene, saved);
		Assert.Equal(shells, TankShoot.bullets_count);
	}

	[Fact]
	public void ReserveShellsFillTheMagazineUpTo15() {
		Mission("Training", 13);
		// The reserve shows 9; three UseBullet calls move only 2 in, 13 to 15, and the reserve
		// falls to 7. Mission-1 with none saved shows a reserve of 3.
		Assert.Equal("9", Gun.Missles_Using_Time_Text.text);
		Gun.UseBullet();
		Gun.UseBullet();
		Gun.UseBullet();
		Assert.Equal(15, TankShoot.bullets_count);
		Assert.Equal("7", Gun.Missles_Using_Time_Text.text);
		Mission("Mission-1", 0);
		Assert.Equal("3", Gun.Missles_Using_Time_Text.text);
	}

	[Fact]
	public void RocketsAndMachineGun() {
		Load("Mission-1");
		// Pressing then releasing left ctrl fires one rocket, 50 to 49, with a force of 6000 along
		// z.
		Engine.Press("left ctrl");
		Engine.Step(Frame);
		Engine.Release("left ctrl");
		Engine.Step(Frame);
		Assert.Equal(49, Rockets.curNum);
		Assert.Equal(1, Count("[sound] Rocket on PlayerTank"));
		Assert.Equal(6000, GameObject.Find("Qazifa(Clone)").rigidbody.force.z, 2);
		Assert.Equal(Find<Transform>("madfa3yExp").position, GameObject.Find("madfa3Eexp(Clone)").transform.position);
		Engine.Press("z");
		Engine.Step(Frame);
		Tap(950);
		Assert.Equal(2, Count("[sound] MachineGun"));
		Assert.Equal(Find<Transform>("rashash").position, GameObject.Find("Talqa(Clone)").transform.position);
		Run(1.5f);
		// A tap at x 810 fires a rocket, 49 to 48; the two pickups then add 5 and 3, giving 56.
		Tap(810);
		Assert.Equal(48, Rockets.curNum);
		GameObject pickup = Thing("fiveRockets");
		Rockets.OnTriggerEnter(pickup.GetComponent<SphereCollider>());
		Rockets.OnTriggerEnter(Thing("threeRockets").GetComponent<SphereCollider>());
		Assert.Equal("56", Rockets.BombText.text);
		Engine.Step(Frame);
		Assert.False(pickup);
		Rockets.changeColor();
		Assert.Equal(Color.gray, Rockets.shootTexture.color);
	}

	[Fact]
	public void RocketCooldownAndEmptyRack() {
		Load("Mission-1");
		// Each round is 21 frames (20 held, 1 released), so releases come 0.42 s apart; the second
		// and third are refused.
		for(int release = 0; release < 3; release++) {
			Engine.Press("left ctrl");
			Run(0.4f);
			Engine.Release("left ctrl");
			Engine.Step(Frame);
		}
		Assert.Equal(1, Count("[sound] Rocket"));
		Run(0.7f);
		// This tap comes 78 frames, 1.56 s, after the first release and fires.
		Tap(810);
		Assert.Equal(2, Count("[sound] Rocket"));
		Rockets.curNum = 0;
		Run(2);
		// With the rack emptied a tap fires nothing; three picked up let one more go, leaving 2.
		Tap(810);
		Assert.Equal(2, Count("[sound] Rocket"));
		Rockets.OnTriggerEnter(Thing("threeRockets").GetComponent<SphereCollider>());
		Engine.Step(Frame);
		Tap(810);
		Assert.Equal(3, Count("[sound] Rocket"));
		Assert.Equal(2, Rockets.curNum);
	}
}
