/*
 * Resets the object to the world origin on every frame's Update.
 */
using UnityEngine;

public class SetPos : MonoBehaviour 
{	
	void Update () 
	{
		transform.position = new Vector3(0, 0, 0);
	}
}
