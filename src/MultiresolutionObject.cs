/*
 * Forces landscape orientation, then at start scales the object's x size and x position by
 * (480/800)·(width/height), so an 800×480 layout keeps its proportions at other aspect ratios.
 * MultiScaleX applies the same factor to another object's x position only. For example, 1280×720
 * gives 0.6 × 1.78 ≈ 1.07.
 */
using UnityEngine;

public class MultiresolutionObject : MonoBehaviour {

	public float x;
	public float y;
	SpriteRenderer render;
	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeRight;
		render = (SpriteRenderer) gameObject.GetComponent<SpriteRenderer>().renderer;

		float w= Screen.width;
		float h = Screen.height;

		float o_width = transform.localScale.x;

		float new_width2 = o_width * (480f / 800f) * (w/h);
		transform.localScale = new Vector3(new_width2,transform.localScale.y,transform.localScale.z);
		float new_x = transform.localPosition.x * (480f / 800f) * (w/h);
		transform.localPosition = new Vector3 (new_x,transform.localPosition.y,transform.localPosition.z);
	}
	public static void MultiScaleX(GameObject obj)
	{
		float new_x = obj.transform.localPosition.x * (480f / 800f) * ((float)Screen.width/Screen.height);
		obj.transform.localPosition = new Vector3 (new_x,obj.transform.localPosition.y,obj.transform.localPosition.z);
	}
}
