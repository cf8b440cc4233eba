/*
 * Instantiates OrthoParticle at a random point within the X, Y and Z ranges every spawnLimit + 2
 * frames.
 */
using UnityEngine;

public class OrthoSpawnScript : MonoBehaviour {
	
		public GameObject OrthoParticle;
		Vector3 Pos = new Vector3();
		public float upperrangeX = 10f;
		public float lowerrangeX = -10f;
		public float upperrangeY = 10f;
		public float lowerrangeY = -10f;
		public float upperrangeZ = 0f;
		public float lowerrangeZ = -6f;
		public int spawnLimit = 2;
		int spawn;
		
		
	void Update () {
		// With spawnLimit 2, three frames count spawn from 0 to 3 and the fourth frame spawns and
		// resets, giving one spawn per four frames.
		if (spawn > spawnLimit)
		{
		Pos = new Vector3(Random.Range(lowerrangeX,upperrangeX),Random.Range(lowerrangeY,upperrangeY),Random.Range(lowerrangeZ,upperrangeZ));
		Instantiate(OrthoParticle, Pos, transform.rotation);
		spawn = 0;
		}
		
		else
		spawn++;
		
	}
}
