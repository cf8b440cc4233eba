/*
 * Runs a two-stage reveal. A projectile tagged EnemyProj entering the trigger is stopped and sets
 * isHit. FixedUpdate then counts 100 steps, with HP acting as the stage number, before moving a
 * boss part here and spawning its shield.
 */
using UnityEngine;

public class Boss04Phase3Script : MonoBehaviour {
	public GameObject Phase3Left;
	public GameObject Phase3LeftShield;
	public GameObject Phase3Right;
	public GameObject Phase3RightShield;
	public GameObject EndgamePart;
	public GameObject Clouds;
	public GameObject transition;
	public GameObject threeThree;
	public GameObject threeTwo;
	
	private bool isHit;
	private int timer;
	private int HP;
	
	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag == "EnemyProj")
		{
			
			if (other.rigidbody2D != null)
			{
  			other.rigidbody2D.velocity = Vector2.zero;
			}
			
			isHit = true;
			
		}
	}
	
	void FixedUpdate () {
		if (isHit == true){
			if (HP == 0){
				Destroy (Clouds);
				timer = timer + 1;
			if (timer == 100){
				Phase3Right.transform.position = transform.position;
				Object.Instantiate (Phase3RightShield, new Vector3(transform.position.x, transform.position.y,-6.7f), Quaternion.Euler (new Vector3 (0, 0, -90)));
				HP= 1;
				timer = 0;
				isHit=false;
			}
		}
			// This runs in the same step that stage 0 sets HP to 1, so timer is already 1 and
			// threeTwo's z goes to -5.1. It reaches 14.7 at 100 once a second hit resumes the
			// count; HP 100 then matches neither stage.
			if(HP == 1){
				timer = timer + 1;
				if (threeTwo != null){
				threeTwo.transform.position = new Vector3 (0, 0, -5.3f + timer / 5f);
				}
				
				if (timer == 30 && threeThree != null){
				Animator threeThreeSpawn = threeThree.GetComponent<Animator>();
				threeThreeSpawn.enabled = true;
				}
				
				if (timer == 100){
				Phase3Left.transform.position = transform.position;
				Object.Instantiate (EndgamePart, new Vector3 (0,0,10), Quaternion.Euler (new Vector3(0,180, 180)));
				Object.Instantiate (Phase3LeftShield, new Vector3(transform.position.x, transform.position.y,-6.7f), Quaternion.Euler (new Vector3 (0, 0, -90)));
				HP = 100;
				timer = 0;
				isHit = false;
			}		
		}		
	}
}
}
