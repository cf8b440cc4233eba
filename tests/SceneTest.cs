// Helpers for the tests: each test starts from an empty scene and builds the objects a scene would hold.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test begins with an empty scene.
	/// </summary>
	protected SceneTest() => Scene.Clear();

	protected static GameObject Obj(string name, string tag = "Untagged", float x = 0, float y = 0)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	// A prefab with the components a script reads off its clones.
	protected static GameObject Prefab(string name, params System.Type[] components)
	{
		var prefab = Scene.Prefab(name);
		foreach (var type in components) prefab.Attach((Component)System.Activator.CreateInstance(type));
		return prefab;
	}

	// The player as a level holds it: Player_Sphere with its body, collider, renderer, path and prefabs,
	// and the Main Camera following it. The path's nodes are triggers tagged Node1, the end one Node2.
	protected static PlayerMovement Player(float x = 0, float y = 0, params Vector2[] path)
	{
		var camera = Obj("Main Camera", "MainCamera", x, y);
		camera.AddComponent<Camera>();
		var follow = camera.AddComponent<FollowPlayer>();
		var sphere = Obj("Player_Sphere", "Player", x, y);
		sphere.AddComponent<Rigidbody2D>();
		sphere.AddComponent<Collider2D>();
		sphere.AddComponent<Renderer>();
		follow.target = sphere.transform;
		var player = sphere.AddComponent<PlayerMovement>();
		// The default path lies far from the origin, so a player spawned there starts touching no
		// node.
		if (path.Length == 0) path = new[] { new Vector2(50, 50), new Vector2(60, 50) };
		// Node2 goes to index Length-2. With one point no node gets it; with two, the first node
		// does.
		player.Nodes = path.Select((p, i) => Obj("Node" + i, i == path.Length - 2 ? "Node2" : "Node1", p.x, p.y)).ToArray();
		foreach (var node in player.Nodes) node.AddComponent<Collider2D>();
		(player.DeathScreen, player.PlayerDeathSFX, player.SpawnParticle, player.SpawnSFX) =
			(Prefab("DeathScreen"), Prefab("PlayerDeathSFX"), Prefab("SpawnParticle"), Prefab("SpawnSFX"));
		(player.PathProx, player.PathAttach, player.PathDetach) = (Prefab("PathProx"), Prefab("PathAttach"), Prefab("PathDetach"));
		return player;
	}

	// The bullet prefab as the shooters fire it.
	protected static GameObject Shot()
	{
		var shot = Prefab("Shot", typeof(Rigidbody2D), typeof(Collider2D), typeof(AudioSource), typeof(ProjectileTest1), typeof(ColliderBypassFix));
		var p = shot.GetComponent<ProjectileTest1>();
		(p.EnemyDeath, p.AoEDeath, p.PlayerDeath, p.PlayerDeathPart) = (Prefab("EnemyDeath"), Prefab("AoEDeath"), Prefab("PlayerDeath"), Prefab("PlayerDeathPart"));
		(p.SFX, p.ShieldSFX) = (Prefab("SFX"), Prefab("ShieldSFX"));
		return shot;
	}

	/// <summary>
	/// Counts only live objects, so destroyed ones drop out of Count at once.
	/// </summary>
	protected static GameObject[] Live(string name) => GameObject.all.Where(g => g.live && g.name == name).ToArray();

	protected static int Count(string name) => Live(name).Length;

	protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f) =>
		Assert.True((expected - actual).magnitude < tolerance, $"expected {expected}, got {actual}");
}
