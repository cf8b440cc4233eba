/*
 * Destroys this object die seconds after it starts.
 */
using UnityEngine;

public class ParticleDie : MonoBehaviour 
{
	public float die = 1f;
	
	void Start () 
	{
		Destroy(gameObject, die);
	}
}
