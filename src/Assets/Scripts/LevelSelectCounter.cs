using UnityEngine;

public class LevelSelectCounter : MonoBehaviour {
	//This script holds the Zone and Level chosen on the level select screen.
	//The arrow buttons (ChangeLevelCount, ChangeLevelCountx10, ChangeZoneCount) change them
	//and the ChooseLevelButton reads them to load the level.

	public int Zone; //the zone number that is chosen
	public int Level; //the level number that is chosen

	void Update () { //every frame...
		GetComponent<TextMesh>().text = "Zone " + Zone + " Level " + Level; //show the current choice on the counter text
	}
}
