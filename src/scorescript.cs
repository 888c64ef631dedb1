/*
 * Shows the static score, which shipscript increments on collisions, and resets it to zero when r
 * is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class scorescript : MonoBehaviour
{
	
	public static int score;
	private Text scoretext;
	
	
	void Start()
	{
		
		scoretext = GetComponent<Text>();
		
	}
	
	void Update()
	{
		
		if(Input.GetKeyDown("r"))
		{
			
			score = 0;
			
		}
		
		scoretext.text = "Score: " + score;
		
	}
	
}
