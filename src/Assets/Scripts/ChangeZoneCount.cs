using UnityEngine;

public class ChangeZoneCount : MonoBehaviour {
	//This script controls the select zone +- change zone count of the Options menu through a Mouse click
	//Whether it is the UP or DOWN arrow
	//are connected to this script in the zoneselectcounter text gameobject
	
	public GameObject ZoneCount; //This refers to the zoneselectcounter text gameobject, which has a script connected to it called LevelSelectCounter
	/// <summary>
	/// Zone is a field of LevelSelectCounter, the same type the level buttons use.
	/// </summary>
	private LevelSelectCounter zoneselectCounter; //This is just a name given to the script. Any name can be thrown in here as long it matches with the next line "zoneselectCounter"
	public bool up = true; //we have two buttons with this script connected to it. One button is an arrow pointing up, the other has an arrow pointing down
	//The "UP" arrow button will cause the Level number to increase by +1 because it's script is set to TRUE by default.
	//This means the "DOWN" button must have its script change from TRUE to FALSE in the inspector so that the Zone number will decrease by -1.
	public Transform mouseclicksound;
	// Use this for initialization
	void Start () { //at the beginning of the game...
		// ZoneCount must carry a LevelSelectCounter, or every click throws in OnMouseDown.
		zoneselectCounter = ZoneCount.GetComponent<LevelSelectCounter>();
		//go to the other script and get its value...
		//this connection will allow the script to control the value that is attained from the other script.
	}
	
	void OnMouseDown(){ //when this script is triggered by a mouse click...
		Instantiate(mouseclicksound); //play the mouse click sound
		// Zone is not clamped. ChooseLevelButton only handles -1 through 3, so any other value
		// makes the choose button do nothing.
		if (up == true){ //if the script is true, increase zone select counter by 1
			zoneselectCounter.Zone ++;
		}
		else if (up == false){ //if the script is false, decrease zone select counter by 1
			zoneselectCounter.Zone --;
		}
	}
}
