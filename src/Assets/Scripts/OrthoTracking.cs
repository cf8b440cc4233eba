/*
 * Chases the Player-tagged object in axis-aligned bursts. Every changeSpeed physics steps it
 * zeroes the 2D velocity and pushes up, down, right or left along whichever axis has the larger
 * gap. It expires after Death steps. After a collision it stops steering, and once 120 more steps
 * pass it halts and disables its collider on each step.
 */
using UnityEngine;

public class OrthoTracking : MonoBehaviour 
{	
	public GameObject player;
	public float speed = 40f;
	float distX;
	float distY;
	/// <summary>
	/// Starting at 9 with changeSpeed 10, the first push comes on the second step, when change
	/// reaches 11.
	/// </summary>
	float change = 9f;
	public float changeSpeed = 10f;
	int life;
	bool collided = false;
	public int Death = 240;
	int colTimer = 0;
		
	void Start () 
	{
		player = GameObject.FindWithTag("Player");
	}
	
	void FixedUpdate () 
	{	
		if (!collided)
		{
			change = change + 1f;
			
			life = life + 1;
			if (life > Death)
			{
			rigidbody2D.velocity = Vector2.zero;
			collider2D.enabled = false;
			Destroy(this);
			Destroy(gameObject, 1f);
			}
			
			if (player != null)
			{
				distX = player.transform.position.x - transform.position.x;	
				distY = player.transform.position.y - transform.position.y;
			}
				//up
			if (change > changeSpeed)
			{
				// When the x and y gaps have equal magnitude, no branch matches, so change keeps
				// growing and no push is applied.
				if (distY > 0 && Mathf.Abs(distY) > Mathf.Abs(distX))
				{
					rigidbody2D.velocity = Vector2.zero;
					rigidbody2D.AddForce(Vector2.up * speed);
					change = 0;
				}
				//down
				else if (distY <= 0 && Mathf.Abs(distY) > Mathf.Abs(distX))
				{
					rigidbody2D.velocity = Vector2.zero;
					rigidbody2D.AddForce(Vector2.up * -speed);
					change = 0;
				}
				//right
				else if (distX > 0 && Mathf.Abs(distY) < Mathf.Abs(distX))
				{
					rigidbody2D.velocity = Vector2.zero;
					rigidbody2D.AddForce(Vector2.right * speed);
					change = 0;
				}
				//left
				else if (distX <= 0 && Mathf.Abs(distY) < Mathf.Abs(distX))
				{
					rigidbody2D.velocity = Vector2.zero;
					rigidbody2D.AddForce(Vector2.right * -speed);
					change = 0;
				}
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
		collided = true;
	}	
}
