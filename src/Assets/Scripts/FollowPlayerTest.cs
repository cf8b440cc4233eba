/*
 * Snaps this object's position onto Player's every frame while Player exists.
 */
using UnityEngine;

public class FollowPlayerTest : MonoBehaviour {
	public GameObject Player;
	
	void Update () {
		if (Player != null)
		{
			transform.position = Player.transform.position;
		}
	}
}
