/*
 * Turns the object left and right at 20 degrees per second while d or a is held.
 */
using UnityEngine;

public class CannonBodyScript : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
		if(Input.GetKey("d")) {
			// Euler y wraps at 360, so the allowed arc runs through zero, from about 340 to 50.
			if(transform.localRotation.eulerAngles.y < 50 || transform.localRotation.eulerAngles.y > 339f) {
				transform.Rotate(Vector3.up, Time.deltaTime * 20f);
			} 
		} 
		if(Input.GetKey("a")) {
			if(transform.localRotation.eulerAngles.y > 340f || transform.localRotation.eulerAngles.y < 51f) {
				transform.Rotate(Vector3.down, Time.deltaTime * 20f);
			}
		}
	}
}
