/*
 * Exposes its Slider through a static field and fixes its range at 0 to 100 so that projectlie can
 * drive it.
 */
using UnityEngine;
using UnityEngine.UI;

public class powerbarscript : MonoBehaviour
{
	
	public static Slider slider;
	
	void Start()
	{
		
		slider = GetComponent<Slider>();
		slider.maxValue = 100;
		slider.minValue = 0;
	}
	
	void Update()
	{
		
		
		
	}
	
}
