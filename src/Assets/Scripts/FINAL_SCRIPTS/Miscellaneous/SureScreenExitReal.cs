using UnityEngine;

public class SureScreenExitReal : MonoBehaviour 
{
	public Transform mouseoversound; //When mouse is hovering
	public Transform mouseclicksound; //When mouse is clicked
	public GameObject Particle; //Use for pointer
	public GameObject Burst; //Poff effect
	public float adjust = 1.75f; //adjustment for burst effect
	void Start()
	{
		Particle.renderer.enabled = false; //off of screen until moused over
	}
	void OnMouseEnter()
	{
		Instantiate(mouseoversound); //When over
		Particle.renderer.enabled = true; //on
		Instantiate(Burst,new Vector3(this.transform.position.x, this.transform.position.y -adjust,this.transform.position.z), Quaternion.Euler(new Vector3(0, 90, 0))); //bubble
	}
	void OnMouseExit()
	{
		Particle.renderer.enabled = false; //not on
	}
	void OnMouseDown()
	{
		// timeScale is global and survives a scene load, so a paused game is unpaused before the
		// title screen.
		if(Time.timeScale == 0) //to deal with bug
		{
			Time.timeScale = 1;
		}
		PlayerPrefs.SetInt("PlayerDeaths", 0); //reset deaths
		Application.LoadLevel("TitleScreen"); //proceed to next level
		// Kept with DontDestroyOnLoad so the click sound survives the scene change.
		DontDestroyOnLoad(Instantiate(mouseclicksound)); //click sound
	}
	void Update()
	{
		// The X key takes the same path as a click.
		if(Input.GetKeyDown(KeyCode.X))
		{
			if(Time.timeScale == 0) //to deal with bug
			{
				Time.timeScale = 1;
			}
			PlayerPrefs.SetInt("PlayerDeaths", 0); //reset deaths
			Application.LoadLevel("TitleScreen"); //proceed to next level
			DontDestroyOnLoad(Instantiate(mouseclicksound)); //click sound
		}
	}
}
