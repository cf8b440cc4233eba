/*
 * Cycles one side piece of the boss between idle and a laser attack, driven by a fixed-step
 * counter. It pushes whichIdle and laserAttack to the Animator on Base, and disables its
 * EnemyTrackPlayer while the laser charges and fires.
 */
using UnityEngine;

public class Boss04Phase3LeftScript : MonoBehaviour {
	private int laser;
	public int whichIdle;
	private int whichIdleTimer;
	public bool laserAttack;
	
	public GameObject laserCharging;
	public GameObject laserFiring;
	public GameObject Base;
	
	protected Animator animate;
	protected EnemyTrackPlayer ETP;
	
	void Start () {
		// The integer Random.Range excludes its maximum, so the first charge comes 151 to 260
		// steps after start. Later resets to a value from -500 to 9 give 151 to 660 idle steps.
		laser = Random.Range(-100,10);
		animate = Base.GetComponent<Animator>();
		animate.SetInteger ("whichIdle", whichIdle);
		animate.SetBool ("laserAttack", laserAttack);
		ETP = Base.GetComponent<EnemyTrackPlayer>();
	}
	
	void FixedUpdate () {
		animate.SetInteger ("whichIdle", whichIdle);
		animate.SetBool ("laserAttack", laserAttack);
		
		laser = laser + 1;
		whichIdleTimer = whichIdleTimer + 1;
		if (whichIdleTimer == 51){
			whichIdle = Random.Range(1,3);
			whichIdleTimer = 0;		
		}
		
		if (laser == 160 ){
			ETP.enabled = false;
			laserAttack = true;
			GameObject charge = Instantiate(laserCharging, transform.position, transform.rotation) 
			as GameObject;
			charge.transform.parent = transform;
		}
		
		if (laser == 280 ){
			GameObject fire = Instantiate(laserFiring, transform.position, transform.rotation) 
			as GameObject;
			fire.transform.parent = transform;
		}
		
		if (laser == 420 ){
			laserAttack = false;
			laser = Random.Range(-500,10);
			ETP.enabled = true;
			}
			
	}
}
