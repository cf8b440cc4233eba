// Helpers for the tests: each test starts from an empty scene and builds the objects a scene would hold.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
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

	protected static GameObject[] Live(string name) => GameObject.all.Where(g => g.live && g.name == name).ToArray();

	protected static int Count(string name) => Live(name).Length;

	protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f) =>
		Assert.True((expected - actual).magnitude < tolerance, $"expected {expected}, got {actual}");
}
