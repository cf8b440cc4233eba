using UnityEngine;

/// <summary>
/// Turns the counter's Zone and Level into a scene name. Zone -1 is a short list for Levels 0 to 6.
/// Zones 0 to 3 map Levels 1 to 30 to names built as "Level", then the zone, a dash and the level
/// in two digits. Every other pair loads nothing.
/// </summary>
public class ChooseLevelButton : MonoBehaviour {
	//This script controls which level to load after a mouse click and it finds out
	//by using the Zone number and Level number to make the correct connection

	public GameObject Counter; //This refers to the levelselectcounter text gameobject, which has a script connected to it called LevelSelectCounter
	/// <summary>
	/// Read on every click, so the choice uses the counter's values at the moment of the click.
	/// </summary>
	private LevelSelectCounter levelselectCounter; //This is just a name given to the script. Any name can be thrown in here as long it matches with the next line "levelselectCounter"
	/// <summary>
	/// The transition object's number is the zone plus one: Zone1 serves Zones -1 and 0, Zone2
	/// serves Zone 1, Zone3 serves Zone 2, and Zone4 serves Zone 3.
	/// </summary>
	public GameObject Zone1;
	public GameObject Zone2;
	public GameObject Zone3;
	public GameObject Zone4;
	//These public GameObject Zone1/2/3/4 are the zone screen transition games objects that were placed in the
	//level select menu.

	public GameObject Boss1;
	public GameObject Boss2;
	public GameObject Boss3;
	public GameObject Boss4;
	//These are so that later on when the bosses are needed, the screen change animation can happen as it did between
	//zones.

	// Use this for initialization
	void Start () { //At the beginning of the game...
		// Counter must carry a LevelSelectCounter, or every click throws a NullReferenceException.
		levelselectCounter = Counter.GetComponent<LevelSelectCounter>();
		//go to the other script and get its value...
		//this connection will allow the script to control the value that is attained from the other script.
		//this allows the script to load levels based on the level select count in an orderly way.
	}
	
	/// <summary>
	/// The zone tests are separate ifs, but Zone holds a single value, so at most one block runs
	/// and a click requests at most one scene.
	/// </summary>
	void OnMouseDown(){ //when this script is triggered by a mouse click (single down and up click)...
		// Zone1 is spawned here before Level is checked. Levels 7 to 30, and negative levels,
		// still show the transition but load no scene.
		if (levelselectCounter.Zone == -1 && levelselectCounter.Level < 31){
			//if my ZONE is  -1, play the zone transition and load the level that goes with my LEVEL
			Instantiate (Zone1);

			// Level 0 has a scene only in Zone -1; Zones 0 to 3 start at Level 1.
			if (levelselectCounter.Level == 0){
				Application.LoadLevel("LevelTutorial");
				//load a specific level
			}

			else if (levelselectCounter.Level == 1){
				// The names in this block do not follow the zone and level pattern: here Level 1
				// loads "DLevel0-02".
				Application.LoadLevel("DLevel0-02");
				//load a specific level
			}
			
			else if (levelselectCounter.Level == 2){
				Application.LoadLevel("DLevel0-06");
				//load a specific level
			}
			
			else if (levelselectCounter.Level == 3){
				Application.LoadLevel("DLevel1-04");
				//load a specific level
			}
			
			else if (levelselectCounter.Level == 4){
				Application.LoadLevel("DLevel1-08");
				//load a specific level
			}
			
			else if (levelselectCounter.Level == 5){
				Application.LoadLevel("DLevel2-02");
				//load a specific level
			}
			
			else if (levelselectCounter.Level == 6){
				// "Level3-99" is also in ColliderBypassFix's list, so this scene gets the white
				// child light used for zone 3 names.
				Application.LoadLevel("Level3-99");
				//load a specific level
			}
		}

		// Level 0 or a negative Level passes Level < 31 but matches no branch, so the click does
		// nothing. Adding a Level 31 would need this test raised as well as a new branch.
		if (levelselectCounter.Zone == 0 && levelselectCounter.Level < 31){
			//if my ZONE is ZERO AND my LEVEL is between 1 and 30...
			
			if (levelselectCounter.Level == 1){
				// Example of the pattern: Zone 0 and Level 1 give "Level0-01". Each name must be a
				// scene in the build settings; otherwise LoadLevel logs an error and stays on the
				// current scene.
				Application.LoadLevel("Level0-01");
				// In Zones 0 and 1 the load is requested before the transition is spawned; Zones 2
				// and 3 spawn it first.
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 2){
				Application.LoadLevel("Level0-02");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 3){
				Application.LoadLevel("Level0-03");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 4){
				Application.LoadLevel("Level0-04");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 5){
				Application.LoadLevel("Level0-05");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 6){
				Application.LoadLevel("Level0-06");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 7){
				Application.LoadLevel("Level0-07");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 8){
				Application.LoadLevel("Level0-08");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 9){
				Application.LoadLevel("Level0-09");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 10){
				// From Level 10 on, the two-digit field has no leading zero: "Level0-10".
				Application.LoadLevel("Level0-10");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 11){
				Application.LoadLevel("Level0-11");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 12){
				Application.LoadLevel("Level0-12");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 13){
				Application.LoadLevel("Level0-13");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 14){
				Application.LoadLevel("Level0-14");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 15){
				Application.LoadLevel("Level0-15");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 16){
				Application.LoadLevel("Level0-16");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 17){
				Application.LoadLevel("Level0-17");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 18){
				Application.LoadLevel("Level0-18");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 19){
				Application.LoadLevel("Level0-19");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 20){
				Application.LoadLevel("Level0-20");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 21){
				Application.LoadLevel("Level0-21");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 22){
				Application.LoadLevel("Level0-22");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 23){
				Application.LoadLevel("Level0-23");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 24){
				Application.LoadLevel("Level0-24");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 25){
				Application.LoadLevel("Level0-25");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 26){
				Application.LoadLevel("Level0-26");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 27){
				Application.LoadLevel("Level0-27");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 28){
				Application.LoadLevel("Level0-28");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 29){
				Application.LoadLevel("Level0-29");
				Instantiate (Zone1);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 30){
				// Only Level 30 of Zones 0, 1 and 2 spawns a Boss object in place of the zone's
				// transition.
				Application.LoadLevel("Level0-30");
				Instantiate (Boss1);
				//load a specific level and the specific boss level that goes along with it
			}
		}
		
		// Same shape as Zone 0, with Zone2 as the transition: Zone 1 and Level 7 give "Level1-07".
		if (levelselectCounter.Zone == 1 && levelselectCounter.Level < 31){
			//if my ZONE is ONE AND my LEVEL is between 1 and 30...
			
			if (levelselectCounter.Level == 1){
				// If a scene here is renamed, the string must change too, because no name is built
				// at runtime.
				Application.LoadLevel("Level1-01");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 2){
				Application.LoadLevel("Level1-02");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 3){
				Application.LoadLevel("Level1-03");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 4){
				Application.LoadLevel("Level1-04");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 5){
				Application.LoadLevel("Level1-05");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 6){
				Application.LoadLevel("Level1-06");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 7){
				Application.LoadLevel("Level1-07");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 8){
				Application.LoadLevel("Level1-08");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 9){
				Application.LoadLevel("Level1-09");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 10){
				Application.LoadLevel("Level1-10");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 11){
				Application.LoadLevel("Level1-11");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 12){
				Application.LoadLevel("Level1-12");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 13){
				Application.LoadLevel("Level1-13");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 14){
				Application.LoadLevel("Level1-14");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 15){
				Application.LoadLevel("Level1-15");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 16){
				Application.LoadLevel("Level1-16");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 17){
				Application.LoadLevel("Level1-17");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 18){
				Application.LoadLevel("Level1-18");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 19){
				Application.LoadLevel("Level1-19");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 20){
				Application.LoadLevel("Level1-20");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 21){
				Application.LoadLevel("Level1-21");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 22){
				Application.LoadLevel("Level1-22");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 23){
				Application.LoadLevel("Level1-23");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 24){
				Application.LoadLevel("Level1-24");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 25){
				Application.LoadLevel("Level1-25");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 26){
				Application.LoadLevel("Level1-26");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 27){
				Application.LoadLevel("Level1-27");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 28){
				Application.LoadLevel("Level1-28");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 29){
				Application.LoadLevel("Level1-29");
				Instantiate (Zone2);
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 30){
				// Level 30 of Zone 1 pairs with Boss2, in step with Boss1 for Zone 0.
				Application.LoadLevel("Level1-30");
				Instantiate (Boss2);
				//load a specific level and the specific boss level that goes along with it
			}
		}

		// Zone 2 pairs with Zone3 and Boss3, so Zone 2 and Level 12 give "Level2-12" after Zone3
		// is spawned.
		if (levelselectCounter.Zone == 2 && levelselectCounter.Level < 31){
			//if my ZONE is TWO AND my LEVEL is between 1 and 30...
			
			if (levelselectCounter.Level == 1){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-01");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 2){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-02");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 3){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-03");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 4){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-04");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 5){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-05");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 6){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-06");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 7){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-07");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 8){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-08");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 9){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-09");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 10){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-10");
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 11){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-11");
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 12){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-12");
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 13){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-13");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 14){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-14");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 15){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-15");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 16){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-16");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 17){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-17");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 18){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-18");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 19){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-19");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 20){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-20");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 21){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-21");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 22){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-22");
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 23){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-23");
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 24){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-24");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 25){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-25");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 26){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-26");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 27){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-27");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 28){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-28");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 29){
				Instantiate (Zone3);
				Application.LoadLevel("Level2-29");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 30){
				// Boss3 is spawned before the load is requested, the same order as the rest of
				// this block.
				Instantiate (Boss3);
				Application.LoadLevel("Level2-30");
				//load a specific level and the specific boss level that goes along with it
			}
		}

		// Zone 3 pairs with Zone4. ColliderBypassFix matches "Level3-01" to "Level3-29" by name,
		// so renaming these scenes also changes their lighting.
		if (levelselectCounter.Zone == 3 && levelselectCounter.Level < 31){
			//if my ZONE is THREE AND my LEVEL is between 1 and 30...
			
			if (levelselectCounter.Level == 1){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-01");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 2){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-02");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 3){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-03");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 4){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-04");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 5){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-05");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 6){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-06");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 7){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-07");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 8){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-08");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 9){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-09");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 10){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-10");
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 11){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-11");
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 12){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-12");
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 13){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-13");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 14){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-14");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 15){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-15");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 16){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-16");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 17){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-17");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 18){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-18");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 19){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-19");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 20){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-20");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 21){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-21");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 22){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-22");
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 23){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-23");
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 24){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-24");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 25){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-25");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 26){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-26");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 27){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-27");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 28){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-28");
				//load a specific level and the zone transition that goes along with it
			}
			
			else if (levelselectCounter.Level == 29){
				Instantiate (Zone4);
				Application.LoadLevel("Level3-29");
				//load a specific level and the zone transition that goes along with it
			}

			else if (levelselectCounter.Level == 30){
				// Unlike Zones 0 to 2, Level 30 of Zone 3 spawns Zone4, not a Boss object.
				Instantiate (Zone4);
				Application.LoadLevel("Level3-30");
				//load a specific level and the zone transition that goes along with it
			}
		}
	}
}
