/*
 * Keeps the boss's hit points and a post-hit freeze: a trigger contact with an object tagged
 * EnemyProj costs one HP, spawns hit effects and sets IsHit, and Update then holds both arm
 * shooters and the movement until InvulTimer passes InvulLimit, loading the scene Level1-01 once
 * HP has reached 0.
 */
using UnityEngine;

public class Boss01_IsHit : MonoBehaviour {
	
	public bool	IsHit = false;
	
	private	float	BossHP = 5;
	protected	Animator animator;
	
	public	GameObject	damaged;
	public	GameObject	Particles;
	public	GameObject	AoEDeath;
	
	private	GameObject	 ArmL;
	private GameObject	ArmR;

	private ShooterTest ShooterTestL;
	private ShooterTest ShooterTestR;
	
	private Enemy_Move_Linear MainMovement;	
	
	private	int	InvulTimer = 0;
	public	int	InvulLimit = 240;
	
	// Use this for initialization
	void Start () 
	{
		
		animator = transform.parent.parent.parent.GetComponent<Animator>();
		
		GameObject origin1;
		origin1 = GameObject.Find("ArmShooterL");
		GameObject origin2;
		origin2 = GameObject.Find("ArmShooterR");
		GameObject tPose;
		tPose = GameObject.Find("BossTPose");
		ShooterTestL = origin1.GetComponent<ShooterTest>();
		ShooterTestR = origin2.GetComponent<ShooterTest>();
		
		MainMovement = tPose.GetComponent<Enemy_Move_Linear>();
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Runs before the IsHit block, so during a freeze the 99999 values overwrite these in the
		// same frame; below 3 HP (after three hits) the second pair applies.
		if(this.BossHP < 3)
			{
				ShooterTestL.firingtimer = 200;
				ShooterTestR.firingtimer = 30;
			}
		else
			{
				ShooterTestL.firingtimer = 141;
				ShooterTestR.firingtimer = 150;
			}
		
		if (IsHit == true)
		{
			InvulTimer = InvulTimer + 1;
			ShooterTestL.firingtimer = 99999;
			ShooterTestR.firingtimer = 99999;
			MainMovement.speed = 0;
			
		    // The test is strictly greater, so the default limit of 240 holds the freeze for 241
		    // frames.
		    if (InvulTimer > InvulLimit)
		    {
				if(this.BossHP < 1)
					{
						Destroy(transform.parent.parent.parent.gameObject, 4.0f);
						Application.LoadLevel("Level1-01");
					}
				
				IsHit = false;
				MainMovement.speed = 2;
				InvulTimer = 0;
		    }	
		}
	}
	
	
	void OnTriggerEnter2D(Collider2D Other)
	{
		// Hits landing during a freeze are ignored, so five separate freezes are needed to bring
		// HP from 5 to 0.
		if(Other.gameObject.tag == "EnemyProj" && IsHit == false)
		{
			IsHit = true;
			Instantiate(damaged, transform.position, transform.rotation);
			Instantiate(Particles, transform.position, transform.rotation);
			for(int i = 0; i < 30; i++)
			{
				Instantiate(AoEDeath, transform.position, transform.rotation);
			}
			animator.SetBool("IsHit", true);
			Destroy(Other.gameObject);
			this.BossHP -= 1;
			animator.SetFloat("BossHP",this.BossHP);
			
		}
	}
}
