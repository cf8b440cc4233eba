using UnityEngine;

public class TitleScreenScrollText1 : MonoBehaviour {
	private string text = string.Empty;
	
	// Update is called once per frame
	void Update () {
		int index = Random.Range(0, 26);
		// 65 is 'A', so index 0 to 25 gives an uppercase A to Z.
		char letter = (char)(65 + index);
		
		text = text.Insert(0, letter.ToString());
		
		Debug.Log(text);
	}
}
