/*
 * Drives three scene behaviours: the exit trigger that removes the player and loads the next level
 * after a transition, the death screen's resume and exit choices, and small scripts for frame
 * rate, audio pitch and particle lifetime. Each test builds its objects in an empty scene and
 * sends Unity messages by hand in place of physics or mouse input. It then steps Scene frames and
 * asserts on what was spawned, moved, destroyed or loaded. The timing asserts pin exact frame
 * counts, so they break if a script's delay changes.
 */
using UnityEngine;
using Xunit;

public class LevelFlowTests : SceneTest
{
	[Fact]
	public void PlayerEnteringTheExitShowsTheNextLevelAndLoadsIt()
	{
		// The camera sits at (4, 5) and is tilted 20 degrees so that a later assert can show the
		// exit turns it back upright.
		var camera = Obj("Main Camera", "MainCamera", 4, 5);
		camera.transform.rotation = Quaternion.Euler(0, 0, 20);
		var exit = Obj("Exit", x: 6).AddComponent<NextLevel>();
		exit.nextLevel = "Level0-02";
		(exit.fadeToBlack, exit.transOrtho, exit.levelName) = (Prefab("Fade"), Prefab("TransOrtho"), Prefab("LevelName", typeof(TextMesh)));
		(exit.SFX, exit.TransitionParticle) = (Prefab("ExitSFX").transform, Prefab("ExitParticle").transform);
		var player = Obj("Player_Sphere", "Player", 6);
		player.AddComponent<Collider2D>();
		// No physics runs, so the trigger message is sent directly with the player's collider, as
		// an overlap would deliver it.
		exit.gameObject.SendMessage("OnTriggerEnter2D", player.collider2D);
		Scene.Frame();
		Assert.Null(GameObject.Find("Player_Sphere"));
		Near(Vector3.up, camera.transform.rotation * Vector3.up);
		Assert.Equal("Level0-02", GameObject.Find("LevelName(Clone)").GetComponent<TextMesh>().text);
		// The transition objects take the camera's x and y with fixed depths: the level name at z
		// -11.3, the fade at -8 and the ortho overlay at -9.
		Near(new Vector3(4, 5, -11.3f), GameObject.Find("LevelName(Clone)").transform.position);
		Near(new Vector3(4, 5, -8), GameObject.Find("Fade(Clone)").transform.position);
		Near(new Vector3(4, 5, -9), GameObject.Find("TransOrtho(Clone)").transform.position);
		Assert.Equal((1, 1), (Count("ExitSFX(Clone)"), Count("ExitParticle(Clone)")));
		// Counting the first frame, 140 frames pass with nothing loaded, and the 141st frame after
		// the trigger loads the named level.
		Scene.Frames(139);
		Assert.Equal("", Application.loadedLevelName);
		Scene.Frame();
		Assert.Equal("Level0-02", Application.loadedLevelName);
	}

	[Fact]
	public void DeathScreenResumesOrExitsToTheTitle()
	{
		// The death screen starts at x -100, and a resume is detected by it moving to x 0.
		var deathScreen = Obj("DeathScreen", "DeathScreen", -100, 2);
		// Builds one menu choice at (1, 1) with a pointer whose renderer the script toggles;
		// dynamic lets one helper fill the same-named fields on both script types.
		T Choice<T>(string name) where T : MonoBehaviour, new()
		{
			var choice = Obj(name, x: 1, y: 1);
			var pointer = Obj(name + " Pointer");
			pointer.AddComponent<Renderer>();
			dynamic script = choice.AddComponent<T>();
			(script.mouseoversound, script.mouseclicksound) = (Prefab("Over").transform, Prefab("Click").transform);
			(script.Particle, script.Burst) = (pointer, Prefab("Burst"));
			return script;
		}
		var resume = Choice<SureScreenResume>("Resume");
		// Resume gets its own object as Self, and the later null checks show that this object is
		// gone after resuming.
		resume.Self = resume.gameObject;
		var exit = Choice<SureScreenExitReal>("Exit");
		Scene.Frame();
		// Entering must enable the pointer and leaving must disable it; the Over count of 2
		// afterwards means one sound per enter and none per exit.
		foreach (var choice in new[] { resume.gameObject, exit.gameObject })
		{
			var pointer = GameObject.Find(choice.name + " Pointer").renderer;
			Assert.False(pointer.enabled);
			choice.SendMessage("OnMouseEnter");
			Assert.True(pointer.enabled);
			choice.SendMessage("OnMouseExit");
			Assert.False(pointer.enabled);
		}
		Assert.Equal(2, Count("Over(Clone)"));
		// Find returns one Burst clone, placed 1.75 below the choice at (1, 1), which gives y
		// -0.75.
		Near(new Vector3(1, -0.75f, 0), GameObject.Find("Burst(Clone)").transform.position);

		resume.gameObject.SendMessage("OnMouseDown");
		Scene.Frame();
		Assert.Equal(0, deathScreen.transform.position.x);
		Assert.Null(GameObject.Find("Resume"));
		// The first Resume was destroyed, so a new one is built to test the E key.
		resume = Choice<SureScreenResume>("Resume");
		resume.Self = resume.gameObject;
		Scene.Frame();
		// The screen is moved back off to x -100 so the E key has to bring it to x 0 again.
		deathScreen.transform.position = new Vector3(-100, 2, 0);
		Input.SetKey(KeyCode.E, true);
		Scene.Frame();
		Assert.Equal(0, deathScreen.transform.position.x);
		Assert.Null(GameObject.Find("Resume"));
		// Two click sounds, one from the mouse resume and one from the E-key resume.
		Assert.Equal(2, Count("Click(Clone)"));

		PlayerPrefs.SetInt("PlayerDeaths", 5);
		Time.timeScale = 0;
		exit.gameObject.SendMessage("OnMouseDown");
		// Checked straight after the message without a frame: deaths 5 become 0, time scale 0
		// becomes 1, and TitleScreen is loaded.
		Assert.Equal((0, 1f, "TitleScreen"), (PlayerPrefs.GetInt("PlayerDeaths"), Time.timeScale, Application.loadedLevelName));
		Scene.Frame();
		exit = Choice<SureScreenExitReal>("Exit");
		Scene.Frame();
		(Application.loadedLevelName, Time.timeScale) = ("", 0);
		PlayerPrefs.SetInt("PlayerDeaths", 5);
		Input.SetKey(KeyCode.X, true);
		Scene.Frame();
		Assert.Equal((0, 1f, "TitleScreen"), (PlayerPrefs.GetInt("PlayerDeaths"), Time.timeScale, Application.loadedLevelName));
	}

	[Fact]
	public void FrameRatePitchAndParticleLifetime()
	{
		Obj("FPS").AddComponent<SetFPSScript>();
		// Checked before any frame is stepped, so adding the component alone sets the target.
		Assert.Equal(60, Application.targetFrameRate);
		var sound = Obj("Sound");
		sound.AddComponent<AudioSource>();
		var pitch = sound.AddComponent<randomPitch>();
		(pitch.lowPitch, pitch.highPitch) = (2, 2.5f);
		Obj("Spark").AddComponent<ParticleDie>().die = 0.5f;
		Scene.Frame();
		Assert.InRange(sound.GetComponent<AudioSource>().pitch, 2, 2.5f);
		// With die at 0.5 and a 1/60 s frame, the Spark survives 29 frames and is gone on the
		// 30th.
		Scene.Frames(28);
		Assert.NotNull(GameObject.Find("Spark"));
		Scene.Frame();
		Assert.Null(GameObject.Find("Spark"));
	}
}
