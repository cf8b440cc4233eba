using UnityEngine;

public class SureScreenResume : MonoBehaviour 
{
	public Transform mouseoversound; //When over
	public Transform mouseclicksound; //When down
	public GameObject Particle; //Pointer
	public GameObject Burst; //poof effect
	public GameObject Self; // This itself
	public GameObject whatwastaken;
	public float adjust = 1.75f; //adjustment
	void Start()
	{
		Particle.renderer.enabled = false; //start off screen
		// Needs an object tagged DeathScreen in the scene, or whatwastaken stays null and resuming
		// throws.
		whatwastaken = GameObject.FindWithTag("DeathScreen"); //get what was taken off screen
	}
	void OnMouseEnter()
	{
		Instantiate(mouseoversound); //same
		Particle.renderer.enabled = true; //same
		Instantiate(Burst,new Vector3(this.transform.position.x, this.transform.position.y -adjust,this.transform.position.z), Quaternion.Euler(new Vector3(0, 90, 0))); //same
	}
	void OnMouseExit()
	{
		Particle.renderer.enabled = false; //same
	}
	void OnMouseDown()//Move back older screen
	{
		Instantiate(mouseclicksound); //same
		
		Vector3 returnpoint = whatwastaken.transform.position;
		// Adds 100 units on x: a screen at x -100 goes back to 0.
		whatwastaken.transform.position = new Vector3(returnpoint.x + 100, returnpoint.y, returnpoint.z); //move back to original spot
		
		// Self is destroyed, so this resume runs only once.
		Destroy(Self); //destroy thyself
	}
	void Update()
	{
		// The E key repeats the click path.
		if(Input.GetKeyDown(KeyCode.E))//if E is use instead move back older screen
		{
			Instantiate(mouseclicksound); //click sound
		
			Vector3 returnpoint = whatwastaken.transform.position;
			whatwastaken.transform.position = new Vector3(returnpoint.x + 100, returnpoint.y, returnpoint.z); //move back to original spot
		
			Destroy(Self); //destroy thyself
		}
	}
}
