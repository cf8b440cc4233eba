/*
 * Eases this object each frame toward a point height above and distance behind the target, or
 * ahead of it when followBehind is off, in the target's local space. It then faces the target
 * using the target's up, either smoothly or at once.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour {
 
	public Transform target;
	public float distance = 3f;
	public float height = 3f;
 
	public float damping = 5;
	public bool smoothRotation = true;
	public bool followBehind = true;
	public float rotationDamping = 10;
 
	void Update () {
		if (target != null)
		{
			Vector3 newWaypoint;
 
			if (followBehind == true)
			{
				newWaypoint = target.TransformPoint(0, height, -distance);
			}
			else
			{
				newWaypoint = target.TransformPoint(0, height, distance);
			}
 
			// The factor is deltaTime × damping, so at 60 fps with damping 5 it closes about 8% of
			// the remaining gap per frame.
			transform.position = Vector3.Lerp(transform.position, newWaypoint, Time.deltaTime * damping);
 
			if (smoothRotation == true)
			{
				Quaternion rotation = Quaternion.LookRotation(target.position - transform.position, target.up);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotationDamping);
			} 
			else
			{
				transform.LookAt(target, target.up);
			}
		}
	}
}
