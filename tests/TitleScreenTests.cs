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

		Time.timeScale = 0;
		title.NewGame.SendMessage("OnMouseDown");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("Level0-01", Application.loadedLevelName);
		Assert.Equal(1, Count("ClickSound(Clone)"));
		Scene.Frame();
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
		Near(new Vector3(0, -1.75f, 0), GameObject.Find("Burst(Clone)").transform.position);
		title.Quit.SendMessage("OnMouseExit");
		Assert.Equal(Color.cyan, title.Quit.GetComponent<TextMesh>().color);
		Assert.False(pointer.renderer.enabled);

		title.Quit.SendMessage("OnMouseDown");
		Assert.True(Application.quitRequested);
		Assert.Equal(1, Count("ClickSound(Clone)"));
	}

	[Fact]
	public void ScrollingLettersGrowByOneCapitalAFrame()
	{
		Obj("Scroll").AddComponent<TitleScreenScrollText1>();
		var log = new StringWriter();
		var output = Console.Out;
		Console.SetOut(log);
		try { Scene.Frames(3); }
		finally { Console.SetOut(output); }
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
