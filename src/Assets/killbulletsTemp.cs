/*
 * Each frame destroys one object tagged Enemy, but only for the first 299 frames, since the
 * counter reaches 1 first.
 */
using UnityEngine;

public class killbulletsTemp : MonoBehaviour {
	int killbullets;
	GameObject bullet;
	
	void Update () {
		killbullets = killbullets + 1;
		bullet = GameObject.FindWithTag("Enemy");
		if(killbullets < 300){
			Destroy(bullet);
		}
	}
}
