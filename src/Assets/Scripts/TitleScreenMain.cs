/*
 * Makes a text menu item start the game. Hovering turns it white, plays MouseOver, shows Particle
 * and spawns Burst y below it; leaving restores cyan and hides Particle. Clicking resets a zero
 * timescale to 1 and loads LevelBegin.
 */
using UnityEngine;

public class TitleScreenNewGame : MonoBehaviour {
	public string LevelBegin;
	public GameObject MouseOver;
	public GameObject Click;
	public GameObject Particle;
	public GameObject Burst;
	public float y = 0.8f;
	// Use this for initialization
	void Start () {
		Particle.renderer.enabled = false;
	}
	
	void OnMouseEnter()
	{
		GetComponent<TextMesh>().color = Color.white;
		Instantiate(MouseOver);
		Particle.renderer.enabled = true;
		Instantiate(Burst, new Vector3(transform.position.x, transform.position.y - y, transform.position.z), Quaternion.Euler(new Vector3(0, 90, 0)));
	}
	
	void OnMouseExit()
	{
		GetComponent<TextMesh>().color = Color.cyan;
		Particle.renderer.enabled = false;
	}
	
	void OnMouseDown()
	{
		if (Time.timeScale == 0)
			Time.timeScale = 1;
		Application.LoadLevel(LevelBegin);
		Instantiate(Click);
	}
}
