/*
 * Holds the object at the fixed rotation direction2 and fires a ProjectileTest clone from target
 * along its forward axis every firinglimit + 1 physics steps. Each clone's collider,
 * ColliderBypassFix component and object are destroyed after bulletdeath seconds.
 */
using UnityEngine;

public class DirectionalShooting : MonoBehaviour {

	public Transform target;
	public Transform player;
	public Rigidbody2D ProjectileTest;
	public int firing;
	public int bulletspeed = 3;
	private float distance;
	Quaternion direction = Quaternion.Euler(new Vector3(0,0,0));
	public Vector3 direction2 = new Vector3(0,90,0);
	bool no = true;
	public int firinglimit = 120;
	public float bulletdeath = 3;
	
	void Start () 
	{
		// The Euler angles in direction2 are converted only once here, so changing direction2
		// later has no effect.
		direction = Quaternion.Euler(direction2);
	}
	
	void FixedUpdate () 
	{
		transform.rotation = direction;
		
		if (player != null)
		{
			distance = Vector3.Distance(transform.position, player.position);
		}
		
		firing = firing + 1;
		if (firing > firinglimit)
		{
			if (no == true)
			{
				Rigidbody2D BulletClone;
				BulletClone = (Rigidbody2D)Instantiate(ProjectileTest, target.position, direction);
				BulletClone.velocity = transform.TransformDirection(Vector3.forward * bulletspeed);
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
