/*
 * Checks the enemy tank in the Training scene, where it stands at 0, 0, 40. Meet reloads the
 * scene, places the player, sets the enemy's move type and static flag, then steps one frame so
 * the scripts wake with those settings. Each test then moves time on with Run, measures travel
 * with Driven and counts sound lines in the captured output. That output keeps growing across
 * reloads within a test, so later counts include earlier ones.
 */
using UnityEngine;
using Xunit;

/// <summary>The enemy tank sees, fires at and drives toward the player.</summary>
public class EnemyTankTests : Frames {

	/// <summary>
	/// Looked up by name on every use, so after each reload it gives the newly loaded tank.
	/// </summary>
	private static moveTank Enemy => Find<moveTank>("EnemyTank");

	/// <summary>A mission with the player placed at `player` (the enemy stands at 0, 0, 40, facing it).</summary>
	private static void Meet(Vector3 player, int moveType = 0, bool staticTank = false) {
		Scenes.Load("Training");
		GameObject.Find("PlayerTank").transform.position = player;
		Enemy.moveType = moveType;
		Enemy.StaticTank = staticTank;
		Engine.Step(Frame);
	}

	/// <summary>A sphere that blocks the enemy's view where it stands between the two tanks.</summary>
	private static void Wall(Vector3 at) {
		GameObject wall = new GameObject("Wall");
		wall.transform.position = at;
		wall.AddComponent<SphereCollider>().radius = 5;
	}

	/// <summary>
	/// Straight-line distance between start and end, not the path length; Run turns 1 second into
	/// 50 frames.
	/// </summary>
	private static float Driven(float seconds) {
		Vector3 start = Enemy.transform.position;
		Run(seconds);
		return (Enemy.transform.position - start).magnitude;
	}

	[Fact]
	public void EnemySeesTurnsAndFiresEveryReload() {
		// The player stands about 44.7 units away (20 across, 40 along z) and is shot at within
		// the first frame.
		Meet(new Vector3(20, 0, 0));
		Assert.Equal(-11, Enemy.rigidbody.centerOfMass.y);
		Assert.Same(GameObject.Find("PlayerTank").transform, Enemy.player);
		Assert.True(Enemy.turret.forward.x > 0.001f);
		GameObject missle = GameObject.Find("Missle(Clone)");
		Assert.Equal((Enemy.firePosition.forward * 5000).z, missle.rigidbody.force.z, 1);
		Assert.Equal((Enemy.firePosition.forward * 5000).x, missle.rigidbody.force.x, 1);
		Assert.True(System.Numerics.Vector3.Dot(missle.rigidbody.force, Enemy.player.position - Enemy.transform.position) > 0);
		Assert.True(Active("FireExp(Clone)"));
		Assert.Equal(1, Count("[sound] EnemyShot on EnemyTank"));
		// 145 more frames bring no second shot and 10 more do, so the reload ends between 2.9 and
		// 3.1 seconds.
		Run(2.9f);
		Assert.Equal(1, Count("[sound] EnemyShot"));
		Run(0.2f);
		Assert.Equal(2, Count("[sound] EnemyShot"));
	}

	[Fact]
	public void NoShotOutOfRangeOrSight() {
		Meet(new Vector3(0, 0, -30));
		Run(1);
		Assert.Equal(0, Count("[sound] EnemyShot"));
		Scenes.Load("Training");
		// No Meet here, so the player keeps the scene's own position and the enemy its scene move
		// type.
		Wall(new Vector3(0, 0, 20));
		Run(1);
		Assert.Equal(0, Count("[sound] EnemyShot"));
		Assert.False(Enemy.seePlayer);
	}

	[Fact]
	public void WarningSoundAtMostOnceIn18SecondsAndNoneOnceDead() {
		Meet(new Vector3());
		// With the player 40 units off, the warning repeats after 18 seconds: 17.9 s give one,
		// 18.1 s give two.
		Run(17.9f);
		Assert.Equal(1, Count("[sound] EnemyInRange"));
		Run(0.2f);
		Assert.Equal(2, Count("[sound] EnemyInRange"));
		Meet(new Vector3(0, 0, -100));
		Find<Health>("PlayerTank").ChangeHealth(-1);
		Engine.Step(Frame);
		int shots = Count("[sound] EnemyShot");
		GameObject.Find("PlayerTank").transform.position = new Vector3();
		Run(1);
		Assert.Equal(2, Count("[sound] EnemyInRange"));
		Assert.Equal(shots, Count("[sound] EnemyShot"));
	}

	[Fact]
	public void MovementByMoveType() {
		Meet(new Vector3(0, 0, -1000));
		Assert.True(Driven(1) > 1);
		Meet(new Vector3());
		Assert.Equal(0, Driven(1));
		Meet(new Vector3(30, 0, -100), 1);
		Assert.True(Driven(1) > 1);
		Assert.True(Enemy.transform.forward.x > 0.001f);
		Meet(new Vector3(), 1);
		Run(0.1f);
		Assert.Equal(0, Driven(1));
		Meet(new Vector3(), 2);
		Assert.True(Driven(1) > 1);
		Meet(new Vector3(), 2, true);
		Assert.Equal(0, Driven(1));
		Meet(new Vector3(0, 0, -1000), 0, true);
		Assert.Equal(0, Driven(1));
		Meet(new Vector3(0, 0, -100), 1);
		// The clone at 100, 0, 40 has the wall at 50, 0, -30 exactly halfway to the player at 0,
		// 0, -100, yet it still drives.
		GameObject other = (GameObject)Object.Instantiate(Enemy.gameObject, new Vector3(100, 0, 40), Enemy.transform.rotation);
		Wall(new Vector3(50, 0, -30));
		Vector3 start = other.transform.position;
		Assert.InRange(Driven(1), 1.5f, 2.5f);
		Assert.True((other.transform.position - start).magnitude > 1);
	}

	[Fact]
	public void ContactBacksOffThenTurnsThenDrivesOn() {
		Meet(new Vector3(), 2);
		GameObject other = new GameObject("Tree");
		Enemy.OnCollisionEnter(new Collision(other));
		Assert.False(Enemy.TranslateBack);
		other.tag = "Building";
		Enemy.OnCollisionEnter(new Collision(other));
		float z = Enemy.transform.position.z;
		Run(1.9f);
		// Facing -z, the tank gains over 7 units of z in 1.9 s without turning, so it is moving
		// backward.
		Assert.True(Enemy.transform.position.z > z + 7);
		Assert.Equal(-1, Enemy.transform.forward.z, 3);
		Run(1);
		Assert.True(Enemy.transform.forward.z > -0.999f);
		Assert.True(Enemy.TranslateBack);
		Run(2.2f);
		Assert.False(Enemy.TranslateBack || Enemy.TasadomDone);
		Assert.Equal(2, Enemy.speed);
		Assert.True(Driven(1) > 1);
	}

	[Fact]
	public void HeightAdjustedFrom6Point5Up() {
		Meet(new Vector3());
		Enemy.transform.position = new Vector3(0, 7, 40);
		Enemy.AdjustTankPos_y();
		Assert.Equal(6, Enemy.transform.position.y);
		Enemy.transform.position = new Vector3(0, 6.4f, 40);
		Enemy.AdjustTankPos_y();
		Assert.Equal(6.4f, Enemy.transform.position.y);
	}
}
