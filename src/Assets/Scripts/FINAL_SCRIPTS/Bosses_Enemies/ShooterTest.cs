using UnityEngine;

public class ShooterTest : MonoBehaviour

{
		public Transform target; //Spot where projectile spawns
	public Rigidbody2D ProjectileTest; //The projectile
	private int firing; //for firing rate
	public int firingtimer = 120; //ropducds time between shots
	private Vector3 dir; //the direction you will shoot
	public int bulletspeed = 8; //speed of that bullet
	public float bulletdeath = 3f; //time before bullet is automatically removed from scene to save resources
	public Transform player; //people this object can target
	private bool no = true; //to help avoid bullet spam
	private float distance; //how far away from target
	Vector3 locationprev; //Where this object is 
	Vector3 location; //Where this object will be
	Vector3 locationtorot; //where the object shoot appear to be with the direction it will face
	void FixedUpdate()
	{
		if(player!=null)
		{
			distance = Vector3.Distance(transform.position,player.position);
		}
		firing = firing +1 ; //fpr firing rate
		// If player was never set, distance stays 0 and this range check passes.
		if(Mathf.Abs(distance)<9)
		{
			// With firingtimer 120, a shot goes out every 121 physics steps: firing resets to 0,
			// and the next step re-arms no.
			if(firing > firingtimer)
			{
				
				if(no)
				{
					if(player!=null)
					{

						dir = target.position - player.position;
						dir = dir.normalized;
					}
						Rigidbody2D newShell = Instantiate(ProjectileTest,target.position, Quaternion.Euler(Vector3.forward))as Rigidbody2D;
						newShell.velocity = transform.TransformDirection(Vector3.forward * bulletspeed);
						
					newShell.transform.Rotate(Vector3.forward);
					firing = 0; //reset
						
						// The collider and ColliderBypassFix go on the same delay as the object,
						// so all three disappear together.
						Destroy(newShell.collider2D, bulletdeath); //to remove bullet fro m heriachy
						Destroy(newShell.GetComponent("ColliderBypassFix"), bulletdeath); //same
						Destroy(newShell.gameObject,bulletdeath); // same as above
				}
					no = false; //to avoid bullet spam
			}
			else
			{
				no = true; //allow the player to be shot at when needed
			}
			
		}
		
	}
}
