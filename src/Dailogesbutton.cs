using System;
using UnityEngine;

/// <summary>
/// A button object of the pause panel: raises Touch_down_click when a tap lands on its own
/// collider through any enabled camera.
/// </summary>
public class Dailogesbutton : MonoBehaviour {
	public event Action Touch_down_click;
	RaycastHit hit;

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			foreach (Camera cam in Camera.allCameras) {
				if (Physics.Raycast (cam.ScreenPointToRay (Input.mousePosition), out hit) && hit.collider.gameObject == gameObject) {
					Touch_down_click ();
					return;
				}
			}
		}
	}
}
