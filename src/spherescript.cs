/*
 * Keeps the main camera 5 units behind the sphere and, on a hit or beyond z 300, resets the camera
 * and destroys the sphere.
 */
using UnityEngine;

public class spherescript : MonoBehaviour
{
	
	void Update()
	{
		
		Camera.main.transform.position = transform.position + new Vector3(0.0f, 0.0f, -5.0f);
		
		if(transform.position.y <= -10)
		{
			
			// A fall below -10 destroys the sphere without moving the camera back.
			Destroy(gameObject);
			
		}
		
		if(transform.position.z >= 300)
		{
			
			OnCollisionEnter(new Collision());
			
		}
		
	}
	
	void OnCollisionEnter(Collision collision)
	{
		
		Camera.main.transform.position = new Vector3(286.56f, 9.6f, 81.4f);
		Destroy(gameObject);
		
	}
	
}
