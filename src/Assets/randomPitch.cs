/*
 * On start, sets this object's AudioSource to a random pitch between lowPitch and highPitch, both
 * inclusive.
 */
using UnityEngine;

public class randomPitch : MonoBehaviour {
	public float lowPitch = 0.8f;
	public float highPitch = 1.3f;

	void Start () {
		AudioSource audio = gameObject.GetComponent<AudioSource>();
		audio.pitch = Random.Range (lowPitch, highPitch);
	}
}
