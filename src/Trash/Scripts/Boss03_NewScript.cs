/*
 * Runs a five-stage boss sequence on a step timer. Stages 0–3 spawn one to four emitter objects
 * (up; up and left; then down; then right) at timer 240, then fire one projectile from a randomly
 * chosen emitter toward the centre. A shot leaving the ±7 square is destroyed and the timer
 * rewound so the cycle repeats, and a stage advances once all its emitters have been destroyed.
 * The four particle systems lower their emission each stage, and stage 4 moves the exit to the
 * origin. timer, projectile and the emitter references are shared by all stages.
 */
using UnityEngine;

public class Boss03_NewScript : MonoBehaviour {

	public 		GameObject 		up;
	public 		GameObject 		down;
	public 		GameObject 		left;
	public 		GameObject 		right;
	private 	GameObject 		up1;
	private 	GameObject 		down1;
	private 	GameObject 		left1;
	private 	GameObject 		right1;
	public 		GameObject 		proj;
	private 	GameObject 		projectile;
	public 		GameObject	  	SFX;
	public 		GameObject 		exit;
	public 		GameObject		part1;
	public 		GameObject		part2;
	public 		GameObject		part3;
	public 		GameObject		part4;
	private		int				timer = 0;
	private		int				Stage = 0;
	/// <summary>
	/// Set when a stage spawns any emitter at timer 240; stages 1–3 require it before advancing, so
	/// they cannot end before their emitters appear.
	/// </summary>
	private		bool			startStage = false;

	
	// Use this for initialization
	void Start () 
	{	
				
		
		
	}
	
	void FixedUpdate() 
	{
		if(Stage == 0)
		{
			// Emission runs 20, 15, 10, 5, 0 across stages 0–4 and is reassigned every step.
			part1.particleSystem.emissionRate = 20;
			part2.particleSystem.emissionRate = 20;
			part3.particleSystem.emissionRate = 20;
			part4.particleSystem.emissionRate = 20;
		timer = timer + 1;
		
		if(timer == 240)
		{
			up1 = Instantiate(up) as GameObject;
			Instantiate(SFX, up1.transform.position, up1.transform.rotation);
		}
		
		if(timer == 300)
		{
			// The shot starts one unit below the up emitter moving down at 3 units per second,
			// with its collider off until the check below finds it inside the ±4.35 square.
			projectile = Instantiate(proj, new Vector3(up1.transform.position.x,up1.transform.position.y - 1,up1.transform.position.z), up1.transform.rotation) as GameObject;
			projectile.collider2D.enabled = false;
			projectile.rigidbody2D.velocity = new Vector3(0,-3,0);
		}
		
		if (projectile != null)
		{
			// Rewinding to 271 means the next shot comes at 300, 29 steps later; in stage 0 timer
			// never returns to 240, so up is spawned only once.
			if(projectile.transform.position.x > 7 || projectile.transform.position.x < -7 || projectile.transform.position.y > 7 || projectile.transform.position.y < -7)
			{
				timer = 271;
				Destroy(projectile);
			}
			// The collider is enabled only while strictly inside ±4.35 on both axes, and nothing
			// here turns it off again.
			if(projectile.transform.position.x < 4.35 && projectile.transform.position.x > -4.35 && projectile.transform.position.y < 4.35 && projectile.transform.position.y > -4.35)
				projectile.collider2D.enabled = true;
		}
		
		// Unity reports a destroyed object as null, so this passes once up1 is gone; since the
		// stage checks are separate ifs, stage 1 also runs in this step, taking timer from 0 to 1.
		if(up1 == null && timer > 239)
		{
			Stage = 1;
			timer = 0;
		}
		}
		
		if(Stage == 1)
		{
			part1.particleSystem.emissionRate = 15;
			part2.particleSystem.emissionRate = 15;
			part3.particleSystem.emissionRate = 15;
			part4.particleSystem.emissionRate = 15;
			timer = timer + 1;
			
			if(timer == 240)
			{
				// Only missing emitters are re-created, so one that survived the last cycle stays
				// in place.
				if(up1 == null)
				{
				up1 = Instantiate(up) as GameObject;
				startStage = true;
				Instantiate(SFX, up1.transform.position, up1.transform.rotation);
				}
				
				if(left1 == null)
				{
				left1 = Instantiate(left) as GameObject;
				startStage = true;
				Instantiate(SFX, left1.transform.position, left1.transform.rotation);
				}
			}
			
			if(timer == 270)
			{
				// Integer Random.Range excludes its maximum: 1 or 2 here, 1–3 in stage 2 and 1–4
				// in stage 3, each value naming one emitter.
				int rand = Random.Range(1,3);
				
				if(rand == 1)
				{
					projectile = Instantiate(proj, new Vector3(up1.transform.position.x,up1.transform.position.y - 1,up1.transform.position.z), up1.transform.rotation) as GameObject;
					projectile.collider2D.enabled = false;
					projectile.rigidbody2D.velocity = new Vector3(0,-3,0);
				}
				if(rand == 2)
				{
					// Each shot starts one unit from its emitter and moves the same way at 3 units
					// per second: up −y, left −x, down +y, right +x.
					projectile = Instantiate(proj, new Vector3(left1.transform.position.x - 1,left1.transform.position.y,left1.transform.position.z), left1.transform.rotation) as GameObject;
					projectile.collider2D.enabled = false;
					projectile.rigidbody2D.velocity = new Vector3(-3,0,0);
				}
			}
			

			if (projectile != null)
			{
				if(projectile.transform.position.x > 7 || projectile.transform.position.x < -7 || projectile.transform.position.y > 7 || projectile.transform.position.y < -7)
				{
					// Rewinding to 239 makes the next step 240, re-spawning any destroyed
					// emitters, with the next shot 30 steps later at 270.
					timer = 239;
					Destroy(projectile);
				}
				if(projectile.transform.position.x < 4.35 && projectile.transform.position.x > -4.35 && projectile.transform.position.y < 4.35 && projectile.transform.position.y > -4.35)
					projectile.collider2D.enabled = true;
			}
			
			// timer stays above 238 from the first spawn on, so in practice this waits for every
			// emitter of the stage to be gone.
			if(startStage && up1 == null && left1 == null && timer > 238)
			{
				Stage = 2;
				timer = 0;
				startStage = false;
			}
		}
		
		if(Stage == 2)
		{
			part1.particleSystem.emissionRate = 10;
			part2.particleSystem.emissionRate = 10;
			part3.particleSystem.emissionRate = 10;
			part4.particleSystem.emissionRate = 10;
			timer = timer + 1;
			
			if(timer == 240)
			{
				if(up1 == null)
				{
				up1 = Instantiate(up) as GameObject;
				startStage = true;
				Instantiate(SFX, up1.transform.position, up1.transform.rotation);
				}
				
				if(left1 == null)
				{
				left1 = Instantiate(left) as GameObject;
				startStage = true;
				Instantiate(SFX, left1.transform.position, left1.transform.rotation);
				}
				
				if(down1 == null)
				{
				down1 = Instantiate(down) as GameObject;
				startStage = true;
				Instantiate(SFX, down1.transform.position, down1.transform.rotation);
				}
			}
			
			if(timer == 270)
			{
				int rand = Random.Range(1,4);
				
				if(rand == 1)
				{
					projectile = Instantiate(proj, new Vector3(up1.transform.position.x,up1.transform.position.y - 1,up1.transform.position.z), up1.transform.rotation) as GameObject;
					projectile.collider2D.enabled = false;
					projectile.rigidbody2D.velocity = new Vector3(0,-3,0);
				}
				if(rand == 2)
				{
					projectile = Instantiate(proj, new Vector3(left1.transform.position.x - 1,left1.transform.position.y,left1.transform.position.z), left1.transform.rotation) as GameObject;
					projectile.collider2D.enabled = false;
					projectile.rigidbody2D.velocity = new Vector3(-3,0,0);
				}
				if(rand == 3)
				{
					projectile = Instantiate(proj, new Vector3(down1.transform.position.x,down1.transform.position.y + 1,down1.transform.position.z), down1.transform.rotation) as GameObject;
					projectile.collider2D.enabled = false;
					projectile.rigidbody2D.velocity = new Vector3(0,3,0);
				}
			}
			

			if (projectile != null)
			{
				if(projectile.transform.position.x > 7 || projectile.transform.position.x < -7 || projectile.transform.position.y > 7 || projectile.transform.position.y < -7)
				{
					timer = 239;
					Destroy(projectile);
				}
				if(projectile.transform.position.x < 4.35 && projectile.transform.position.x > -4.35 && projectile.transform.position.y < 4.35 && projectile.transform.position.y > -4.35)
					projectile.collider2D.enabled = true;
			}
			
			// Same rule as stage 1, now also waiting for down1.
			if(startStage && up1 == null && left1 == null && down1 == null && timer > 238)
			{
				Stage = 3;
				timer = 0;
				startStage = false;
			}
		}
		
		if(Stage == 3)
		{
			part1.particleSystem.emissionRate = 5;
			part2.particleSystem.emissionRate = 5;
			part3.particleSystem.emissionRate = 5;
			part4.particleSystem.emissionRate = 5;
			timer = timer + 1;
			
			if(timer == 240)
			{
				if(up1 == null)
				{
				up1 = Instantiate(up) as GameObject;
				startStage = true;
				Instantiate(SFX, up1.transform.position, up1.transform.rotation);
				}
				
				if(left1 == null)
				{
				left1 = Instantiate(left) as GameObject;
				startStage = true;
				Instantiate(SFX, left1.transform.position, left1.transform.rotation);
				}
				
				if(down1 == null)
				{
				down1 = Instantiate(down) as GameObject;
				startStage = true;
				Instantiate(SFX, down1.transform.position, down1.transform.rotation);
				}
				
				if(right1 == null)
				{
				right1 = Instantiate(right) as GameObject;
				startStage = true;
				Instantiate(SFX, right1.transform.position, right1.transform.rotation);
				}
			}
			
			if(timer == 270)
			{
				int rand = Random.Range(1,5);
				
				if(rand == 1)
				{
					projectile = Instantiate(proj, new Vector3(up1.transform.position.x,up1.transform.position.y - 1,up1.transform.position.z), up1.transform.rotation) as GameObject;
					projectile.collider2D.enabled = false;
					projectile.rigidbody2D.velocity = new Vector3(0,-3,0);
				}
				if(rand == 2)
				{
					projectile = Instantiate(proj, new Vector3(left1.transform.position.x - 1,left1.transform.position.y,left1.transform.position.z), left1.transform.rotation) as GameObject;
					projectile.collider2D.enabled = false;
					projectile.rigidbody2D.velocity = new Vector3(-3,0,0);
				}
				if(rand == 3)
				{
					projectile = Instantiate(proj, new Vector3(down1.transform.position.x,down1.transform.position.y + 1,down1.transform.position.z), down1.transform.rotation) as GameObject;
					projectile.collider2D.enabled = false;
					projectile.rigidbody2D.velocity = new Vector3(0,3,0);
				}
				if(rand == 4)
				{
					projectile = Instantiate(proj, new Vector3(right1.transform.position.x + 1,right1.transform.position.y,right1.transform.position.z), right1.transform.rotation) as GameObject;
					projectile.collider2D.enabled = false;
					projectile.rigidbody2D.velocity = new Vector3(3,0,0);
				}
			}
			

			if (projectile != null)
			{
				if(projectile.transform.position.x > 7 || projectile.transform.position.x < -7 || projectile.transform.position.y > 7 || projectile.transform.position.y < -7)
				{
					timer = 239;
					Destroy(projectile);
				}
				if(projectile.transform.position.x < 4.35 && projectile.transform.position.x > -4.35 && projectile.transform.position.y < 4.35 && projectile.transform.position.y > -4.35)
					projectile.collider2D.enabled = true;
			}
			
			// All four emitters must be gone to reach the final stage.
			if(startStage && up1 == null && right1 == null && left1 == null && down1 == null && timer > 238)
			{
				Stage = 4;
				timer = 0;
				startStage = false;
			}
		}
		
		if(Stage == 4)
		{
			part1.particleSystem.emissionRate = 0;
			part2.particleSystem.emissionRate = 0;
			part3.particleSystem.emissionRate = 0;
			part4.particleSystem.emissionRate = 0;
			timer = timer + 1;
			
			if(timer == 240)
			{
				// The exit is moved once, at step 240 of the final stage; timer keeps counting
				// afterwards with nothing further triggered.
				exit.transform.position = new Vector3(0,0,-6.7f);
			}
		}
	}
}
