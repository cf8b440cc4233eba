/*
 * Exercises the player controller and the camera scripts around it. Player() builds the sphere,
 * camera and path, and the tests hold keys with Input.SetKey, step frames and read velocity, clone
 * counts and PlayerPrefs. For the rail path, Step stands in for physics: before each frame it
 * sends trigger enter, stay or exit for nearby nodes, using touching as the memory of which nodes
 * were entered. StepsUntilAt repeats Step until the player rests on a given node.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
	[Fact]
	public void KeysPushThePlayerWithABoostThatGrowsToItsCapAndDecays()
	{
		// Three stored deaths: moving leaves the count alone, and Q resets it to 0.
		PlayerPrefs.SetInt("PlayerDeaths", 3);
		var player = Player();
		player.cameraDist = 4;
		var body = player.rigidbody2D;
		Input.SetKey(KeyCode.W, true);
		Scene.Frame();
		Assert.Equal(1, Count("SpawnParticle(Clone)"));
		Assert.Equal(1, Count("SpawnSFX(Clone)"));
		// On the first frame, cameraDist 4 is copied to the camera's FollowPlayer, and one spawn
		// particle and one spawn sound appear.
		Assert.Equal(4, GameObject.Find("Main Camera").GetComponent<FollowPlayer>().distance);
		// The first W frame adds 2.103 scaled by a 1/60 s frame, about 0.035.
		Assert.Equal(2.103f / 60, body.velocity.y, 0.0001f);
		// After 3000 held frames the boost is capped: each frame adds 10.1/60, about 0.168,
		// straight up, and the player is above y 100.
		Scene.Frames(3000);
		Vector2 before = body.velocity;
		Scene.Frame();
		Assert.Equal(10.1f / 60, body.velocity.y - before.y, 0.001f);
		Assert.Equal(0, body.velocity.x);
		Assert.True(player.transform.position.y > 100);

		Input.SetKey(KeyCode.D, true);
		before = body.velocity;
		Scene.Frame();
		// With W and D held, x and y gain equally and each gains more than 10/60, so a diagonal
		// push is not split between the axes.
		Assert.Equal((body.velocity - before).x, (body.velocity - before).y, 0.001f);
		Assert.True((body.velocity - before).x > 10 / 60f);

		Input.SetKey(KeyCode.W, false);
		Input.SetKey(KeyCode.D, false);
		// After 120 idle frames the boost has decayed, and one S frame removes between 2/60 and
		// 2.11/60, near the 2.103 base.
		Scene.Frames(120);
		Input.SetKey(KeyCode.S, true);
		before = body.velocity;
		Scene.Frame();
		Assert.InRange(before.y - body.velocity.y, 2f / 60, 2.11f / 60);

		Assert.Equal(3, PlayerPrefs.GetInt("PlayerDeaths"));
		Input.SetKey(KeyCode.Q, true);
		Scene.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerDeaths"));
		Assert.Equal("", PlayerPrefs.GetString("CurrentLevel"));
	}

	/// <summary>
	/// xUnit makes a new instance for each test, so this set starts empty every time.
	/// </summary>
	readonly HashSet<GameObject> touching = new HashSet<GameObject>();

	// Physics' part on the path: each node is a trigger the player enters, stays in and leaves.
	void Step(PlayerMovement player)
	{
		foreach (var n in player.Nodes)
		{
			// A node counts as touched within 0.3 units of the player's centre.
			bool inside = Vector3.Distance(n.transform.position, player.transform.position) < 0.3f;
			string message = inside ? (touching.Contains(n) ? "OnTriggerStay2D" : "OnTriggerEnter2D") : touching.Contains(n) ? "OnTriggerExit2D" : null;
			if (message != null) player.gameObject.SendMessage(message, n.collider2D);
			if (inside) touching.Add(n); else touching.Remove(n);
		}
		Scene.Frame();
	}

	bool StepsUntilAt(PlayerMovement player, Vector2 node)
	{
		// Gives up after 3000 frames, 50 seconds at 60 a frame, and returns false so the assert
		// fails instead of looping.
		for (int i = 0; i < 3000; i++)
		{
			Step(player);
			// Both position and speed must be under 0.05, so merely passing through a node does
			// not count.
			if (Vector3.Distance(player.transform.position, node) < 0.05f && player.rigidbody2D.velocity.magnitude < 0.05f) return true;
		}
		return false;
	}

	[Fact]
	public void SpaceAttachesToThePathKeysRideItAndSpaceDetachesAtAnEnd()
	{
		// With four nodes, Player() tags index 2, at (4, 0), as Node2, the end that D later rides
		// to; the player starts near the origin node.
		var player = Player(0.2f, 0.1f, new Vector2(0, 0), new Vector2(2, 0), new Vector2(4, 0), new Vector2(6, 0));
		// Drag slows the body so it can settle below the 0.05 speed that StepsUntilAt waits for.
		player.rigidbody2D.drag = 3;
		var blocker = Obj("Blocker");
		blocker.AddComponent<Collider2D>();
		blocker.AddComponent<BlockerToggle>();
		Step(player);
		Step(player);
		Assert.True(Count("PathProx(Clone)") > 0);

		Input.SetKey(KeyCode.Space, true);
		Step(player);
		Assert.True(player.Railroad);
		Assert.Equal(1, Count("PathAttach(Clone)"));
		// Attaching snaps the player onto the origin node and disables the blocker's collider,
		// which detaching enables again.
		Near(Vector3.zero, player.transform.position);
		Assert.False(blocker.collider2D.enabled);

		Input.SetKey(KeyCode.Space, false);
		Input.SetKey(KeyCode.D, true);
		Assert.True(StepsUntilAt(player, new Vector2(4, 0)));
		Input.SetKey(KeyCode.D, false);
		Input.SetKey(KeyCode.A, true);
		Assert.True(StepsUntilAt(player, Vector2.zero));
		Input.SetKey(KeyCode.A, false);
		Input.SetKey(KeyCode.Space, true);
		Step(player);
		Assert.False(player.Railroad);
		Assert.Equal(1, Count("PathDetach(Clone)"));
		Assert.True(blocker.collider2D.enabled);
	}

	[Fact]
	public void DyingRemovesThePlayerAndPutsTheDeathScreenAtItOrAtTheCameraFollowObject()
	{
		// Without a CameraFollow object, the player at (2, 3) gives a death screen at (2, 4,
		// -8.5); with one at (7, 8), the screen goes there.
		foreach (bool boss in new[] { false, true })
		{
			// The loop runs twice in one test instance, so the scene has to be cleared by hand.
			Scene.Clear();
			if (boss) Obj("Boss Camera", "CameraFollow", 7, 8);
			var player = Player(2, 3);
			// These children must be gone on the dying frame, while the sphere lasts one more
			// frame with its renderer, collider and velocity cleared.
			foreach (var part in new[] { "RotTest", "PlayerGlow" }) Obj(part).transform.parent = player.transform;
			PlayerPrefs.SetInt("PlayerDeaths", 2);
			Scene.Frame();
			player.rigidbody2D.velocity = new Vector2(1, 1);
			player.Dying = true;
			Scene.Frame();
			Assert.False(player.renderer.enabled);
			Assert.False(player.collider2D.enabled);
			Assert.Equal(Vector2.zero, player.rigidbody2D.velocity);
			Assert.Null(GameObject.Find("RotTest"));
			Assert.Null(GameObject.Find("PlayerGlow"));
			Scene.Frame();
			Assert.Null(GameObject.Find("Player_Sphere"));
			Near(boss ? new Vector3(7, 8, -8.5f) : new Vector3(2, 4, -8.5f), GameObject.Find("DeathScreen(Clone)").transform.position);
			Assert.Equal(1, Count("PlayerDeathSFX(Clone)"));
			// The stored death count rises from 2 to 3.
			Assert.Equal(3, PlayerPrefs.GetInt("PlayerDeaths"));
		}
	}

	[Fact]
	public void AimTurnsToTheMouseOrToTheLeftStick()
	{
		// The Main Camera follows the player as in a level, turned down toward it; the aim's down side points at the mouse, right of the player, then below it.
		var player = Player();
		Scene.Frames(300);
		var aim = Obj("RotTest");
		aim.transform.parent = player.transform;
		aim.AddComponent<RotTest3>();
		Input.mousePosition = new Vector3(460, 300, 0);
		Scene.Frame();
		Near(new Vector3(-1, 0, 0), aim.transform.rotation * Vector3.up);
		Input.mousePosition = new Vector3(400, 240, 0);
		Scene.Frame();
		Near(Vector3.up, aim.transform.rotation * Vector3.up);

		Input.SetJoystickNames("Pad");
		Input.SetAxis("VerticalL", 1);
		Scene.Frame();
		Near(Vector3.up, aim.transform.rotation * Vector3.up);
		// With a joystick name present, a tilt of 0.005 on both axes leaves the aim as full
		// VerticalL set it.
		Input.SetAxis("HorizontalL", 0.005f);
		Input.SetAxis("VerticalL", -0.005f);
		Scene.Frame();
		Near(Vector3.up, aim.transform.rotation * Vector3.up);
	}

	[Fact]
	public void CameraAndFollowersTrackTheirTargets()
	{
		var target = Obj("Target", x: 2, y: 1);
		var camera = Obj("Camera");
		var follow = camera.AddComponent<FollowPlayer>();
		follow.target = target.transform;
		Scene.Frames(300);
		// By default the camera sits 3 above and 3 in front on z -3 of the target at (2, 1) and
		// looks along (0, -3, 3); with both flags off it moves to z +3.
		Near(new Vector3(2, 4, -3), camera.transform.position);
		Near(new Vector3(0, -3, 3).normalized, camera.transform.rotation * Vector3.forward);
		(follow.followBehind, follow.smoothRotation) = (false, false);
		Scene.Frames(300);
		Near(new Vector3(2, 4, 3), camera.transform.position);
		Near(new Vector3(0, -3, -3).normalized, camera.transform.rotation * Vector3.forward);

		var sitter = Obj("Sitter").AddComponent<FollowPlayerTest>();
		sitter.Player = target;
		var turner = Obj("Turner").AddComponent<followRot>();
		turner.Follow = target;
		// SetPos moves its object from (5, 5) to the origin on the next frame.
		var pin = Obj("Pin", x: 5, y: 5).AddComponent<SetPos>();
		target.transform.position = new Vector3(-1, 2, 0);
		target.transform.rotation = Quaternion.Euler(0, 0, 30);
		Scene.Frame();
		Near(target.transform.position, sitter.transform.position);
		Near(target.transform.rotation * Vector3.up, turner.transform.rotation * Vector3.up);
		Near(Vector3.zero, pin.transform.position);
		// followRot's object outlives its destroyed target by one frame and is gone on the second.
		Object.Destroy(target);
		Scene.Frame();
		Assert.NotNull(GameObject.Find("Turner"));
		Scene.Frame();
		Assert.Null(GameObject.Find("Turner"));
	}
}
