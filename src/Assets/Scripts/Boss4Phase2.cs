/*
 * Ends the second phase with the same hold-for-three-steps trigger. At step 2 it spawns the
 * transition, the third-phase shield and the theme, silences the ShooterTest, destroys the enemy
 * groups and the exit, and enlarges the blocks; Phase3mid moves here at step 200.
 */
using UnityEngine;

public class Boss4Phase2 : MonoBehaviour {
	public GameObject enemies1;
	public GameObject enemies2;
	public GameObject enemies3;
	public GameObject enemies4;
	public GameObject enemies5;
	public GameObject enemies6;
	public GameObject exit;
	
	public GameObject Phase3mid;
	public GameObject transition;
	public GameObject EnemyFire;
	public GameObject Boss4Theme;
	
	public GameObject Phase3Shield;
	
	public GameObject Block1x;
	public GameObject Block2x;
	public GameObject Block1y;
	public GameObject Block2y;
	
	public GameObject threeOne;
	
	private bool isHit;
	private bool isStillHit;
	private int  Switch;
	private int timer;
	
	/// <summary>
	/// While an EnemyProj overlaps, isHit stays true and FixedUpdate adds one to Switch each step.
	/// After Exit clears isHit, Switch drops back to 0. Only an exact 3 latches isStillHit, which
	/// nothing clears.
	/// </summary>
	void OnTriggerStay2D (Collider2D other){
		if (other.gameObject.tag == "EnemyProj")
		{
			isHit = true;
			
		if (Switch == 3){
				isStillHit = true;
			}
		}
	}
	
	void OnTriggerExit2D (Collider2D other) {
		if (other.gameObject.tag == "EnemyProj")
		{
			isHit = false;
		}
	}
	
	void FixedUpdate () {
		if (isStillHit == true){
			timer = timer + 1;
			if (timer == 200){
				Phase3mid.transform.position = transform.position;
			}
			if (timer == 2){
				Object.Instantiate(transition, transform.position, transform.rotation);
				Object.Instantiate (Phase3Shield, new Vector3(transform.position.x, transform.position.y,-6.7f), Quaternion.Euler (new Vector3 (0, 0, -90)));
				Object.Instantiate(Boss4Theme);
				ShooterTest enemyShooter = EnemyFire.GetComponent<ShooterTest>();
				enemyShooter.firingtimer = 1000000;
				Destroy(gameObject,5);
				Destroy(enemies1);
				Destroy(enemies2);
				Destroy(enemies3);
				Destroy(enemies4);
				Destroy(enemies5);
				Destroy(enemies6);
				Destroy(exit);
				if (Block1x != null){
					// Each block is stretched to 4 along its own axis, x for the x blocks and y
					// for the y blocks. The null checks skip any block that is already gone.
					Block1x.transform.localScale = new Vector3 (4, 1.26f, 1.26f);
				}
				if (Block2x != null){
					Block2x.transform.localScale = new Vector3 (4, 1.26f, 1.26f);
				}
				if (Block1y != null){
					Block1y.transform.localScale = new Vector3 (1.26f, 4, 1.26f);
				}
				if (Block2y != null){
					Block2y.transform.localScale = new Vector3 (1.26f, 4, 1.26f);
				}
				if (threeOne != null){
					Animator threeOneSpawn = threeOne.GetComponent<Animator>();
					threeOneSpawn.enabled = true;
					Destroy (threeOne, 3);
				}
				
			}
		}
	
	
	
	if (isHit == true){
			Switch = Switch + 1;
		}
	if (isHit == false){
			Switch = 0;
		}
}
}
