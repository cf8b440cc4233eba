/*
 * Checks the level-select screen. Arrow scripts step a shared counter's zone and level, and the
 * choose button turns the counter into a level name and spawns a zone or boss transition. Each
 * test gets one counter object and one click prefab. Arrow wires either the ZoneCount or the
 * LevelCount field, depending on the script type.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : SceneTest
{
	GameObject counter, click;

	/// <summary>
	/// The base constructor runs first and clears the scene, so these objects survive into the
	/// test.
	/// </summary>
	public LevelSelectTests() => (counter, click) = (Obj("LevelSelectCounter"), Prefab("ClickSound"));

	LevelSelectCounter Counter()
	{
		// The TextMesh goes on the counter's own object, where the first test reads back its text.
		counter.AddComponent<TextMesh>();
		return counter.AddComponent<LevelSelectCounter>();
	}

	GameObject Arrow<T>(bool up) where T : MonoBehaviour, new()
	{
		var arrow = Obj(typeof(T).Name + up);
		dynamic script = arrow.AddComponent<T>();
		script.up = up;
		script.mouseclicksound = click.transform;
		// Set through dynamic: ChangeZoneCount has ZoneCount and the two level arrows have
		// LevelCount, so the wrong field would fail only at run time.
		if (script is ChangeZoneCount) script.ZoneCount = counter; else script.LevelCount = counter;
		return arrow;
	}

	[Fact]
	public void ArrowsChangeTheCounterAndItsText()
	{
		var choice = Counter();
		var arrows = new[] { Arrow<ChangeLevelCount>(true), Arrow<ChangeLevelCount>(false), Arrow<ChangeLevelCountx10>(true),
			Arrow<ChangeLevelCountx10>(false), Arrow<ChangeZoneCount>(true), Arrow<ChangeZoneCount>(false) };
		Scene.Frame();
		// Starting from zone 0 and level 0, three single ups and three x10 ups add 33 levels, and
		// two zone ups minus one zone down leave zone 1.
		foreach (int i in new[] { 0, 0, 0, 2, 2, 2, 4, 4, 5 }) arrows[i].SendMessage("OnMouseDown");
		Assert.Equal((1, 33), (choice.Zone, choice.Level));
		arrows[1].SendMessage("OnMouseDown");
		arrows[3].SendMessage("OnMouseDown");
		// 33 - 1 - 10 = 22, and 11 clicks in all each spawn one sound.
		Assert.Equal((1, 22), (choice.Zone, choice.Level));
		Assert.Equal(11, Count("ClickSound(Clone)"));
		Scene.Frame();
		// The text shows the new values only after a frame runs.
		Assert.Equal("Zone 1 Level 22", counter.GetComponent<TextMesh>().text);
	}

	[Fact]
	public void ChooseButtonLoadsTheLevelOfTheChoiceWithItsTransition()
	{
		var choice = Counter();
		var button = Obj("Choose").AddComponent<ChooseLevelButton>();
		button.Counter = counter;
		(button.Zone1, button.Zone2, button.Zone3, button.Zone4) = (Prefab("Zone1"), Prefab("Zone2"), Prefab("Zone3"), Prefab("Zone4"));
		(button.Boss1, button.Boss2, button.Boss3, button.Boss4) = (Prefab("Boss1"), Prefab("Boss2"), Prefab("Boss3"), Prefab("Boss4"));
		Scene.Frame();
		// Clears the loaded name, sets the counter, clicks, then checks the level name and that
		// exactly one more transition clone exists.
		void Choose(int zone, int level, string loads, string transition)
		{
			Application.loadedLevelName = "";
			(choice.Zone, choice.Level) = (zone, level);
			int before = transition == null ? 0 : Count(transition + "(Clone)");
			button.gameObject.SendMessage("OnMouseDown");
			Assert.Equal(loads, Application.loadedLevelName);
			if (transition != null) Assert.Equal(before + 1, Count(transition + "(Clone)"));
		}
		Choose(0, 1, "Level0-01", "Zone1");
		// Zones count from 0 and prefabs from 1, so zone 0 uses Zone1 and zone 3 uses Zone4, while
		// level 30 uses the boss prefab numbered zone + 1.
		Choose(1, 30, "Level1-30", "Boss2");
		Choose(2, 30, "Level2-30", "Boss3");
		Choose(3, 7, "Level3-07", "Zone4");
		// For zone -1, level 0 loads LevelTutorial and level 6 loads Level3-99, both with Zone1.
		Choose(-1, 0, "LevelTutorial", "Zone1");
		Choose(-1, 6, "Level3-99", "Zone1");
		// Out-of-range choices load nothing and create no objects, which the unchanged total
		// object count proves.
		int transitions = GameObject.all.Count;
		Choose(4, 1, "", null);
		Choose(0, 31, "", null);
		Choose(1, 0, "", null);
		Assert.Equal(transitions, GameObject.all.Count);
	}
}
