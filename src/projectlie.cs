/*
 * Reads an integer from a log file's last line each frame, shows it scaled on the power slider,
 * and on space fires one sphere at that strength.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using System.IO;

public class projectlie : MonoBehaviour
{
	
	private GameObject prefab;
	private GameObject projectile;
	public int power;
	
	private bool canFire = true;
	
	void Start()
	{
		
		prefab = Resources.Load("Sphere") as GameObject;
		
	}
	
	public string[] WriteSafeReadAllLines(string path)
	{
	    using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
	    using (var sr = new StreamReader(stream))
	    {
	        var lines = new List<string>();
	        while (!sr.EndOfStream)
	        {
	            lines.Add(sr.ReadLine());
	        }
	        return lines.ToArray();
	    }
	}

	void Update ()
	{
		
		int reading = 0;
		
		
		
		try
		{
			
			// An empty file makes Last throw and a non-numeric line makes Parse throw; both leave
			// reading at 0.
			reading = int.Parse(WriteSafeReadAllLines("../putty.log").Last());
			
			Debug.Log(reading);
			
		}
		
		catch(System.Exception)
		{
			
			Debug.Log("Damn, son.");
			
		}
		
		// Integer division: 145 becomes 20.
		powerbarscript.slider.value = reading/7;
		
		if(Input.GetKeyDown("space") && canFire)
		{
			
			
			projectile = Instantiate(prefab) as GameObject;
			
			projectile.transform.position = transform.position + transform.forward * 8.0f;
			
			Rigidbody rb = projectile.GetComponent<Rigidbody>();
			
			// The vector is divided here, so fractions are kept and 145 gives a speed of about
			// 20.7.
			rb.velocity = transform.forward * reading/7;
			
			canFire = false;
			
		}
		
		// Destroyed Unity objects compare equal to null, so firing is allowed again once the
		// sphere is gone.
		if(projectile == null)
		{
			
		    canFire = true;	
			
		}
		
	}
	
}
