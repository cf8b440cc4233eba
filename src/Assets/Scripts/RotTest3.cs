/*
 * With no joystick connected, aims the object at the mouse cursor in screen space. Otherwise it
 * faces the left stick's direction, keeping its last rotation while the stick is centered.
 */
using UnityEngine;

public class RotTest3 : MonoBehaviour {
	void Update () {
		
		if (Input.GetJoystickNames().Length == 0)
		{
			Vector3 dir = Camera.main.WorldToScreenPoint(transform.position);
       		dir = Input.mousePosition - dir;
			
			float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
	        transform.rotation = Quaternion.AngleAxis(angle + 90f, Vector3.forward);
		}
		
		else if (Input.GetJoystickNames().Length > 0)
		{
			float h = Input.GetAxis("HorizontalL");
	        float v = Input.GetAxis("VerticalL");
			float angle = 0;
			
			float dzone = 0.01f;
			if (Mathf.Abs(h) < dzone) { h = 0; }
			if (Mathf.Abs(v) < dzone) { v = 0; }
		
			if(h != 0 || v != 0) 
			{
				// Atan2(h, v) swaps the usual argument order, so the angle is measured from
				// stick-up rather than from +x.
				angle = Mathf.Atan2(h, v) * Mathf.Rad2Deg;
	        	transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
			}
		}
	}
}
