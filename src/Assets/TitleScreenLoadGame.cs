/*
 * Drives a title-screen text button that resumes a saved game from the scene name stored under the
 * PlayerPrefs key "CurrentLevel". Start hides and disables the button when nothing is saved, so
 * the mouse handlers below only run once a save exists. The hover handlers swap the text colour
 * between white and cyan, spawn feedback prefabs and toggle a shared Particle renderer. A click
 * unpauses time, spawns one zone or boss prefab chosen by matching the saved name, loads the scene
 * with that same name and then spawns the Click prefab. The saved string is the only stored state
 * this class reads, and nothing here writes it.
 */
using UnityEngine;

/// <summary>
/// Needs a TextMesh, a renderer and a collider on the same GameObject. The hover handlers call
/// GetComponent&lt;TextMesh&gt;() on every event, and Unity only sends OnMouseEnter, OnMouseExit
/// and OnMouseDown to objects with an enabled collider.
/// </summary>
public class TitleScreenLoadGame : MonoBehaviour 
{
	/// <summary>
	/// Prefabs for the four zones; a click spawns one of them at the world origin. Zone1 covers the
	/// Level0 names and every DLevel name, Zone2 the Level1 names, Zone3 the Level2 names and Zone4
	/// every Level3 name up to and including Level3-30.
	/// </summary>
	public	GameObject	Zone1;
	public	GameObject	Zone2;
	public	GameObject	Zone3;
	public	GameObject	Zone4;
	/// <summary>
	/// Prefabs spawned in place of a zone prefab for the thirtieth level of zones 0 to 2: Boss1 for
	/// Level0-30, Boss2 for Level1-30 and Boss3 for Level2-30.
	/// </summary>
	public	GameObject	Boss1;
	public	GameObject	Boss2;
	public	GameObject	Boss3;

	/// <summary>
	/// Prefabs copied fresh on each hover (MouseOver) and on each click made while a save exists
	/// (Click). The spawned copies are not kept or destroyed by this class.
	/// </summary>
	public	GameObject	MouseOver;
	public	GameObject	Click;
	/// <summary>
	/// An existing scene object, not a prefab. It is never instantiated; only its renderer is shown
	/// on hover and hidden on exit and at Start. Burst, by contrast, is a prefab copied anew on
	/// every hover.
	/// </summary>
	public	GameObject	Particle;
	public	GameObject	Burst;
	
	
	/// <summary>
	/// Runs once, before the first frame in which this button can receive mouse events.
	/// </summary>
	void Start()
	{
		// GetString returns an empty string when the key was never set, so a fresh install and an
		// explicitly blank save are treated the same way.
		if(PlayerPrefs.GetString ("CurrentLevel") == string.Empty)
		{
			// Turning off both the renderer and the collider hides the button and stops every
			// mouse handler below from firing. Because of this, OnMouseDown does not run through
			// this path while the saved name is empty.
			renderer.enabled = false;
			collider.enabled = false;
		}
		
		// Hidden whether or not a save exists, so the particle only appears while the pointer is
		// over the button.
		Particle.renderer.enabled = false;
	}
	
	/// <summary>
	/// Each entry spawns another MouseOver copy and another Burst copy, so moving the pointer in
	/// and out repeatedly stacks them up.
	/// </summary>
	void OnMouseEnter()
	{
		GetComponent<TextMesh>().color = Color.white;
		Instantiate(MouseOver);
		Particle.renderer.enabled = true;
		// Burst is placed 0.75 units below this object, keeping the same x and z, and rotated 90
		// degrees about the y axis. For example, a button at (2, 1, 0) spawns it at (2, 0.25, 0).
		Instantiate(Burst, new Vector3(transform.position.x, transform.position.y - 0.75f, transform.position.z), Quaternion.Euler(new Vector3(0, 90, 0)));
	}
	
	/// <summary>
	/// Reverses only the visual part of OnMouseEnter. The MouseOver and Burst copies spawned on
	/// entry are not removed here.
	/// </summary>
	void OnMouseExit()
	{
		// Cyan is the resting colour restored on exit. Start never sets it, so before the first
		// hover the text keeps whatever colour the TextMesh was given.
		GetComponent<TextMesh>().color = Color.cyan;
		Particle.renderer.enabled = false;
	}

	/// <summary>
	/// Acts as the resume action. It reads the saved scene name, spawns the matching prefab, then
	/// switches to the scene with that name.
	/// </summary>
	void OnMouseDown()
	{
		
		// Logs the raw saved name before any check, so an empty value is logged too.
		Debug.Log (PlayerPrefs.GetString ("CurrentLevel"));
		
		
		// timeScale is global and survives a scene load, so a paused value of zero would otherwise
		// carry into the loaded level. Only an exact zero is reset; a slowed value such as 0.5 is
		// left as it is.
		if(Time.timeScale == 0)
		{
			Time.timeScale = 1;
		}
		
		// Guards the whole load: with an empty name nothing is spawned and no scene is loaded. The
		// key is read again for every comparison below rather than once.
		if(PlayerPrefs.GetString ("CurrentLevel") != string.Empty)
		{
			// String == is an ordinal, case-sensitive comparison, so the saved name must exactly
			// equal one of the listed names, and the first matching branch wins. A name that
			// matches none of them spawns no prefab but still reaches LoadLevel below.
			if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-01")
			{
				// Every branch spawns its prefab at the world origin with identity rotation; the
				// branches differ only in which prefab they pick.
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
				else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-02")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
				else if(PlayerPrefs.GetString ("CurrentLevel") == "DLevel0-02")
			{
				// The DLevel names listed here, including DLevel3-99, all use Zone1 whatever digit
				// follows "DLevel".
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
				else if(PlayerPrefs.GetString ("CurrentLevel") == "DLevel0-06")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "DLevel1-04")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "DLevel1-08")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "DLevel2-02")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "DLevel3-99")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-03")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-04")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-05")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-06")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-07")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-08")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-09")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-10")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-11")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-12")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-13")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-14")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-15")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-16")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-17")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-18")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-19")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-20")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-21")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-22")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-23")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-24")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-25")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-26")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-27")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-28")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-29")
			{
				Instantiate(Zone1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level0-30")
			{
				// Level0-30 is the only name in the Level0 series that gets Boss1 instead of
				// Zone1.
				Instantiate(Boss1, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-01")
			{
				// From Level1-01 the prefab switches to Zone2. For example, a save of "Level1-17"
				// matches its branch further down, spawns Zone2, and then loads the scene named
				// "Level1-17".
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-02")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-03")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-04")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-05")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-06")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-07")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-08")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-09")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-10")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-11")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-12")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-13")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-14")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-15")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-16")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-17")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-18")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-19")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-20")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-21")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-22")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-23")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-24")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-25")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-26")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-27")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-28")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-29")
			{
				Instantiate(Zone2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level1-30")
			{
				// Level1-30 closes the Level1 series with Boss2 instead of Zone2.
				Instantiate(Boss2, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-01")
			{
				// Level2 names from 01 to 29 spawn Zone3.
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-02")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-03")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-04")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-05")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-06")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-07")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-08")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-09")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-10")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-11")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-12")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-13")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-14")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-15")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-16")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-17")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-18")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-19")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-20")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-21")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-22")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-23")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-24")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-25")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-26")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-27")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-28")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-29")
			{
				Instantiate(Zone3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level2-30")
			{
				// Level2-30 closes the Level2 series with Boss3.
				Instantiate(Boss3, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-01")
			{
				// Level3 names spawn Zone4.
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-02")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-03")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-04")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-05")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-06")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-07")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-08")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-09")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-10")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-11")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-12")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-13")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-14")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-15")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-16")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-17")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-18")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-19")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-20")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-21")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-22")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-23")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-24")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-25")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-26")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-27")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-28")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-29")
			{
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			else if(PlayerPrefs.GetString ("CurrentLevel") == "Level3-30")
			{
				// Level3-30 also spawns Zone4; there is no boss branch for the Level3 series.
				Instantiate(Zone4, new Vector3(0,0,0), Quaternion.identity);
			}
			// The stored string is passed straight through as the scene name, so it must match a
			// scene included in the build. This runs after whichever prefab was chosen above has
			// been spawned.
			Application.LoadLevel(PlayerPrefs.GetString ("CurrentLevel"));
			// Spawned only on the branch where a save exists, after the scene load has been
			// requested.
			Instantiate(Click);
		}
	}
}
