/*
 * Checks the title screen from TitleScreen.Build: hover and click on New Game and Quit, the
 * scrolling text's console output, and the death-count reset. SavedLevelTests covers the Load Game
 * button, which works only after a level has been played, and the zone-four shot lighting.
 * Hovering turns the text white and shows the pointer and burst, and leaving turns it cyan and
 * hides the pointer. Clicking plays one click sound.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class TitleScreenTests : SceneTest
{
	[Fact]
	public void NewGameHoverLeaveAndClick()
	{
		var title = TitleScreen.Build();
		Scene.Frame();
		var pointer = GameObject.Find("New Game Pointer");
		Assert.False(pointer.renderer.enabled);

		title.NewGame.SendMessage("OnMouseEnter");
		Assert.Equal(Color.white, title.NewGame.GetComponent<TextMesh>().color);
		Assert.True(pointer.renderer.enabled);
		Assert.Equal(1, Count("MouseOverSound(Clone)"));
		Near(new Vector3(0, 0.2f, 0), GameObject.Find("Burst(Clone)").transform.position);

		title.NewGame.SendMessage("OnMouseExit");
		Assert.Equal(Color.cyan, title.NewGame.GetComponent<TextMesh>().color);
		Assert.False(pointer.renderer.enabled);

		// Time scale is zeroed first so the click is shown to restore it to 1 while loading
		// Level0-01.
		Time.timeScale = 0;
		title.NewGame.SendMessage("OnMouseDown");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("Level0-01", Application.loadedLevelName);
		Assert.Equal(1, Count("ClickSound(Clone)"));
		Scene.Frame();
		// The title objects are gone once a frame runs after loading.
		Assert.Null(GameObject.Find("New Game"));
	}

	[Fact]
	public void QuitHoverLeaveAndClick()
	{
		var title = TitleScreen.Build();
		Scene.Frame();
		var pointer = GameObject.Find("Quit Pointer");
		title.Quit.SendMessage("OnMouseEnter");
		Assert.Equal(Color.white, title.Quit.GetComponent<TextMesh>().color);
		Assert.True(pointer.renderer.enabled);
		// For Quit the burst sits at (0, -1.75, 0), against (0, 0.2, 0) for New Game.
		Near(new Vector3(0, -1.75f, 0), GameObject.Find("Burst(Clone)").transform.position);
		title.Quit.SendMessage("OnMouseExit");
		Assert.Equal(Color.cyan, title.Quit.GetComponent<TextMesh>().color);
		Assert.False(pointer.renderer.enabled);

		title.Quit.SendMessage("OnMouseDown");
		// The quit is read from the quitRequested flag.
		Assert.True(Application.quitRequested);
		Assert.Equal(1, Count("ClickSound(Clone)"));
	}

	[Fact]
	public void ScrollingLettersGrowByOneCapitalAFrame()
	{
		Obj("Scroll").AddComponent<TitleScreenScrollText1>();
		// Output is restored in finally so that a failing frame cannot leave the console
		// redirected for later tests.
		var log = new StringWriter();
		var output = Console.Out;
		Console.SetOut(log);
		try { Scene.Frames(3); }
		finally { Console.SetOut(output); }
		// Each frame prints one line, one capital longer than the last and ending with it, so each
		// new letter is added at the front.
		var lines = log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal(3, lines.Length);
		for (int i = 0; i < 3; i++)
		{
			Assert.Equal(i + 1, lines[i].Length);
			Assert.Matches("^[A-Z]+$", lines[i]);
			if (i > 0) Assert.EndsWith(lines[i - 1], lines[i]);
		}
	}

	[Fact]
	public void DeathCountResetsOnStart()
	{
		PlayerPrefs.SetInt("PlayerDeaths", 4);
		TitleScreen.Build();
		Scene.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerDeaths"));
	}
}

public class SavedLevelTests : SceneTest
{
	[Fact]
	public void LoadGameReturnsToTheLevelThePlayerWasIn()
	{
		var title = TitleScreen.Build();
		Scene.Frame();
		Assert.False(title.LoadGame.renderer.enabled);
		Assert.False(title.LoadGame.GetComponent<Collider>().enabled);
		// With no level played yet, Load Game is hidden, its collider is off, and a click loads
		// nothing.
		title.LoadGame.SendMessage("OnMouseDown");
		Assert.Equal("", Application.loadedLevelName);

		// Playing a frame of Level1-05 with a player lets Load Game later reload it, with the
		// Zone2 transition for zone index 1.
		Application.LoadLevel("Level1-05");
		Scene.Frame();
		Player();
		Scene.Frame();
		Application.LoadLevel("TitleScreen");
		Scene.Frame();
		title = TitleScreen.Build();
		Scene.Frame();
		Assert.True(title.LoadGame.renderer.enabled);
		Assert.True(title.LoadGame.GetComponent<Collider>().enabled);
		title.LoadGame.SendMessage("OnMouseDown");
		Assert.Equal(1, Count("Zone2(Clone)"));
		Assert.Equal("Level1-05", Application.loadedLevelName);
	}

	[Fact]
	public void ShotsInZoneFourLightTheirChildAndFaceTheirVelocity()
	{
		// In a Level3 level the child light turns from blue to white, and the shot's right axis
		// turns to follow the velocity (0, 2), which is up.
		Application.LoadLevel("Level3-04");
		Scene.Frame();
		Player();
		Scene.Frame();
		var shot = Obj("Shot");
		shot.AddComponent<Rigidbody2D>().velocity = new Vector2(0, 2);
		var child = Obj("Glow");
		child.transform.parent = shot.transform;
		child.AddComponent<Light>().color = new Color(0, 0, 1, 1);
		shot.AddComponent<ColliderBypassFix>().child = child;
		Scene.Frame();
		Assert.Equal(Color.white, child.light.color);
		Near(Vector3.up, shot.transform.rotation * Vector3.right);
	}
}
