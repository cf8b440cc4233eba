/*
 * Handles a projectile's hits. Any collision spawns ImpactTest, and hitting the Player replaces
 * this object with a Projectile clone moving along its forward axis, which loses its rigidbody
 * after three seconds. Once more than 10 frames have passed, trigger hits with Enemy or EnemyLaser
 * objects destroy them, remove this rigidbody and spawn a death effect.
 */
using UnityEngine;

public class ProjectileHomingDeath : MonoBehaviour 
{
	public GameObject ImpactTest;
	public GameObject EnemyDeath;
	public GameObject LaserDeath;
	public Rigidbody2D Projectile;
	float timer;
	
	void OnCollisionEnter2D (Collision2D other2) 
	{
		Instantiate (ImpactTest, transform.position, transform.rotation);
		
		if (other2.gameObject.tag == "Player")
		{
			Destroy(gameObject);
			Rigidbody2D BulletClone;
			BulletClone = (Rigidbody2D)Instantiate(Projectile, transform.position, Quaternion.Euler(new Vector3(0,0,0)));
			BulletClone.velocity = transform.TransformDirection(Vector3.forward * 3);
			BulletClone.transform.Rotate(Vector3.forward);
			Destroy(BulletClone.rigidbody2D, 3);
		}
	}
	
	void Update()
	{
		timer = timer + 1;
	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		// timer counts frames in Update, so this grace period varies with the frame rate.
		if (timer > 10)
		{
			if (other.gameObject.tag == "Enemy")
			{
				Destroy (gameObject.rigidbody2D);
				Destroy (other.gameObject);
				Instantiate (EnemyDeath, other.gameObject.transform.position, transform.rotation);
			}
			else if (other.gameObject.tag == "EnemyLaser")
			{
				Destroy (gameObject.rigidbody2D);
				Destroy (other.gameObject, 0.2f);
				Instantiate (LaserDeath, other.gameObject.transform.position, transform.rotation);
			}
		}
	}
}
