/*
 * Moves the object along its local up every physics step. After each random interval of lowerrange
 * to upperrange steps, it keeps its heading or turns 90 degrees either way. Each step also rolls a
 * new random threshold that the kill counter must pass before the object stops and is destroyed
 * five seconds later.
 */
using UnityEngine;


public class OrthoMove90 : MonoBehaviour {
	
	public float speed = 0.000001f;
	Vector3 mover = new Vector3 ();
	float interval;
	float intervalLimit;
	public float lowerrange = 90;
	public float upperrange = 120;
	float direction;
	float whichDegree = Random.Range(0,3);
	float randomgenerate = Random.Range(90,130);
	float randomInt;
	float kill;
	
	void Awake () {
		
		// Integer Range(0,3) gives 0, 1 or 2, so each branch has equal odds; mover is fixed here,
		// so later changes to speed have no effect.
		whichDegree = Random.Range(0,3);
		mover = Vector3.up * speed * Time.fixedDeltaTime;
		
	}	
	
	void FixedUpdate()
	{
		transform.Translate(mover);
		interval++;
		randomInt += 1f;
		kill += 1f;
		
		if (interval > intervalLimit)
		{
			
			if (whichDegree < 1f)
			{
				direction = direction;
			}
			else if (whichDegree < 2f)
			{
				direction = direction + 90f;
			}
			else if (whichDegree <= 3f)
				direction = direction - 90f;
	
			transform.rotation = Quaternion.Euler(0, 0, direction);
			intervalLimit = Random.Range(lowerrange,upperrange);
			interval = 0;
			whichDegree = Random.Range(0,3);
		}
		if (kill > Random.Range(100, 3000))
		{
			mover = Vector3.zero;
			Destroy(gameObject, 5);
		}
	}
}
