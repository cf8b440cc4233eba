/*
 * Draws a LineRenderer segment from this object to Node2 once at start; it does not follow later
 * movement.
 */
using UnityEngine;

public class Node1Script : MonoBehaviour {
	
	LineRenderer Laser;
	public GameObject Node2;
	public GameObject Player;
	
	void Start () {
		
		Laser = GetComponent<LineRenderer>();
		Laser.SetPosition(0, transform.position);
		Laser.SetPosition(1, Node2.transform.position);
	}
	
	void Update()
	{
	}

}
