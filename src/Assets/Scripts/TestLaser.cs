/*
 * Draws a vertical laser from this object up to y 5000, cut short at the y of any trigger collider
 * that enters it. An Enemy is destroyed and an Impact spawned at its position. The beam returns to
 * full length on that kill or when a collider exits.
 */
using UnityEngine;

public class LaserTest : MonoBehaviour 
{
	LineRenderer Laser;
	public Vector3 LaserDirection = new Vector2(0, 1);
	public GameObject Impact; 
	
	void Start () 
	{
		Laser = GetComponent<LineRenderer>();
		Laser.SetPosition(0, transform.position);
		Laser.SetPosition(1, new Vector3(transform.position.x, 5000, transform.position.z));
	}
	
	void OnTriggerEnter2D (Collider2D other) 
	{
		Laser.SetPosition(1, new Vector3(transform.position.x, other.transform.position.y, transform.position.z));
		if (other.gameObject.tag == "Enemy")
		{
			Destroy(other.gameObject);
			Instantiate(Impact, other.gameObject.transform.position, transform.rotation);
			Laser.SetPosition(1, new Vector3(transform.position.x, 5000, transform.position.z));
		}
		
	}
	void OnTriggerExit2D (Collider2D other) 
	{
		Laser.SetPosition(1, new Vector3(transform.position.x, 5000, transform.position.z));
	}
}
