/*
 * When the Player's collider enters this trigger, it destroys the player and starts a frame
 * counter. On the first counted frame it resets the camera's rotation and spawns the sound,
 * particle, fade, transition and level-name objects around the camera. After more than 140 frames
 * it loads the level named nextLevel.
 */
using UnityEngine;

public class NextLevel : MonoBehaviour {
	public string nextLevel = string.Empty;
	public GameObject fadeToBlack;
	public GameObject transOrtho;
	public GameObject levelName;
	public Transform SFX;
	public Transform TransitionParticle;
	
	int delay;
	bool activateDelay;
	GameObject ThePlayer;
	Vector3 playerPos;
	
	void Update()
	{		
		if (activateDelay)
		{
			delay = delay + 1;
			
			// This runs once, since delay equals 1 only on the first frame after activation.
			if (delay == 1){
			GameObject Cam = GameObject.FindWithTag("MainCamera");
			Cam.transform.rotation = Quaternion.Euler(new Vector3(0,0,0));
			
			Instantiate(SFX, transform.position, transform.rotation);
			Instantiate(TransitionParticle, transform.position, transform.rotation);
			Instantiate(fadeToBlack, new Vector3(Cam.transform.position.x, Cam.transform.position.y, -8), transform.rotation);
			Instantiate(transOrtho, new Vector3(Cam.transform.position.x, Cam.transform.position.y, -9), transform.rotation);
			GameObject Name = Instantiate(levelName, new Vector3(Cam.transform.position.x, Cam.transform.position.y, -11.3f), Quaternion.Euler(Vector3.zero)) as GameObject;
			TextMesh text = Name.GetComponent<TextMesh>();
			// The level-name prefab must carry a TextMesh; it shows the same string that is passed
			// to LoadLevel.
			text.text = nextLevel;
			}
			
			// The wait is counted in frames, not seconds, so its length depends on the frame rate.
			if (delay > 140)
				Application.LoadLevel(nextLevel);
		}
	}
	
	void OnTriggerEnter2D (Collider2D player) 
	{
		if (player.gameObject.tag == "Player")
		{
			ThePlayer = player.gameObject;
			activateDelay = true;
			playerPos = player.transform.position;
			Destroy(player.gameObject);
		}
		
	}
}
