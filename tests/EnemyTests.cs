/*
 * Checks the ordinary enemy scripts in the stub scene: shooters with their rates, range and
 * spread, movers and turners, lasers, laser particles and the shield. Each test builds its objects
 * by hand, steps Scene.Frame, and reads clone counts, velocities, line positions, rotations and
 * ignored collision pairs.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
	/// <summary>
	/// Each shooter is set up the same way: a Muzzle child at its x, the player, the Shot prefab's
	/// body, and an EnemyTrackPlayer turned to the player. The fields are set through dynamic
	/// because T is only known to have them by name; a T without one fails at run time.
	/// </summary>
	static T Shooter<T>(float x, Transform player) where T : MonoBehaviour, new()
	{
		var shooter = Obj(typeof(T).Name, x: x);
		var muzzle = Obj("Muzzle", x: x);
		muzzle.transform.parent = shooter.transform;
		dynamic script = shooter.AddComponent<T>();
		(script.target, script.player, script.ProjectileTest) = (muzzle.transform, player, Shot().rigidbody2D);
		var track = shooter.AddComponent<EnemyTrackPlayer>();
		track.target = player;
		return script;
	}

	[Fact]
	public void ShootersFireAlongTheirForwardAtThePlayerInRange()
	{
		var player = Obj("Player_Sphere", "Player", 5, 0).transform;
		var shooter = Shooter<ShooterTest>(0, player);
		// A timer of 10 gives one shot within 11 frames and the next on frame 22. The shot flies
		// along +x toward the player at x 5, faster than 7.9.
		shooter.firingtimer = 10;
		Scene.Frames(11);
		Assert.Equal(1, Count("Shot(Clone)"));
		var shot = GameObject.Find("Shot(Clone)");
		Assert.True(shot.rigidbody2D.velocity.x > 7.9f && Mathf.Abs(shot.rigidbody2D.velocity.y) < 1e-3f);
		Scene.Frames(10);
		Assert.Equal(1, Count("Shot(Clone)"));
		Scene.Frame();
		Assert.Equal(2, Count("Shot(Clone)"));
		// The first shot is gone on frame 190. After that a timer of 100000 stops fire, and 180
		// frames later every shot has expired.
		Scene.Frames(189 - 22);
		Assert.NotNull(shot.rigidbody2D);
		Scene.Frame();
		Assert.True(shot == null);
		shooter.firingtimer = 100000;
		Scene.Frames(180);
		Assert.Equal(0, Count("Shot(Clone)"));

		var far = Obj("Far", "Player", -20, 0).transform;
		var idle = Shooter<ShooterTest>(0, far);
		var aimless = Shooter<ShooterTestInaccurate>(0, player);
		(idle.firingtimer, aimless.firingtimer, aimless.firingArc) = (1, 1, 0.2f);
		Scene.Frames(30);
		Assert.Equal(15, Count("Shot(Clone)"));
		foreach (var s in Live("Shot(Clone)"))
			Assert.True(s.rigidbody2D.velocity.x > 2.9f && Mathf.Abs(s.rigidbody2D.velocity.y) <= 0.2f * 3 + 1e-3f);
		Scene.Frames(180);
		Assert.Equal(90, Count("Shot(Clone)"));
	}

	[Fact]
	public void DirectionalShooterFiresAlongItsSetDirectionWhateverThePlayer()
	{
		var shooter = Obj("Directional");
		var muzzle = Obj("Muzzle");
		var script = shooter.AddComponent<DirectionalShooting>();
		(script.target, script.ProjectileTest, script.firinglimit) = (muzzle.transform, Shot().rigidbody2D, 5);
		// With a limit of 5, two shots come in 12 frames, each at (3, 0, 0) whatever the player.
		// The first is gone 180 frames later.
		Scene.Frames(12);
		var shots = Live("Shot(Clone)");
		Assert.Equal(2, shots.Length);
		Near(new Vector3(3, 0, 0), shots[0].rigidbody2D.velocity);
		Scene.Frames(180);
		Assert.True(shots[0] == null);
	}

	[Fact]
	public void MoversLookBounceSpinAndTurnOnHit()
	{
		// From (3, 0) to (0, 4) the vector is (-3, 4), so after 200 frames the looker's forward is
		// (-0.6, 0.8, 0).
		var target = Obj("Target", x: 0, y: 4);
		var looker = Obj("Looker", x: 3, y: 0).AddComponent<EnemyTrackPlayer>();
		looker.target = target.transform;
		var mover = Obj("Mover").AddComponent<Enemy_Move_Linear>();
		// limitOne of 1 keeps the mover swinging between about x -1 and x 1.
		mover.limitOne = 1;
		var spinner = Obj("Spinner").AddComponent<Laser_Rotation>();
		var turner = Obj("Turner").AddComponent<RotateOnHit>();
		turner.rotate = 1;
		float low = 0, high = 0;
		for (int i = 0; i < 200; i++)
		{
			Scene.Frame();
			low = System.Math.Min(low, mover.transform.position.x);
			high = System.Math.Max(high, mover.transform.position.x);
		}
		Near(new Vector3(-3, 4, 0).normalized, looker.transform.rotation * Vector3.forward);
		Assert.InRange(low, -1.05f, -0.99f);
		Assert.InRange(high, 0.99f, 1.05f);
		// The expected spin is 10 degrees a second over 200 frames of 1/60 second, about 33.3
		// degrees about y.
		double angle = 10 * 200 / 60.0 * System.Math.PI / 180;
		Near(new Vector3((float)System.Math.Sin(angle), 0, (float)System.Math.Cos(angle)), spinner.transform.rotation * Vector3.forward);

		Vector3 facing = turner.transform.rotation * Vector3.up;
		Assert.True(Mathf.Abs(facing.x * facing.y) < 1e-4f);
		// A turn takes 90 frames and ends with up turned a quarter counterclockwise, so (x, y)
		// goes to (-y, x).
		turner.rotating = true;
		Scene.Frames(89);
		Assert.True(turner.rotating);
		Scene.Frame();
		Assert.False(turner.rotating);
		Near(new Vector3(-facing.y, facing.x, 0), turner.transform.rotation * Vector3.up);
	}

	[Fact]
	public void LasersDrawToWhatTheyTouchAndLaserParticlesDestroy()
	{
		var beam = Obj("Beam", x: 1, y: 0);
		var line = beam.AddComponent<LineRenderer>();
		var laser = beam.AddComponent<LaserTest>();
		laser.Impact = Prefab("Impact");
		var wall = Obj("Wall", "Untagged", 1, 3);
		var enemy = Obj("Enemy", "Enemy", 1, 2);
		foreach (var go in new[] { wall, enemy }) go.AddComponent<Collider2D>();
		Scene.Frame();
		Near(new Vector3(1, 0, 0), line.GetPosition(0));
		// With nothing touched, the line runs from the beam to 5000 units up. A touched wall ends
		// it at the wall's y of 3, and leaving restores 5000.
		Near(new Vector3(1, 5000, 0), line.GetPosition(1));
		beam.SendMessage("OnTriggerEnter2D", wall.collider2D);
		Near(new Vector3(1, 3, 0), line.GetPosition(1));
		beam.SendMessage("OnTriggerExit2D", wall.collider2D);
		Near(new Vector3(1, 5000, 0), line.GetPosition(1));
		// A touched Enemy is destroyed with one Impact, and the line runs on to 5000 once the
		// enemy is gone.
		beam.SendMessage("OnTriggerEnter2D", enemy.collider2D);
		Scene.Frame();
		Assert.Null(GameObject.Find("Enemy"));
		Assert.Equal(1, Count("Impact(Clone)"));
		Near(new Vector3(1, 5000, 0), line.GetPosition(1));

		var node = Obj("Node", x: -2, y: 1);
		var link = node.AddComponent<LineRenderer>();
		node.AddComponent<Node1Script>().Node2 = Obj("Node2", x: 4, y: 1);
		Scene.Frame();
		Near(new Vector3(-2, 1, 0), link.GetPosition(0));
		Near(new Vector3(4, 1, 0), link.GetPosition(1));

		var particles = Obj("LaserParticles");
		var system = particles.AddComponent<ParticleSystem>();
		particles.AddComponent<ObjDeathOnLaser>();
		GameObject Child(string parentName, string tag)
		{
			var parent = Obj(parentName);
			parent.AddComponent<Rigidbody2D>();
			var child = Obj(parentName + " Part", tag);
			child.transform.parent = parent.transform;
			return child;
		}
		var proj = Child("Shot", "EnemyProj");
		var body = Child("Body", "Enemy3D");
		var missed = Child("Missed", "EnemyProj");
		// Only Shot and Body get collision events. Missed gets the message too but, having no
		// event, is left whole.
		system.AddCollisionEvent(proj, proj.transform.position);
		system.AddCollisionEvent(body, body.transform.position);
		foreach (var hit in new[] { proj, body, missed }) particles.SendMessage("OnParticleCollision", hit);
		Scene.Frame();
		// A hit EnemyProj loses its part and its parent's Rigidbody2D while the parent stays; a
		// hit Enemy3D takes its whole parent with it.
		Assert.Null(GameObject.Find("Shot Part"));
		Assert.NotNull(GameObject.Find("Shot"));
		Assert.Null(GameObject.Find("Shot").rigidbody2D);
		Assert.Null(GameObject.Find("Body"));
		Assert.Null(GameObject.Find("Body Part"));
		Assert.NotNull(GameObject.Find("Missed Part"));
		Assert.NotNull(GameObject.Find("Missed").rigidbody2D);

		var shielded = Obj("Shielded");
		shielded.AddComponent<Collider2D>();
		var shield = Obj("Shield");
		shield.transform.parent = shielded.transform;
		shield.AddComponent<Shield_Script>();
		var enemyLaser = Obj("EnemyLaser", "EnemyLaser");
		var shot = Obj("Shot", "EnemyProj");
		foreach (var go in new[] { enemyLaser, shot }) go.AddComponent<Collider2D>();
		// The shield makes an EnemyLaser ignore the shield's parent's collider, but not an
		// EnemyProj shot.
		shield.SendMessage("OnTriggerEnter2D", enemyLaser.collider2D);
		shield.SendMessage("OnTriggerEnter2D", shot.collider2D);
		Assert.True(Physics2D.GetIgnoreCollision(enemyLaser.collider2D, shielded.collider2D));
		Assert.False(Physics2D.GetIgnoreCollision(shot.collider2D, shielded.collider2D));
	}
}
