/*
 * Exercises the enemy scripts with one behaviour per test. Each test starts either from Game.Level
 * (menu, then a level scene, with its mission started by button_next) or from Game.Fresh with
 * objects built by hand. Time passes only through Player.Wait and Player.Frame, so every position,
 * hit count and animation name is read after a known number of simulated seconds. Results are read
 * back from static counters, from captured log text counted by Game.Count, and from objects found
 * by name.
 */
using UnityEngine;
using Xunit;

public class EnemyTests {

	/// <summary>
	/// Places a bare enemy on the z axis with Animation and AudioSource, because the tests read
	/// lastPlayed and isPlaying from them. It has no behaviour until a test adds a script.
	/// </summary>
	static GameObject Enemy (string name, float z) {
		GameObject enemy = Game.Make(name, 0, 0, z);
		enemy.AddComponent<Animation>();
		enemy.AddComponent<AudioSource>();
		return enemy;
	}

	/// <summary>
	/// Makes a named object with a BoxCollider, tagged Untagged unless told otherwise. It returns
	/// the collider so a test can pass it to OnTriggerEnter or wrap it in a Collision.
	/// </summary>
	static Collider Hitter (string name, string tag = "Untagged") {
		GameObject hitter = Game.Make(name);
		hitter.tag = tag;
		return hitter.AddComponent<BoxCollider>();
	}

	[Fact]
	public void E1_Enemy2StandsOnGroundShootsWithinRangeAndStopsBeyond () {
		Game.Level(3);
		// A wide ground slab tagged scene, centred at y -5 with height 1, so its top face is at
		// -4.5, the height the enemy is expected to end at.
		GameObject ground = Game.Make("ground", 0, -5, 30);
		ground.tag = "scene";
		ground.AddComponent<BoxCollider>().size = new Vector3(100, 1, 100);
		GameObject enemy = Game.Find("enemy1");
		// After 3.1 seconds the enemy is expected to have cost one hit (10 to 9), to face -z, to
		// play Fire_standing with its sound, and to leave a fireSpark object.
		Player.Wait(3.1f);
		Assert.Equal(9, PlayerHealthScript.hitsLeft);
		Assert.Equal(-4.5f, enemy.transform.position.y, 2);
		Assert.Equal(-1, enemy.transform.forward.z, 3);
		Assert.Equal("Fire_standing", enemy.animation.lastPlayed);
		Assert.True(enemy.audio.isPlaying);
		Assert.NotNull(Game.Find("fireSpark"));
		// Moving the player 500 units away must, within a single frame, stop the firing sound and
		// remove the spark.
		Game.Find("player").transform.position = new Vector3(0, 0, 500);
		Player.Frame(Player.step);
		Assert.False(enemy.audio.isPlaying);
		Assert.Null(Game.Find("fireSpark"));
	}

	[Fact]
	public void E1_EmptyTriggerCostsOneHitOnce () {
		Game.Level(3);
		// The player is moved out of range first, so that only the trigger, not ordinary firing,
		// can cost a hit.
		Game.Find("player").transform.position = new Vector3(0, 0, 500);
		// A collider tagged empty enters twice, 3.1 seconds apart. Health ending at 9 rather than
		// 8 shows that the second entry costs nothing.
		Collider empty = Hitter("trigger", "empty");
		Game.Find("enemy1").SendMessage("OnTriggerEnter", empty);
		Player.Wait(3.1f);
		Game.Find("enemy1").SendMessage("OnTriggerEnter", empty);
		Player.Wait(3.1f);
		Assert.Equal(9, PlayerHealthScript.hitsLeft);
	}

	[Fact]
	public void E2_StillEnemyWalksUpThenFires () {
		Game.Level(3);
		// Removing the scene's enemies object leaves the hand-built enemy as the only one that can
		// shoot.
		Object.Destroy(Game.Find("enemies"));
		GameObject enemy = Enemy("still", 20);
		StillEnemy still = enemy.AddComponent<StillEnemy>();
		still.Myself = enemy.transform;
		still.farDist = 10;
		still.animationPlay = "Walk";
		// In one second the enemy moves from z 20 to 19.1, that is 0.9 units per second, while it
		// is farther than farDist 10.
		Player.Wait(1);
		Assert.Equal(19.1f, enemy.transform.position.z, 2);
		Assert.Equal("Walk", enemy.animation.lastPlayed);
		// Teleporting the enemy to z 5, inside farDist, switches it from walking to standing fire,
		// which costs one hit within 3.1 seconds.
		enemy.transform.position = new Vector3(0, 0, 5);
		Player.Wait(3.1f);
		Assert.Equal("Fire_standing", enemy.animation.lastPlayed);
		Assert.True(enemy.audio.isPlaying);
		Assert.Equal(9, PlayerHealthScript.hitsLeft);
	}

	[Fact]
	public void E3_EnemyMovementChasesWithinRange () {
		// An empty world in which the only player is a bare object tagged Player at the origin.
		Game.Fresh();
		Game.Make("player").tag = "Player";
		GameObject near = Game.Make("near", 0, 0, 8);
		near.AddComponent<EnemyMovement>();
		GameObject far = Game.Make("far", 0, 0, 20);
		far.AddComponent<EnemyMovement>();
		// After one second the enemy that started 8 away is within 7.5, while the one at 20 has
		// not moved. Any cutoff for chasing therefore lies between those distances.
		Player.Wait(1);
		Assert.InRange(Vector3.Distance(near.transform.position, Vector3.zero), 0, 7.5f);
		Assert.Equal(20, far.transform.position.z);
	}

	[Fact]
	public void E4_EnemyMovement2WalksWithinItsBand () {
		Game.Fresh();
		Game.Make("player").tag = "Player";
		GameObject near = Game.Make("near", 0, 0, 10);
		GameObject far = Game.Make("far", 0, 0, 30);
		foreach (GameObject enemy in new[] { near, far }) {
			EnemyMovement2 movement = enemy.AddComponent<EnemyMovement2>();
			// A band of 5 to 20: the enemy at 10 lies inside it and the one at 30 lies outside it.
			movement.minRange = 5;
			movement.maxRange = 20;
		}
		Player.Wait(1);
		// Inside the band the enemy covers 1 unit in the second (z 10 to 9). Outside it, the enemy
		// stays exactly where it was.
		Assert.Equal(9, near.transform.position.z, 2);
		Assert.Equal(30, far.transform.position.z);
	}

	[Fact]
	public void E5_dontShootWalksToDummyTargetUnlessStationary () {
		Game.Fresh();
		// Make's second argument is x, so the dummy stands at x 10. Its tag is spelled dumyTarget.
		Game.Make("dummy", 10).tag = "dumyTarget";
		GameObject walker = Enemy("walker", 0);
		GameObject stander = Enemy("stander", 0);
		foreach (GameObject go in new[] { walker, stander }) {
			dontShoot script = go.AddComponent<dontShoot>();
			script.Myself = go.transform;
			script.farDist = 1;
			// The two enemies differ only in isPlayerStationary, which is true only for stander.
			script.isPlayerStationary = go == stander;
		}
		Player.Wait(1);
		// In one second the walker covers 2 units toward the dummy, while the stationary one keeps
		// x 0.
		Assert.Equal(2, walker.transform.position.x, 2);
		Assert.Equal(0, stander.transform.position.x);
	}

	[Fact]
	public void E6_EnemyDotFollowsEnemyX () {
		Game.Fresh();
		// The dot starts at y 7, and the enemy at x 5, z 40. After one frame the dot is expected
		// at (5, 7, 0): it takes only x from the enemy. The vectors are compared through ToString.
		EnemyDot dot = Game.Make("dot", 0, 7).AddComponent<EnemyDot>();
		dot.enemyDot = Game.Make("enemy", 5, 0, 40).transform;
		Player.Frame(Player.step);
		Assert.Equal(new Vector3(5, 7, 0).ToString(), dot.transform.position.ToString());
	}

	[Fact]
	public void E7_ReturnFiresBulletCloneAtMostEveryHalfSecond () {
		Game.Fresh();
		EnemybulletShooter shooter = Game.Make("shooter").AddComponent<EnemybulletShooter>();
		shooter.spawner = Game.Make("spawner", 0, 1).transform;
		shooter.bullet = Game.Make("bullet").transform;
		shooter.bullet.gameObject.AddComponent<Rigidbody>();
		// The first frame starts the shooter, and the 0.6-second wait passes the half-second limit
		// before any press.
		Player.Frame(Player.step);
		Player.Wait(0.6f);
		// Two presses in the same moment give one clone, because the second press falls within
		// half a second of the first.
		Player.Press(KeyCode.Return);
		Player.Press(KeyCode.Return);
		Assert.Equal(1, Game.Objects("bullet(Clone)"));
		GameObject clone = Game.Find("bullet(Clone)");
		// The clone starts at the spawner's y of 1 and moves at 100 along z.
		Assert.Equal(100, clone.rigidbody.velocity.z);
		Assert.Equal(1, clone.transform.position.y);
		// Another 0.5 seconds later, a third press adds the second clone.
		Player.Wait(0.5f);
		Player.Press(KeyCode.Return);
		Assert.Equal(2, Game.Objects("bullet(Clone)"));
	}

	[Fact]
	public void E8_HitStopsEnemyPlaysSlowDeathAndSoundAndCountsKillOnce () {
		Game.Level(3);
		GameObject enemy = Game.Find("enemy1");
		// OnHit is called with default arguments just to run the death path. Calling it twice
		// checks that the sound plays on each call but the kill counter rises only once.
		enemy.GetComponent<hit_Body_Animation>().OnHit(default, null);
		Assert.False(enemy.GetComponent<Enemy2>().enabled);
		Assert.Equal("Die_knocked_backward", enemy.animation.lastPlayed);
		Assert.Equal(0.35f, enemy.animation["Die_knocked_backward"].speed);
		Assert.Equal(WrapMode.Once, enemy.animation.wrapMode);
		enemy.GetComponent<hit_Body_Animation>().OnHit(default, null);
		Assert.Equal(2, Game.Count("Hit sound at"));
		Assert.Equal(1, GamePlayScript.dieEnemy);
	}

	// On scene 4 the dino's death fails the level.
	[Fact]
	public void E9_DinoHitPlaysDeathAndEndsHealth () {
		Game.Level(4);
		// One frame of the running mission passes before the dino is built.
		Player.Frame(Player.step);
		GameObject dino = Enemy("dino", 40);
		// OnHit sets health to 0, and one more frame then brings up the failed dialog.
		dino.AddComponent<dinoDie>().OnHit(default, null);
		Assert.Equal("Death", dino.animation.lastPlayed);
		Assert.Equal(0, PlayerHealthScript.hitsLeft);
		Player.Frame(Player.step);
		Assert.NotNull(Game.Find("dia_missionFailed"));
	}

	[Fact]
	public void E10_CollisionsRemoveObjectsAndTruckHitFailsTask () {
		Game.Level(3);
		GameObject target = Game.Make("target");
		target.AddComponent<CollisionDetection>();
		// A Bullet-tagged hit removes the target itself, but only after a delay: it is still there
		// at 0.5 seconds and gone by 0.9.
		target.SendMessage("OnCollisionEnter", new Collision(Hitter("shot", "Bullet")));
		GameObject wall = Game.Make("wall");
		wall.AddComponent<destroyObject>();
		// destroyObject removes the other collider (rock) by 0.3 seconds and keeps the wall.
		wall.SendMessage("OnCollisionEnter", new Collision(Hitter("rock")));
		// destroy removes its own object between 0.3 and 0.5 seconds.
		Game.Make("spark").AddComponent<destroy>();
		Player.Wait(0.3f);
		Assert.Null(Game.Find("rock"));
		Assert.NotNull(Game.Find("wall"));
		Assert.NotNull(Game.Find("spark"));
		Player.Wait(0.2f);
		Assert.Null(Game.Find("spark"));
		Assert.NotNull(Game.Find("target"));
		Player.Wait(0.4f);
		Assert.Null(Game.Find("target"));
		// A collision with an untagged car is enough to fail the task, and the dialog appears
		// without a frame passing.
		collisionTruck truck = Game.Make("truck").AddComponent<collisionTruck>();
		truck.enemy = Game.Find("player");
		truck.SendMessage("OnCollisionEnter", new Collision(Hitter("car")));
		Assert.NotNull(Game.Find("dia_missionFailed"));
	}
}
