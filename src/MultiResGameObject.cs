/*
 * At start, stretches the object's x scale and x position by (480/800)·(width/height), so a layout
 * made for 800×480 keeps its proportions; either step can be switched off. For example, on
 * 1920×1080 the factor is about 1.07.
 */
using UnityEngine;

public class MultiResGameObject : MonoBehaviour 
{
	public bool MultiresPosition = true;
	public bool MultiresScale = true;
	
	void Start() 
	{	
		float w = Screen.width;
		float h = Screen.height;
		
		float o_width = transform.localScale.x;
		
		float new_width = o_width * (480f / 800f) * (w/h);
		
		if(this.MultiresScale) 
		{
			transform.localScale = new Vector3(new_width, transform.localScale.y, transform.localScale.z);
		}
		
		if(this.MultiresPosition) 
		{
			float new_x = transform.localPosition.x * (480f / 800f) * (w/h);
			transform.localPosition = new Vector3(new_x, transform.localPosition.y, transform.localPosition.z);
		}
	}
}
