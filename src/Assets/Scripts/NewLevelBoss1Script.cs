/*
 * Moves the object back and forth along Dir, reversing speed when it gets limitOne or more from
 * its start position on x or y.
 */
using UnityEngine;

public class Enemy_Move_Linear : MonoBehaviour {
	
	public Vector3 Dir = Vector3.right;
	public float speed = 2.0f;
	public float limitOne = 5.0f;
	float limit;
	float Origin;
	float OriginY;
	bool bounce = true;
	
	void Start()
	{
		Origin = transform.position.x;
		OriginY = transform.position.y;
	}
	
	void Update () 
	{
		transform.Translate(Dir * speed * Time.deltaTime);
		
		limit = Origin - transform.position.x;
		
		if ((Mathf.Abs(Origin - transform.position.x) >= limitOne) || (Mathf.Abs(OriginY - transform.position.y) >= limitOne))
		{
			// bounce allows only one flip while the object is past the limit; it is set again once
			// the object is back inside.
			if (bounce == true)
			{
				speed = -speed;
				bounce = false;
			}
		}
		else
			bounce = true;
	}
}
