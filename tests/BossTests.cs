/*
 * Builds each boss by hand in the stub scene and gives its script prefabs made with Prefab. It
 * then steps Scene.Frame one 1/60-second frame at a time. At set frames it checks clone counts,
 * animator parameters, positions, tracking and the loaded level. Hit stands for a projectile
 * reaching a boss part by sending the collision message straight to it, so no physics is needed.
 * The frame counts in the asserts pin each boss's timers to the exact frame.
 */
using UnityEngine;
using Xunit;

public class BossTests : SceneTest
{
	static GameObject Hit(GameObject boss, string message = "OnTriggerEnter2D")
	{
		// The projectile is tagged EnemyProj and is moving, with a collider to pass in the
		// message. The caller keeps it so it can later check whether the boss destroyed it; the
		// stub's == null reports that once the end of the frame removes it.
		var proj = Obj("Proj", "EnemyProj");
		proj.AddComponent<Collider2D>();
		proj.AddComponent<Rigidbody2D>().velocity = new Vector2(3, 0);
		boss.SendMessage(message, proj.collider2D);
		return proj;
	}

	// A chain of parents above the part that takes the hits, as the boss prefabs nest it.
	static GameObject Nested(string root, int depth, out GameObject top)
	{
		// With root Boss1 and depth 3 the chain is Boss1, Boss1 Part0, Boss1 Part1, Boss1 Part2.
		// The last one is returned and the root goes out through top; depth 0 returns the root
		// itself.
		top = Obj(root);
		var part = top;
		for (int i = 0; i < depth; i++)
		{
			var child = Obj(root + " Part" + i);
			child.transform.parent = part.transform;
			part = child;
		}
		return part;
	}

	[Fact]
	public void BossOneTakesFiveHitsWithInvulnerabilityThenLoadsLevelOne()
	{
		var part = Nested("Boss1", 3, out var root);
		var animator = root.AddComponent<Animator>();
		// The firingtimer values of these two shooters show when the boss pauses and restarts
		// their fire, as the asserts below check.
		var arms = new ShooterTest[2];
		int a = 0;
		foreach (var name in new[] { "ArmShooterL", "ArmShooterR" })
		{
			arms[a] = Obj(name).AddComponent<ShooterTest>();
			(arms[a].target, arms[a++].ProjectileTest) = (root.transform, Shot().rigidbody2D);
		}
		var body = Obj("BossTPose").AddComponent<Enemy_Move_Linear>();
		var boss = part.AddComponent<Boss01_IsHit>();
		(boss.damaged, boss.Particles, boss.AoEDeath, boss.InvulLimit) = (Prefab("Damaged"), Prefab("Particles"), Prefab("AoE"), 20);
		Scene.Frame();
		// The first frame runs Start, which is expected to leave the left arm at 141 and the right
		// arm at 150.
		Assert.Equal((141, 150), (arms[0].firingtimer, arms[1].firingtimer));
		// Each pass deals one counted hit, from 4 HP left down to 0, and then follows the 20-frame
		// invulnerability set by InvulLimit.
		for (int hp = 4; hp >= 0; hp--)
		{
			var proj = Hit(part);
			// A second projectile in the same frame is expected to survive, because the first hit
			// has already made the boss invulnerable; only the first is destroyed.
			var ignored = Hit(part);
			Scene.Frame();
			Assert.True(proj == null);
			Assert.True(ignored != null);
			Assert.True(animator.GetBool("IsHit"));
			Assert.Equal(hp, animator.GetFloat("BossHP"));
			// After hits 1 to 5 there are that many Damaged clones, plus 30 AoE clones per hit:
			// 30, 60 and so on up to 150.
			Assert.Equal((5 - hp, 30 * (5 - hp)), (Count("Damaged(Clone)"), Count("AoE(Clone)")));
			// While invulnerable, both arms sit at 99999 and the body's speed is 0.
			Assert.Equal((99999, 99999, 0f), (arms[0].firingtimer, arms[1].firingtimer, body.speed));
			// 19 frames after the hit frame, no level has loaded yet; the next frame ends the
			// window.
			Scene.Frames(19);
			Assert.Equal("", Application.loadedLevelName);
			Scene.Frame();
			if (hp == 0) break;
			// After the window the body moves again at speed 2. One frame later the arms are
			// reset: once 2 HP or fewer remain they use 200 and 30 in place of 141 and 150.
			Assert.Equal(2f, body.speed);
			Scene.Frame();
			Assert.Equal(hp < 3 ? (200, 30) : (141, 150), (arms[0].firingtimer, arms[1].firingtimer));
		}
		// The loop breaks right after the fifth hit's window, so the level is expected to load on
		// the frame that ends it.
		Assert.Equal("Level1-01", Application.loadedLevelName);
	}

	[Fact]
	public void BossTwoRunsItsAttackCycle()
	{
		// A fixed seed makes the boss's random choices repeat from run to run, so the frame limits
		// below hold.
		Random.seed = 7;
		var parent = Obj("Boss02");
		var track = parent.AddComponent<EnemyTrackPlayer>();
		Obj("joint8");
		var bossObject = Obj("Boss02 Head");
		bossObject.transform.parent = parent.transform;
		var animator = bossObject.AddComponent<Animator>();
		var boss = bossObject.AddComponent<Boss02Script>();
		boss.ProjOrigin = bossObject.transform;
		boss.ProjectileTest = Shot().rigidbody2D;
		(boss.Laser, boss.RedOrthoPart, boss.ImpactPart) = (Prefab("Laser").transform, Prefab("RedOrtho").transform, Prefab("ImpactPart").transform);
		boss.LaserCharging = Prefab("Charging", typeof(FollowPlayerTest)).transform;
		boss.EnemySummon = Prefab("Summon", typeof(EnemyTrackPlayer)).transform;
		bool idle = false, untracked = false, fired = false;
		// Runs until every attack has shown at least once (an idle change, a shot, a laser, a
		// summon and an impact), with 20000 frames as a cap.
		for (int i = 0; i < 20000 && !(idle && fired && Count("Laser(Clone)") > 0 && Count("Summon(Clone)") > 0 && Count("ImpactPart(Clone)") > 0); i++)
		{
			// The stub Animator moves through no states, so each frame the test sets the one the
			// boss waits for: BodySlamStuck while bodyslam is set, otherwise Idle.
			animator.Play(animator.GetBool("bodyslam") ? "BodySlamStuck" : "Idle");
			Scene.Frame();
			idle |= animator.GetBool("idlechange");
			fired |= Count("Shot(Clone)") > 0;
			// untracked records that the boss switched off the parent's tracking at some point.
			// The next loop waits up to 400 frames for tracking to come back.
			untracked |= !track.enabled;
		}
		Assert.True(idle && untracked);
		for (int i = 0; i < 400 && !track.enabled; i++) Scene.Frame();
		Assert.True(track.enabled);
		Assert.True(Count("RedOrtho(Clone)") >= 9);
		Assert.Equal(GameObject.Find("joint8"), GameObject.Find("Charging(Clone)").GetComponent<FollowPlayerTest>().Player);
		Assert.Equal(2, Count("Summon(Clone)"));
		foreach (var summon in Live("Summon(Clone)"))
			Assert.Equal(parent.transform, summon.GetComponent<EnemyTrackPlayer>().target);
		Assert.Equal(1, Count("ImpactPart(Clone)"));
	}

	[Fact]
	public void FiveShotsKillTheBossAndBringTheExitIn()
	{
		var part = Nested("Boss", 2, out var root);
		var hp = part.AddComponent<BossHP>();
		(hp.bosscollision, hp.exit) = (Prefab("Spark").transform, Obj("Exit", x: 40));
		Obj("Player", "Player");
		// Four hits, one per frame, leave the exit at x 40; the fifth brings it to (0, 2, -6.7)
		// along with one Spark clone per hit.
		for (int i = 0; i < 4; i++) { Hit(part); Scene.Frame(); }
		Assert.Equal(40, hp.exit.transform.position.x);
		Hit(part);
		Scene.Frame();
		Assert.Equal(5, Count("Spark(Clone)"));
		Near(new Vector3(0, 2, -6.7f), hp.exit.transform.position);
		// Counting the hit frame, 120 frames (two seconds at 1/60) pass before the Boss root is
		// gone.
		Scene.Frames(119);
		Assert.Null(GameObject.Find("Boss"));
	}

	[Fact]
	public void BossThreeFiresItsTimedPattern()
	{
		var boss = Obj("Boss3");
		int n = 0;
		foreach (char row in "ABCD")
			for (int i = 1; i <= 7; i++)
				Obj(row + i.ToString(), x: n++).transform.parent = boss.transform;
		var script = boss.AddComponent<Boss03_Script>();
		(script.projectile, script.projectileUnblockable) = (Prefab("Blockable"), Prefab("Unblockable"));
		// The first volley comes on frame 100: nothing after 99 frames, then two Blockable shots
		// after one more.
		Scene.Frames(99);
		Assert.Equal(0, Count("Blockable(Clone)"));
		Scene.Frame();
		var shots = Live("Blockable(Clone)");
		Assert.Equal(2, shots.Length);
		foreach (var shot in shots)
		{
			Vector2 v = shot.rigidbody2D.velocity;
			Assert.True(shot.transform.position.x == 13 ? v.x == 5 && v.y == 0 : shot.transform.position.x == 0 && v.x == 0 && v.y == -5);
		}
		// The shots last 179 frames: still there 178 frames after the volley, gone after one more.
		Scene.Frames(178);
		Assert.NotNull(shots[0].rigidbody2D);
		Scene.Frame();
		Assert.True(shots[0] == null);
		// This brings the total to 899 frames (99 + 1 + 178 + 1 + 620), so the four Unblockable
		// shots are expected on frame 900.
		Scene.Frames(900 - 279 - 1);
		Assert.Equal(0, Count("Unblockable(Clone)"));
		Scene.Frame();
		Assert.Equal(4, Count("Unblockable(Clone)"));
	}

	[Fact]
	public void StagedBossThreeSpawnsEmittersDimsAndBringsTheExitIn()
	{
		var boss = Obj("Boss3").AddComponent<Boss03_NewScript>();
		var parts = new ParticleSystem[4];
		for (int i = 0; i < 4; i++) parts[i] = Obj("Part" + i).AddComponent<ParticleSystem>();
		(boss.part1, boss.part2, boss.part3, boss.part4) = (parts[0].gameObject, parts[1].gameObject, parts[2].gameObject, parts[3].gameObject);
		(boss.up, boss.left, boss.down, boss.right) = (Prefab("Up"), Prefab("Left"), Prefab("Down"), Prefab("Right"));
		boss.up.transform.position = new Vector3(0, 6, 0);
		boss.proj = Prefab("Proj", typeof(Rigidbody2D), typeof(Collider2D));
		(boss.SFX, boss.exit) = (Prefab("SFX"), Obj("Exit", x: 40));
		Scene.Frames(300);
		Assert.Equal(20, parts[0].emissionRate);
		// The shot comes from outside the arena's square of +-4.35 and is only hittable inside it.
		var shot = GameObject.Find("Proj(Clone)");
		// One frame after it appears the shot is at y 5 less 3/60, so it moves down at 3 units a
		// second. 14 more frames take it to about y 4.25, inside the square, where its collider is
		// on.
		Near(new Vector3(0, 5 - 3 / 60f, 0), shot.transform.position);
		Assert.False(shot.collider2D.enabled);
		Scene.Frames(14);
		Assert.True(shot.collider2D.enabled);
		string[] emitters = { "Up(Clone)", "Left(Clone)", "Down(Clone)", "Right(Clone)" };
		for (int stage = 1; stage <= 4; stage++)
		{
			// Destroying all four emitters ends a stage. Find gives null for any that are already
			// gone, and Destroy ignores a null reference.
			foreach (var e in emitters) Object.Destroy(GameObject.Find(e));
			Scene.Frames(2);
			// Two frames later, part4's rate has dropped by 5 for each stage: 15, 10, 5, then 0.
			Assert.Equal(20 - 5 * stage, parts[3].emissionRate);
			Scene.Frames(239);
			// 241 frames into a stage the emitters are back: Up and Left after stage 1, one more
			// each stage, all four after stage 3, and none after stage 4.
			for (int e = 0; e < 4; e++) Assert.Equal(stage < 4 && e <= stage, GameObject.Find(emitters[e]) != null);
		}
		// Once the fourth stage is cleared, the exit comes to (0, 0, -6.7) and ten SFX clones have
		// been made in all.
		Near(new Vector3(0, 0, -6.7f), boss.exit.transform.position);
		Assert.Equal(10, Count("SFX(Clone)"));
	}

	[Fact]
	public void BossFourPhasesHandOnToEachOther()
	{
		var shooter = Obj("EnemyFire").AddComponent<ShooterTest>();
		(shooter.target, shooter.ProjectileTest) = (shooter.transform, Shot().rigidbody2D);
		var phase1 = Obj("Phase1", x: 3, y: 1).AddComponent<Boss4Phase1Script>();
		var phase2 = Obj("Phase2", x: 50).AddComponent<Boss4Phase2>();
		var phase3 = Obj("Phase3", x: 60).AddComponent<Boss04Phase3Script>();
		(phase1.Phase2, phase1.EnemyFire, phase1.transition) = (phase2.gameObject, shooter.gameObject, Prefab("Transition"));
		(phase2.Phase3mid, phase2.EnemyFire, phase2.transition, phase2.Boss4Theme, phase2.Phase3Shield) =
			(phase3.gameObject, shooter.gameObject, phase1.transition, Prefab("Theme"), Prefab("Shield3"));
		(phase2.enemies1, phase2.exit, phase2.Block1x, phase2.Block2y) = (Obj("Enemies1"), Obj("Exit"), Obj("Block1x"), Obj("Block2y"));
		phase2.threeOne = Obj("ThreeOne");
		phase2.threeOne.AddComponent<Animator>().enabled = false;

		// Hold keeps a projectile in a phase's trigger. It sends the first Stay message, then one
		// Stay and one frame for each of frames, then Exit and a last frame.
		void Hold(GameObject phase, int frames)
		{
			var proj = Hit(phase, "OnTriggerStay2D");
			for (int i = 0; i < frames; i++) { phase.SendMessage("OnTriggerStay2D", proj.collider2D); Scene.Frame(); }
			phase.SendMessage("OnTriggerExit2D", proj.collider2D);
			Scene.Frame();
		}
		// No Transition is expected after two holds of two frames; one is expected after the
		// following hold of four.
		Hold(phase1.gameObject, 2);
		Hold(phase1.gameObject, 2);
		Scene.Frames(5);
		Assert.Equal(0, Count("Transition(Clone)"));
		Hold(phase1.gameObject, 4);
		Scene.Frames(200);
		Assert.Equal(1, Count("Transition(Clone)"));
		// During the handover the shared shooter is held at 1000000 and Phase2 is moved to
		// Phase1's place at (3, 1, 0). 100 frames later, Phase1 is gone.
		Assert.Equal(1000000, shooter.firingtimer);
		Near(new Vector3(3, 1, 0), phase2.transform.position);
		Scene.Frames(100);
		Assert.Null(GameObject.Find("Phase1"));

		shooter.firingtimer = 120;
		Hold(phase2.gameObject, 4);
		Scene.Frame();
		Assert.Equal(2, Count("Transition(Clone)"));
		Near(new Vector3(3, 1, -6.7f), GameObject.Find("Shield3(Clone)").transform.position);
		Assert.Equal((1, 1000000), (Count("Theme(Clone)"), shooter.firingtimer));
		// Phase2's hit removes Enemies1 and Exit, stretches Block1x along x and Block2y along y to
		// 4, and turns on ThreeOne's animator. 200 frames later Phase3 sits at (3, 1, 0).
		Assert.Null(GameObject.Find("Enemies1"));
		Assert.Null(GameObject.Find("Exit"));
		Near(new Vector3(4, 1.26f, 1.26f), GameObject.Find("Block1x").transform.localScale);
		Near(new Vector3(1.26f, 4, 1.26f), GameObject.Find("Block2y").transform.localScale);
		Assert.True(phase2.threeOne.GetComponent<Animator>().enabled);
		Scene.Frames(200);
		Near(new Vector3(3, 1, 0), phase3.transform.position);

		(phase3.Phase3Right, phase3.Phase3Left, phase3.Clouds) = (Obj("Right", x: 70), Obj("Left", x: 80), Obj("Clouds"));
		(phase3.Phase3RightShield, phase3.Phase3LeftShield, phase3.EndgamePart) = (Prefab("RightShield"), Prefab("LeftShield"), Prefab("End"));
		phase3.threeThree = Obj("ThreeThree");
		phase3.threeThree.AddComponent<Animator>().enabled = false;
		// The first hit on Phase3 brings Right in on frame 100. After 99 frames Clouds are gone
		// and Right is still at x 70; on the next frame Right stands at (3, 1, 0) with one
		// RightShield.
		Hit(phase3.gameObject);
		Scene.Frames(99);
		Assert.Null(GameObject.Find("Clouds"));
		Assert.Equal(70, phase3.Phase3Right.transform.position.x);
		Scene.Frame();
		Near(new Vector3(3, 1, 0), phase3.Phase3Right.transform.position);
		Assert.Equal(1, Count("RightShield(Clone)"));
		Scene.Frames(100);
		Assert.Equal(80, phase3.Phase3Left.transform.position.x);
		// Left waits at x 80 until the second hit. 99 frames after it, Left is in place,
		// ThreeThree's animator is on, and one LeftShield and one End clone exist.
		Hit(phase3.gameObject);
		Scene.Frames(99);
		Assert.True(phase3.threeThree.GetComponent<Animator>().enabled);
		Near(new Vector3(3, 1, 0), phase3.Phase3Left.transform.position);
		Assert.Equal((1, 1), (Count("LeftShield(Clone)"), Count("End(Clone)")));
	}

	[Fact]
	public void BossFourLeftPartChargesAndFiresItsLaserOnItsTimer()
	{
		var bossBase = Obj("Base");
		var animator = bossBase.AddComponent<Animator>();
		var track = bossBase.AddComponent<EnemyTrackPlayer>();
		var left = Obj("Left").AddComponent<Boss04Phase3LeftScript>();
		(left.Base, left.laserCharging, left.laserFiring) = (bossBase, Prefab("Charging"), Prefab("Firing"));
		int frames = 0;
		while (Count("Charging(Clone)") == 0 && frames++ < 300) Scene.Frame();
		Assert.InRange(frames, 150, 261);
		Assert.False(track.enabled);
		Assert.Equal(left.transform, GameObject.Find("Charging(Clone)").transform.parent);
		Scene.Frame();
		Assert.True(animator.GetBool("laserAttack"));
		Assert.InRange(animator.GetInteger("whichIdle"), 0, 2);
		// Firing comes 120 frames after the charge: none after the next frame and 118 more, then
		// one on the frame after, also parented to the left part.
		Scene.Frames(118);
		Assert.Equal(0, Count("Firing(Clone)"));
		Scene.Frame();
		Assert.Equal(left.transform, GameObject.Find("Firing(Clone)").transform.parent);
		// 140 frames into firing, the attack has ended and the base tracks the player again.
		Scene.Frames(140);
		Assert.False(left.laserAttack);
		Assert.True(track.enabled);
	}
}
