/*
 * Tilts the object with w and s and turns it with d and a at 20 degrees per second, each only
 * inside an arc that wraps through zero.
 */
using UnityEngine;

public class Rotation : MonoBehaviour
{
	void Start ()
	{
			
	}
	
	void Update ()
	{
	
	
			
		if(Input.GetKey("w")) {
			
			// The tilt arc is about 331 to 6 degrees; the check runs before rotating, so one
			// frame's step can go slightly past a bound.
			if(transform.localRotation.eulerAngles.x < 6 || transform.localRotation.eulerAngles.x > 331) {
				
				transform.Rotate(Vector3.left, Time.deltaTime*20f);
				
			}
			
		}
		
		if(Input.GetKey("s")) {
			
			if(transform.localRotation.eulerAngles.x > 330 || transform.localRotation.eulerAngles.x < 5) {
				
				transform.Rotate(Vector3.right, Time.deltaTime*20f);
				
			}
			
		}
		
		if(Input.GetKey("d")) {
			
			if(transform.localRotation.eulerAngles.y < 20 || transform.localRotation.eulerAngles.y > 339) {
				
				transform.Rotate(Vector3.up, Time.deltaTime*20f);
				
			}
			
		}
		
		
		
		if(Input.GetKey("a")) {
			
			if(transform.localRotation.eulerAngles.y > 340f || transform.localRotation.eulerAngles.y < 21) {
				
				transform.Rotate(Vector3.down, Time.deltaTime*20f);
				
			}
			
		}
		
		
		
	}
}
