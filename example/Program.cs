// The start: the title screen, run on the stand-in for the Unity engine (stubs/UnityEngine).
// It does the engine's part: it builds the scene's objects with the game's scripts, runs frames,
// and moves the mouse over New Game and clicks it.
using System;
using UnityEngine;

public class TitleScreen
{
	public GameObject NewGame, LoadGame, Quit;

	// The title screen as the scene holds it: three menu entries and the death count reset.
	public static TitleScreen Build()
	{
		var title = new TitleScreen();
		var newGame = Entry<TitleScreenNewGame>("New Game", 1, out var pointer);
		(newGame.LevelBegin, newGame.MouseOver, newGame.Click, newGame.Particle, newGame.Burst) =
			("Level0-01", Scene.Prefab("MouseOverSound"), Scene.Prefab("ClickSound"), pointer, Scene.Prefab("Burst"));
		var load = Entry<TitleScreenLoadGame>("Load Game", 0, out pointer);
		(load.MouseOver, load.Click, load.Particle, load.Burst) = (newGame.MouseOver, newGame.Click, pointer, newGame.Burst);
		(load.Zone1, load.Zone2, load.Zone3, load.Zone4) = (Scene.Prefab("Zone1"), Scene.Prefab("Zone2"), Scene.Prefab("Zone3"), Scene.Prefab("Zone4"));
		(load.Boss1, load.Boss2, load.Boss3) = (Scene.Prefab("Boss1"), Scene.Prefab("Boss2"), Scene.Prefab("Boss3"));
		var quit = Entry<TitleScreenQuit>("Quit", -1, out pointer);
		(quit.MouseOver, quit.Click, quit.Particle, quit.Burst) = (newGame.MouseOver, newGame.Click, pointer, newGame.Burst);
		new GameObject("DeathCountReset").AddComponent<DeathCountReset>();
		(title.NewGame, title.LoadGame, title.Quit) = (newGame.gameObject, load.gameObject, quit.gameObject);
		return title;
	}

	// A menu entry: a text with a renderer and a collider for the mouse, and its pointer particle.
	static T Entry<T>(string name, float y, out GameObject pointer) where T : MonoBehaviour, new()
	{
		var entry = new GameObject(name);
		entry.transform.position = new Vector3(0, y, 0);
		entry.AddComponent<TextMesh>().text = name;
		entry.AddComponent<Renderer>();
		entry.AddComponent<Collider>();
		pointer = new GameObject(name + " Pointer");
		pointer.AddComponent<Renderer>();
		return entry.AddComponent<T>();
	}
}

public static class Program
{
	public static void Main()
	{
		var title = TitleScreen.Build();
		Scene.Frames(2);
		title.NewGame.SendMessage("OnMouseEnter");
		Scene.Frame();
		title.NewGame.SendMessage("OnMouseDown");
		Console.WriteLine("New Game loads " + Application.loadedLevelName);
		Scene.Frame();
	}
}
