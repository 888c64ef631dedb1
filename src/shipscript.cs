/*
 * Slides the object along x at 7 units per second, right for boot 1 and left for boot 2, drops it
 * once it passes its end or is hit, and puts it back at its lane's start after it falls.
 */
using UnityEngine;

public class shipscript : MonoBehaviour {
	
	private Rigidbody myRB;
	private MeshCollider mC;

	public int boot;
	
	void Start () {
		
		myRB = GetComponent<Rigidbody>();
		mC = GetComponent<MeshCollider>();
		
	}
	
	void Update () {
		
		if(boot == 1)
		{
			
			transform.position += Vector3.right * 7f * Time.deltaTime;
			
		}
		
		
		if(boot == 2)
		{
			
			transform.position += Vector3.left * 7f * Time.deltaTime;
			
		}
		
		
		
		if(transform.position.y <= -100)
		{
			
			// For any other boot value the object does not move and is not repositioned, but its
			// physics are still reset here.
			if(boot == 1)
			{
				
				transform.position = new Vector3(140.0f, 2.55514f, 210.0f);
				
			}
			
			if(boot == 2)
			{
				
				transform.position = new Vector3(380.0f, 2.35514f, 240.0f);
				
			}
			
			
			
			myRB.velocity = Vector3.zero;
			myRB.useGravity = false;
			mC.enabled = true;
			
		}
		
		
		if(transform.position.x <= 150 && boot == 2)
		{
			
			myRB.useGravity = true;
			mC.enabled = false;
			
		}
		
		
		if(transform.position.x >= 400 && boot == 1)
		{
			
			myRB.useGravity = true;
			mC.enabled = false;
			
		}
		
	}
	
	void OnCollisionEnter(Collision collision)
	{
		
		myRB.useGravity = true;
		mC.enabled = false;
		
		scorescript.score += 1;
		
	}
	
}
