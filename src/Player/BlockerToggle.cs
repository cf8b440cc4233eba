/*
 * Each frame, disables this object's 2D collider while Player_Sphere's PlayerMovement has Railroad
 * set, and enables it otherwise; if no controller was found, nothing changes.
 */
using UnityEngine;

public class BlockerToggle : MonoBehaviour {
	
	private bool toggle;
	private PlayerMovement controller;
	
	void Start()
	{
		GameObject player;
		player = GameObject.Find("Player_Sphere");
		controller = player.GetComponent<PlayerMovement>();
	}
	
	void Update()
	{	
		if (controller != null)
		{
		if (controller.Railroad == true)
		{
		collider2D.enabled = false;
		}
		
		if (controller.Railroad == false)
		{
		collider2D.enabled = true;
		}
		}
	}
}
