/*
 * Offers a static tap test: it casts a ray from the pointer through a camera and reports whether
 * the nearest collider hit belongs to the given object. The static calls go through the instance
 * stored in mybutton, so one Mybutton must have run Start before anything calls them.
 */
using UnityEngine;

public class Mybutton : MonoBehaviour {

	RaycastHit hit;
	Ray ray;
	public static Mybutton mybutton;
	void Start(){
		mybutton = this;
	}

	public static bool HitChecker(GameObject button){
		return mybutton.Basichit(button);
	}
	public static bool HitChecker(GameObject button,Camera hcamera){
		return mybutton.Basichit(button,hcamera);
	}

	public bool Basichit(GameObject button){
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit)) {
			if(hit.collider.gameObject == button){
				return true;
			}
			else
			{
				return false;
			}
		} 
		else 
		{
			return false;
		}
	}


	public bool Basichit(GameObject button,Camera camera)
	{
		ray = camera.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit)) {
			if(hit.collider.gameObject == button){
				return true;
			}
			else
			{
				return false;
			}
		} 
		else 
		{
			return false;
		}
	}
}
