using UnityEngine;

/// <summary>
/// Both callbacks are empty, so this component does nothing.
/// </summary>
public class Boss02Damage : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
