using UnityEngine;

public class DeathCountReset : MonoBehaviour {
//this script re-sets the death count to zero when start game is pressed from the menu, or when a new level is started through the manual
//level shortcut method
	// Use this for initialization
	void Start () {
		// Runs in Start of every instance, so each scene that holds this zeroes PlayerDeaths when
		// it loads.
		PlayerPrefs.SetInt ("PlayerDeaths",0);
	}
}
