/*
 * Each frame copies Follow's rotation onto this object; once Follow is gone, this object destroys
 * itself.
 */
using UnityEngine;

public class followRot : MonoBehaviour {
	public GameObject Follow;
	void Update () {
	if(Follow != null){
			this.transform.rotation = Follow.transform.rotation;
	}
	else{
		Destroy(this.gameObject);
	}
}
}
