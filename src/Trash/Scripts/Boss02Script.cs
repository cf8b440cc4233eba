/*
 * Drives a boss's attack cycle in FixedUpdate through counters: attackcounter counts up to a
 * random threshold, then whichattack picks one of four patterns (a timed projectile volley, a
 * tracking laser, a pair of summoned enemies, or a body slam). Each pattern sets Animator bools
 * and ends by zeroing the shared counters and whichattack, so a new pattern is chosen next time.
 * firing, laserfire and no are reused by every pattern as step counters and a one-shot latch.
 * chargebeam, beamcooldown and bodyslam are cleared at the start of each step, so a bool set once
 * lasts a single step.
 */
using UnityEngine;

public class Boss02Script : MonoBehaviour {
	protected	Animator animator;
	private		int	bossidlechange;
	private		bool idlechange = false;
	public		int bulletspeed = 3;
	public		Transform ProjOrigin;
	public		Transform player;
	private		int attackcounter = 0;
	private		int attackchance = 0;
	public		Rigidbody2D ProjectileTest;
	public 		Transform Laser;
	public		Transform LaserCharging;
	public		Transform EnemySummon;
	public		Transform RedOrthoPart;
	public		Transform ImpactPart;
	private		BossHP BossHP;
	private		Transform BossCollider;
	public 		Transform BodySlamCollider;
	private 	int firing = 0;
	private		int laserfire = 0;
	private 	EnemyTrackPlayer EnemyTrackPlayer;
	private		bool no = true;
	private		GameObject Boss02;
	private		int whichattack = 0;
	public 		int firingtimer = 120;
	public		float bulletdeath = 3;
	private		int laserfireinit = 150;
	
	// Use this for initialization
	void Start ()
	{
		animator = transform.GetComponent<Animator>();
		
		// Integer Random.Range excludes its maximum, so the first attack waits 100–239 steps;
		// later waits are 100–199.
		attackchance = Random.Range(100,240);
		
		GameObject	go2;
		go2 = GameObject.Find("Boss02");
		this.EnemyTrackPlayer = go2.GetComponent<EnemyTrackPlayer>();
	
	}
	
	void FixedUpdate () 
	{	
		Debug.Log(laserfire);
	
		animator.SetBool("chargebeam", false);
		animator.SetBool("beamcooldown", false);
		animator.SetBool("bodyslam", false);
		attackcounter = attackcounter + 1;
		
		//basic head change when idle
		if(idlechange == true)
		{
			animator.SetBool("idlechange",false);
			idlechange = false;
		}
		
		bossidlechange += 1;
		
        // Every 241 steps, a roll above 70 (29 of the 100 values) raises idlechange for one step;
        // the block above clears it on the next.
        if (bossidlechange > 240)
		{
			int rand = Random.Range(0, 100);
			
			bossidlechange = 0;
			
			if(rand > 70)
			{
				animator.SetBool("idlechange",true);
				idlechange = true;
			}
		}
		
		if(attackcounter > attackchance)
		{
			
			if(whichattack == 0)
			{
				attackchance = Random.Range(100,200);
				// whichattack is 1–5; both 1 and 5 choose the volley, so it is picked twice as
				// often as each other pattern.
				whichattack = Random.Range(1,6);
			}
			
			if(whichattack == 1 || whichattack == 5)
			{
				firing = firing + 1;
			
				if(firing == 1)
					{animator.SetBool("chargebeam",true);}
			
				laserfire = laserfire + 1;
			
				if(laserfire > laserfireinit)
				{
				
					if(firing > firingtimer)
					{
				
					if(no == true)
							{
						
							Rigidbody2D shot1 = Instantiate(ProjectileTest, ProjOrigin.position, Quaternion.Euler(new Vector3(0,35,0))) as Rigidbody2D;
							shot1.velocity = transform.TransformDirection(Vector3.forward * bulletspeed);
							shot1.transform.Rotate(Vector3.forward);
							firing = 0;

						
							Destroy(shot1.collider2D,bulletdeath);
							Destroy(shot1.GetComponent("ColliderBypassFix"),bulletdeath);
							Destroy(shot1.gameObject,bulletdeath);
						
						
							}
							no = false;
					}
			
					else
					{
						no = true;
				
				// With defaults the volley fires at laserfire 151, fires again at 272 once firing
				// passes 120, and ends at 301; because the cooldown sits in this else branch, the
				// volley can only end on a step without a shot.
				if(laserfire > 300)
					{
						animator.SetBool("beamcooldown",true);
						bossidlechange = 0;
						attackcounter = 0;
						laserfire = 0;
						firing = 0;
						whichattack = 0;
					}
				
					}
				}
			}
			
			else if(whichattack == 2)
			{
				firing = firing + 1;
				laserfire = laserfire + 1;
			
				// The charging effect spawns on step 2 and is aimed at joint8; body tracking stops
				// at step 60, and the laser spawns once, at step 151, with the parent's rotation.
				if(firing == 2)
				{
				Transform shot2 = Instantiate(LaserCharging, ProjOrigin.position, transform.rotation) as Transform;
				FollowPlayerTest FollowPlayerTest = shot2.GetComponent<FollowPlayerTest>();
				animator.SetBool("chargebeam",true);
				FollowPlayerTest.Player = GameObject.Find("joint8");
				}
			
				if(firing == 60)
				{
					EnemyTrackPlayer.enabled = false;
				}
			
				if(laserfire > 150)
				{	
					no = false;
					if(laserfire == 151)
					{
						Instantiate(Laser, ProjOrigin.position, transform.parent.rotation);
					}
				
				}
				
				// 200 + 150 + 60 + 50 is 460, so this attack lasts 461 steps before tracking is
				// restored.
				if(laserfire > 200 + 150 + 60 + 50)
				{
					whichattack = 0;
					animator.SetBool("beamcooldown",true);
					bossidlechange = 0;
					attackcounter = 0;
					laserfire = 0;
					firing = 0;
					no = true;
					EnemyTrackPlayer.enabled = true;
				}
			}
			
			else if(whichattack == 3)
			{
				laserfire = laserfire + 1;
				firing = firing + 1;
				if(firing == 1)
				{
					animator.SetBool("chargebeam",true);
				}
				
				if(firing < 10)
				{
					Instantiate(RedOrthoPart, ProjOrigin.position, transform.rotation);
				}
				
				// The summons appear on steps 150 and 151, six units right and then left of the
				// boss at z −6.7, each tracking the boss's parent; the attack ends at step 160.
				if(laserfire == 150)
				{
					Transform shot3 = Instantiate(EnemySummon, new Vector3(transform.position.x + 6,transform.position.y,-6.7f), transform.rotation) as Transform;
					EnemyTrackPlayer EnemyTrackPlayer = shot3.GetComponent<EnemyTrackPlayer>();
					EnemyTrackPlayer.target = transform.parent;
				}
				
				if(laserfire == 151)
				{
					Transform shot3= Instantiate(EnemySummon, new Vector3(transform.position.x - 6,transform.position.y,-6.7f), transform.rotation) as Transform;
					EnemyTrackPlayer EnemyTrackPlayer = shot3.GetComponent<EnemyTrackPlayer>();
					EnemyTrackPlayer.target = transform.parent;
				}
				
				if(laserfire == 150 + 10)
					{
						animator.SetBool("beamcooldown",true);
						bossidlechange = 0;
						attackcounter = 0;
						laserfire = 0;
						firing = 0;
						whichattack = 0;
					}
			}
			
			else if(whichattack == 4)
			{
				laserfire = laserfire + 1;
				animator.SetBool("bodyslam",true);
			
				if(laserfire == 140)
				{
					EnemyTrackPlayer.enabled = false;
				}
			
				// no limits the impact effect to the first step the base layer is in
				// BodySlamStuck; it is set back to true when the attack ends at step 300.
				if(no == true)
				{
					if(animator.GetCurrentAnimatorStateInfo(0).IsName("BodySlamStuck"))
					{
						no = false;
						Instantiate(ImpactPart, new Vector3(ProjOrigin.position.x,ProjOrigin.position.y,-6.7f), transform.rotation);
					}
				}
				
				if(laserfire == 140 + 160)
					{
						animator.SetBool("beamcooldown",true);
						bossidlechange = 0;
						attackcounter = 0;
						laserfire = 0;
						firing = 0;
						whichattack = 0;
						no = true;
						EnemyTrackPlayer.enabled = true;
					}
			}
		}
	}
}
