/*
 * At start, sets the child's light to opaque white when the saved CurrentLevel string names one of
 * the listed Level3 scenes; every frame after, rotates this object about the z axis to point along
 * its 2D rigidbody velocity.
 */
using UnityEngine;

public class ColliderBypassFix : MonoBehaviour 
{
	
		public GameObject child;
		// Use this for initialization
		void Start () 
		{
			// The key is read again for each comparison; any name outside these thirty, Level3-30
			// included, leaves the child's light unchanged.
			if (PlayerPrefs.GetString ("CurrentLevel") == "Level3-99" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-01" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-02" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-03" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-04" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-05" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-06" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-07" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-08" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-09" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-10" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-11" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-12" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-13" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-14" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-15" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-16" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-17" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-18" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-19" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-20" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-21" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-22" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-23" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-24" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-25" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-26" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-27" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-28" ||
			PlayerPrefs.GetString ("CurrentLevel") == "Level3-29" )

			{
				child.light.color = new Color (1f, 1f, 1f, 1f);     //brighten the child's light in the zone 4 levels
			}	

		}
		
		// Update is called once per frame
		void Update () {  	 //This turns the object to face the direction it is moving in
			// Objects without a Rigidbody2D keep their rotation, since there is no velocity to
			// follow.
			if (rigidbody2D != null) {
						var v = transform.rigidbody2D.velocity;
						// Atan2 gives the heading in radians from -π to π; velocity (0, 1) yields
						// π/2, which becomes 90 degrees.
						float rads = Mathf.Atan2 (v.y, v.x);
						float deg = Mathf.Rad2Deg * rads;
						// Rotating about Vector3.forward turns the local x axis toward the
						// velocity; a zero velocity gives Atan2(0, 0) = 0, so the object snaps to
						// 0 degrees.
						transform.rotation = Quaternion.AngleAxis (deg, Vector3.forward);
				}
		}
}
