/*
 * Tilts the object with w and s and turns it with d and a, each at 20 degrees per second and only
 * inside arcs around zero.
 */
using UnityEngine;

public class RotPurlepaus : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
		if(Input.GetKey("w")) {
			// Angles wrap at 360, so x between 350 and 10 counts as inside; at x = 12, w no longer
			// rotates.
			if(transform.localRotation.eulerAngles.x < 10 || transform.localRotation.eulerAngles.x > 350f) {
				transform.Rotate(Vector3.left, Time.deltaTime * 20f);
			} 
		} 
		if(Input.GetKey("s") && (transform.localRotation.eulerAngles.x > 340f || transform.localRotation.eulerAngles.x < 5)) {
			transform.Rotate(Vector3.right, Time.deltaTime * 20f);
		} 
		if(Input.GetKey("d")) {
			if(transform.localRotation.eulerAngles.y < 20 || transform.localRotation.eulerAngles.y > 339f) {
				transform.Rotate(Vector3.up, Time.deltaTime * 20f);
			} 
		} 
		if(Input.GetKey("a")) {
			if(transform.localRotation.eulerAngles.y > 340f || transform.localRotation.eulerAngles.y < 21f) {
				transform.Rotate(Vector3.down, Time.deltaTime * 20f);
			}
		}
	}
}
