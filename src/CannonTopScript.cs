/*
 * Pitches the object about its local x axis with w and s at 20 degrees per second, logging the x
 * angle each frame.
 */
using UnityEngine;

public class CannonTopScript : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
		print(transform.localRotation.eulerAngles.x);
		if(Input.GetKey("w") && transform.localRotation.eulerAngles.x < 355f) {
			transform.Rotate(Vector3.right, Time.deltaTime * 20f);
		}
		if(Input.GetKey("s")) {
			if(transform.localRotation.eulerAngles.x > 335f) {
				transform.Rotate(Vector3.left, Time.deltaTime * 20f);
			}
		}
	}
}
