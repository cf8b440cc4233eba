/*
 * When the player is within 9 units, fires ProjectileTest clones from target once more than
 * firingtimer physics steps have passed. Each shot gets a forward velocity with a random sideways
 * spread of up to firingArc. Each clone's collider, ColliderBypassFix component and object are
 * destroyed after bulletdeath seconds.
 */
using UnityEngine;

public class ShooterTestInaccurate : MonoBehaviour 
{
	public Transform target;
	public Transform player;
	public Rigidbody2D ProjectileTest;
	public int bulletspeed = 3;
	int firing;
	float distance;
	bool no = true;
	public int firingtimer = 120;
	public float bulletdeath = 3;
	public float firingArc = 0.1f;
	
	void FixedUpdate () 
	{
		if (player != null)
		{
			distance = Vector3.Distance(transform.position, player.position);
		}
		
		firing = firing + 1;
		// distance starts at 0 and keeps its last value when player is null, so with no player
		// assigned this check always passes.
		if (Mathf.Abs(distance) < 9)
		{
			if (firing > firingtimer)
			{
				if (no == true)
				{
					Rigidbody2D BulletClone;
					BulletClone = (Rigidbody2D)Instantiate(ProjectileTest, target.position, Quaternion.Euler(Vector3.forward));
					BulletClone.velocity = transform.TransformDirection(new Vector3(Random.Range(-firingArc, firingArc),0,1) * bulletspeed);
					BulletClone.transform.Rotate(Vector3.forward);
					firing = 0;


					Destroy(BulletClone.collider2D, bulletdeath);
					Destroy(BulletClone.GetComponent("ColliderBypassFix"), bulletdeath);
					Destroy(BulletClone.gameObject, bulletdeath);
				}
				no = false;
			}
			else
				no = true;
		}
	}
}
