/*
 * Pushes its 2D rigidbody toward the Player-tagged object each physics step, and destroys itself
 * if there is no player. After Death steps it stops and is removed a second later. After any
 * collision it drops drag and stops steering; once 120 more steps pass, it halts and disables its
 * collider on each step.
 */
using UnityEngine;

public class HomingTest : MonoBehaviour 
{	
	public GameObject player;
	public float speed = 40f;
	int life;
	bool collided = false;
	public int Death = 240;
	int colTimer = 0;
	Vector2 dist = new Vector2();
	
		
	void Start () 
	{
		player = GameObject.FindWithTag("Player");
	}
	
	void FixedUpdate () 
	{	
		if (!collided)
		{	
			if (player == null)
			{
				Destroy(gameObject);
			}
			
			if (player != null)
			{
				dist = player.transform.position - transform.position;
				dist = dist.normalized;

			}
			
			if (gameObject.rigidbody2D != null)
			{
				rigidbody2D.AddForce(dist * speed);
			}
			
			life = life + 1;
			if (life > Death)
			{
				if (gameObject.rigidbody2D != null)
				{
					rigidbody2D.velocity = Vector2.zero;
				}
				// Removing only this component stops further steering, while the object lingers
				// for one more second.
				Destroy(this);
				Destroy(gameObject, 1f);
			}
		}
		else
		{
			colTimer = colTimer + 1;
			if (colTimer > 120 && gameObject.rigidbody2D != null)
			{	
				rigidbody2D.velocity = Vector2.zero;
				gameObject.collider2D.enabled = false;
			}
		}
	}
	
	void OnCollisionEnter2D(Collision2D other)
	{
		rigidbody2D.drag = 0;
		collided = true;
	}
	
}
