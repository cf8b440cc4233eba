/*
 * Reacts to this particle system's collisions. An EnemyProj hit loses its parent's 2D rigidbody
 * and is destroyed, while an Enemy3D hit is destroyed along with its parent. The event buffer
 * grows to safeCollisionEventSize when needed and is reused across calls.
 */
using UnityEngine;

public class ObjDeathOnLaser : MonoBehaviour 
{
	ParticleSystem.CollisionEvent[] collisionEvents = new ParticleSystem.CollisionEvent[100006];

	void OnParticleCollision(GameObject other)
	{
		if (other.gameObject.tag == "EnemyProj") 
		{
			int safeLength = particleSystem.safeCollisionEventSize;
			if (collisionEvents.Length < safeLength)
			{
				collisionEvents = new ParticleSystem.CollisionEvent[safeLength];
			}
			
			// Returns how many events were written, which sets how many loop passes run.
			int numCollisionEvents = particleSystem.GetCollisionEvents(other, collisionEvents);
			
			int i = 0;
			while (i < numCollisionEvents)
			{
				Destroy(other.transform.parent.gameObject.rigidbody2D);
				Destroy(other.gameObject);
				i++;
			}
		}
		else if (other.gameObject.tag == "Enemy3D") 
		{
			int safeLength = particleSystem.safeCollisionEventSize;
			if (collisionEvents.Length < safeLength)
			{
				collisionEvents = new ParticleSystem.CollisionEvent[safeLength];
			}
			
			int numCollisionEvents = particleSystem.GetCollisionEvents(other, collisionEvents);
			
			int i = 0;
			while (i < numCollisionEvents)
			{
				Destroy(other.transform.parent.gameObject);
				Destroy(other.gameObject);
				i++;
			}
		}
	}
}
