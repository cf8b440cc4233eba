/*
 * When an EnemyLaser-tagged trigger enters, turns off collisions between that laser and this
 * object's parent.
 */
using UnityEngine;

public class Shield_Script : MonoBehaviour 
{
	Transform parent; //objects parent
	void OnTriggerEnter2D(Collider2D Shield)
	{
		
		if(Shield.gameObject.tag == "EnemyLaser")
		{
			Physics2D.IgnoreCollision( Shield.collider2D , transform.parent.collider2D);
		}
	}
}
