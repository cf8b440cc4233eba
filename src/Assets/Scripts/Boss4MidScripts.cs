/*
 * Ends the boss's first phase once a projectile tagged EnemyProj stays in the trigger. Switch
 * counts overlapping steps; when a stay callback sees it at 3, the transition latches, the
 * ShooterTest is silenced, this object is destroyed after 5 seconds, and Phase2 moves here at step
 * 200.
 */
using UnityEngine;

public class Boss4Phase1Script : MonoBehaviour {
	public GameObject Phase2;
	public GameObject transition;
	public GameObject EnemyFire;
	private bool isHit;
	private bool isStillHit;
	private int  Switch;
	private int timer;
	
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
				Phase2.transform.position = transform.position;
			}
			if (timer == 2){
				Object.Instantiate(transition, transform.position, transform.rotation);
				ShooterTest enemyShooter = EnemyFire.GetComponent<ShooterTest>();
				enemyShooter.firingtimer = 1000000;
				Destroy(gameObject,5);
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
