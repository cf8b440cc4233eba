/*
 * Each frame, turns this object to face target, with world +Z as its up direction.
 */
using UnityEngine;

public class EnemyTrackPlayer : MonoBehaviour {

	public Transform target;
	
	void Update()
	{
		if (target != null)
		{
			transform.LookAt(target.position, new Vector3(0,0,1));
		}
	}
}
