/*
 * Tests the shot scripts by sending collision and trigger messages by hand, since no physics runs.
 * Trigger delivers OnTriggerEnter2D with the other object's collider, and Target makes a tagged
 * object with a collider at (3, 0). The tests cover the bullet against walls, enemies, shields,
 * rotators, reflectors and the player. They also cover a returning shot, homing and axis-locked
 * trackers, and spawned particles that walk on the axes. Outcomes are read as counts of live
 * clones by name.
 */
using UnityEngine;
using Xunit;

public class ProjectileTests : SceneTest
{
	static void Trigger(GameObject target, GameObject other) => target.SendMessage("OnTriggerEnter2D", other.collider2D);

	static GameObject Target(string name, string tag)
	{
		var target = Obj(name, tag, 3, 0);
		target.AddComponent<Collider2D>();
		return target;
	}

	[Fact]
	public void BulletHitsEnemiesReflectsAndKillsThePlayer()
	{
		var player = Player();
		// The collider stays off for 12 frames and turns on at the 13th, and pitch and volume are
		// drawn from 1–2.5 and 0.4–0.7.
		var bullet = (GameObject)Object.Instantiate(Shot());
		var collider = bullet.collider2D;
		bullet.rigidbody2D.velocity = new Vector2(1, 0);
		Scene.Frames(12);
		Assert.InRange(bullet.GetComponent<AudioSource>().pitch, 1f, 2.5f);
		Assert.InRange(bullet.GetComponent<AudioSource>().volume, 0.4f, 0.7f);
		Assert.False(collider.enabled);
		Scene.Frame();
		Assert.True(collider.enabled);

		var wall = Target("Wall", "EnemyDestroy");
		// An EnemyDestroy wall plays the bullet's sound at once and is gone within 3 frames,
		// leaving one death effect and one SFX clone.
		bullet.SendMessage("OnCollisionEnter2D", new Collision2D(wall));
		Assert.True(bullet.GetComponent<AudioSource>().isPlaying);
		Scene.Frames(3);
		Assert.Null(GameObject.Find("Wall"));
		Assert.Equal(1, Count("EnemyDeath(Clone)"));
		Assert.Equal(1, Count("SFX(Clone)"));

		// A plain enemy stops the bullet and spawns 20 AoEDeath clones. An enemy with a child
		// named GameObject is still destroyed but also plays ShieldSFX, bringing the total to 40.
		Trigger(bullet, Target("Enemy", "Enemy"));
		Scene.Frame();
		Assert.Null(GameObject.Find("Enemy"));
		Assert.Equal(Vector2.zero, bullet.rigidbody2D.velocity);
		Assert.Equal(20, Count("AoEDeath(Clone)"));
		Assert.Equal(0, Count("ShieldSFX(Clone)"));
		var shielded = Target("Shielded", "Enemy");
		Obj("GameObject").transform.parent = shielded.transform;
		Trigger(bullet, shielded);
		Scene.Frame();
		Assert.Null(GameObject.Find("Shielded"));
		Assert.Equal(1, Count("ShieldSFX(Clone)"));
		Assert.Equal(40, Count("AoEDeath(Clone)"));

		var turner = Target("Turner", "EnemyRotation");
		var rotate = turner.AddComponent<RotateOnHit>();
		// The rotation flag is set during the message itself, with no frame needed.
		Trigger(bullet, turner);
		Assert.True(rotate.rotating);

		// After a Reflector, a player hit at once does nothing; 6 frames later the hit spawns 25
		// PlayerDeath clones and one PlayerDeathPart, and sets Dying.
		Trigger(bullet, Target("Reflector", "Reflector"));
		Trigger(bullet, player.gameObject);
		Assert.Equal(0, Count("PlayerDeath(Clone)"));
		Assert.False(player.Dying);
		Scene.Frames(6);
		Trigger(bullet, player.gameObject);
		Assert.Equal(25, Count("PlayerDeath(Clone)"));
		Assert.Equal(1, Count("PlayerDeathPart(Clone)"));
		Assert.True(player.Dying);
	}

	[Fact]
	public void ReturningShotIsReplacedOnThePlayerAndKillsEnemiesAndLasers()
	{
		// Returned gets a Rigidbody2D because the Projectile field is typed as one.
		var prefab = Prefab("Homing", typeof(Rigidbody2D), typeof(Collider2D), typeof(ProjectileHomingDeath));
		var homing = prefab.GetComponent<ProjectileHomingDeath>();
		(homing.ImpactTest, homing.EnemyDeath, homing.LaserDeath) = (Prefab("Impact"), Prefab("EnemyDeath"), Prefab("LaserDeath"));
		homing.Projectile = Prefab("Returned", typeof(Rigidbody2D)).GetComponent<Rigidbody2D>();
		var shot = (GameObject)Object.Instantiate(prefab);
		var enemy = Target("Enemy", "Enemy");
		var laser = Target("Laser", "EnemyLaser");
		// After 10 frames the shot still ignores enemies and lasers; one frame later it destroys
		// the enemy and loses its Rigidbody2D.
		Scene.Frames(10);
		Trigger(shot, enemy);
		Trigger(shot, laser);
		Scene.Frame();
		Assert.NotNull(GameObject.Find("Enemy"));
		Assert.NotNull(shot.rigidbody2D);

		Trigger(shot, enemy);
		Scene.Frame();
		Assert.Null(GameObject.Find("Enemy"));
		Assert.Equal(1, Count("EnemyDeath(Clone)"));
		Assert.Null(shot.rigidbody2D);
		// LaserDeath appears at once, but the laser lasts 11 more frames and is gone on the 12th.
		Trigger(shot, laser);
		Assert.Equal(1, Count("LaserDeath(Clone)"));
		Scene.Frames(11);
		Assert.NotNull(GameObject.Find("Laser"));
		Scene.Frame();
		Assert.Null(GameObject.Find("Laser"));

		// Every collision spawns an Impact, and hitting the player also replaces the Homing clone
		// with one Returned clone.
		shot.SendMessage("OnCollisionEnter2D", new Collision2D(Target("Wall", "Untagged")));
		Assert.Equal(1, Count("Impact(Clone)"));
		shot.SendMessage("OnCollisionEnter2D", new Collision2D(Player().gameObject));
		Scene.Frame();
		Assert.Equal(2, Count("Impact(Clone)"));
		Assert.Null(GameObject.Find("Homing(Clone)"));
		Assert.Equal(1, Count("Returned(Clone)"));
	}

	[Fact]
	public void HomingShotsChaseThePlayerThenDieOrGoStillAfterACollision()
	{
		// With no Player-tagged object, the tracker removes its own object on the first frame.
		Obj("Orphan").AddComponent<HomingTest>();
		Scene.Frame();
		Assert.Null(GameObject.Find("Orphan"));

		// Seen from shots at the origin, the player at (5, 4) makes the free tracker aim with y/x
		// = 4/5, while OrthoTracking moves along x only.
		Obj("Player", "Player", 5, 4);
		GameObject Homing<T>(string name) where T : MonoBehaviour, new()
		{
			var shot = Obj(name);
			shot.AddComponent<Rigidbody2D>();
			shot.AddComponent<Collider2D>();
			dynamic script = shot.AddComponent<T>();
			script.Death = 30;
			return shot;
		}
		var free = Homing<HomingTest>("Free");
		var ortho = Homing<OrthoTracking>("Ortho");
		Scene.Frames(20);
		Vector2 v = free.rigidbody2D.velocity;
		Assert.Equal(4f / 5, v.y / v.x, 3);
		Assert.True(ortho.rigidbody2D.velocity.x > 0);
		Assert.Equal(0, ortho.rigidbody2D.velocity.y);
		// By frame 31 both speeds are at most 40/60, about 0.667; on frame 32 the free tracker
		// keeps its velocity but loses its script, and the ortho tracker's collider turns off.
		Scene.Frames(11);
		v = free.rigidbody2D.velocity;
		Assert.True(v.magnitude <= 40 / 60f + 1e-4f);
		Assert.True(ortho.rigidbody2D.velocity.magnitude <= 40 / 60f + 1e-4f);
		Scene.Frame();
		Assert.Equal(v, free.rigidbody2D.velocity);
		Assert.Null(free.GetComponent<HomingTest>());
		Assert.False(ortho.collider2D.enabled);
		// At 91 frames in all, both objects are gone.
		Scene.Frames(59);
		Assert.Null(GameObject.Find("Free"));
		Assert.Null(GameObject.Find("Ortho"));

		// After a wall hit at frame 5, each tracker keeps its collider and only slows for 120
		// frames, then stops dead and disables the collider.
		foreach (var make in new System.Func<GameObject>[] { () => Homing<HomingTest>("Free"), () => Homing<OrthoTracking>("Ortho") })
		{
			var shot = make();
			shot.rigidbody2D.drag = 1;
			Scene.Frames(5);
			shot.SendMessage("OnCollisionEnter2D", new Collision2D(Obj("Wall")));
			v = shot.rigidbody2D.velocity;
			Scene.Frames(120);
			Assert.True(shot.collider2D.enabled);
			Assert.True(shot.rigidbody2D.velocity.magnitude <= v.magnitude);
			Scene.Frame();
			Assert.Equal(Vector2.zero, shot.rigidbody2D.velocity);
			Assert.False(shot.collider2D.enabled);
		}
	}

	[Fact]
	public void OrthoParticlesSpawnInRangeWalkOnTheAxesThenStopAndDie()
	{
		var particle = Prefab("Ortho", typeof(OrthoMove90));
		var move = particle.GetComponent<OrthoMove90>();
		(move.speed, move.lowerrange, move.upperrange) = (60, 5, 5);
		var spawner = Obj("Spawner").AddComponent<OrthoSpawnScript>();
		spawner.OrthoParticle = particle;
		// One particle appears every 4 frames, within x and y of ±10 and z of -6 to 0.
		for (int k = 1; k <= 3; k++)
		{
			Scene.Frames(4);
			Assert.Equal(k, Count("Ortho(Clone)"));
			Vector3 at = Live("Ortho(Clone)")[k - 1].transform.position;
			Assert.True(at.x >= -10 && at.x <= 10 && at.y >= -10 && at.y <= 10 && at.z >= -6 && at.z <= 0);
		}
		spawner.enabled = false;

		var walker = Live("Ortho(Clone)")[0].transform;
		int still = 0;
		// Follows the first particle: moving steps must be axis-aligned, 1 long and come before
		// any still frame, and it must rest 295–300 frames before dying.
		for (int frame = 0; frame < 3400 && GameObject.Find("Ortho(Clone)") != null; frame++)
		{
			Vector3 before = walker.position;
			Scene.Frame();
			// Stops once the walker's destroyed object reads as null.
			if (walker.gameObject == null) break;
			Vector3 step = walker.position - before;
			if (step.magnitude < 1e-4f) still++;
			else Assert.True(still == 0 && Mathf.Abs(step.magnitude - 1) < 1e-3f && (Mathf.Abs(step.x) < 1e-3f || Mathf.Abs(step.y) < 1e-3f));
		}
		Assert.InRange(still, 295, 300);

		var enemies = new[] { Obj("A", "Enemy"), Obj("B", "Enemy") };
		// Both enemies present are removed within 2 frames, but an enemy made 302 frames later
		// survives.
		Obj("Cleaner").AddComponent<killbulletsTemp>();
		Scene.Frames(2);
		Assert.Null(GameObject.Find("A"));
		Assert.Null(GameObject.Find("B"));
		Scene.Frames(300);
		Obj("Late", "Enemy");
		Scene.Frames(2);
		Assert.NotNull(GameObject.Find("Late"));
	}
}
