using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using System.IO;

public class projectlie : MonoBehaviour
{
	
	private GameObject prefab;
	private GameObject projectlien;
	public int power;
	
	private bool a = true;
	
	void Start()
	{
		
		prefab = Resources.Load("Sphere") as GameObject;
		
	}
	
	public string[] WriteSafeReadAllLines(string path)
	{
	    // FileShare.ReadWrite lets the log be read while another process still has it open for
	    // writing.
	    using (var csv = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
	    using (var sr = new StreamReader(csv))
	    {
	        var file = new List<string>();
	        while (!sr.EndOfStream)
	        {
	            file.Add(sr.ReadLine());
	        }
	        return file.ToArray();
	    }
	}

	void Update ()
	{
		
		string lastIndex = string.Empty;
		int lastI = 0;
		
		
		
		try
		{
			
			// Last() throws on an empty file; the catch then leaves power at 0.
			lastIndex = WriteSafeReadAllLines("../putty.log").Last();		
			
			lastI = int.Parse(lastIndex);
			
			Debug.Log(lastI);
			
		}
		
		catch(System.Exception)
		{
			
			Debug.Log("Damn, son.");
			
		}
		
		// Integer division: a reading of 350 gives 50, and anything under 7 gives 0.
		powerbarscript.slider.value = lastI/7;
		
		if(Input.GetKeyDown("space") && a)
		{
			
			
			projectlien = Instantiate(prefab) as GameObject;
			
			projectlien.transform.position = transform.position + transform.forward * 8.0f;
			
			Rigidbody rb = projectlien.GetComponent<Rigidbody>();
			
			// Speed equals the reading divided by 7, the same value the bar shows.
			rb.velocity = transform.forward * lastI/7;
			
			// Blocks further shots until the current ball is destroyed.
			a = false;
			
		}
		
		// A destroyed Unity object compares equal to null, which re-arms firing.
		if(projectlien == null)
		{
			
		    a = true;	
			
		}
		
	}
	
}
