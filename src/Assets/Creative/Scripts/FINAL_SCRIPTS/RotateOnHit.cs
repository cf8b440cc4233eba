/*
 * Turns the object about z by quarter turns: Start may pick a random multiple of 90 as the start
 * angle, then Update, while rotating is set, adds rotate each frame until 90 degrees build up.
 */
using UnityEngine;

public class RotateOnHit : MonoBehaviour 
{
	public float currentRot;
	public float rotateLimit = 90f;
	public float rotate = .1f;
	public float rotCounter;
	public int x;
	public int y;
	public bool rotating;
	public bool randomRot = true;
	
	float whatRot;
	void Start()
	{
		if(randomRot)
		{
			// The integer overload excludes the upper bound, so this yields 0 to 3.
			whatRot = Random.Range(0,4);
			if(whatRot == 0)
			{
				currentRot = 0;
			}
			else if(whatRot == 1)
			{
				currentRot = 90;
			}
			else if(whatRot == 2)
			{
				currentRot = 180;
			}
			else if(whatRot == 3)
			{
				currentRot = 270;
			}
		}
		
		transform.rotation = Quaternion.Euler(new Vector3(x, y,currentRot));
	}
	
	
	
	
	
	void Update()
	{
		if(rotating == true)
		{
			currentRot = currentRot + rotate;
			rotCounter = rotCounter + rotate;
			transform.rotation = Quaternion.Euler(new Vector3(x, y,currentRot));
			// At the default rotate of 0.1, this takes about 900 frames.
			if(rotCounter >= 90f)
			{
				rotating = false;
				rotCounter = 0;
			}
		}
	}
}
