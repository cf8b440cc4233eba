using UnityEngine;

public class SetFPSScript : MonoBehaviour {
	
	void Awake () {
		 // Set in Awake so the cap applies before any Start runs.
		 Application.targetFrameRate = 60; //SET FRAME RATE TO 60
	}
}
