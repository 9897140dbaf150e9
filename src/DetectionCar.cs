using UnityEngine;

/// <summary>
/// Only caches the object named "tarffic"; Update does nothing.
/// </summary>
public class DetectionCar : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		traffic = GameObject.Find("tarffic");
	}
	GameObject traffic;
	// Update is called once per frame
	RaycastHit hit;
	void Update () 
	{
	}
}
