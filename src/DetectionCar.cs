using UnityEngine;

/// <summary>
/// Only caches the object named "tarffic"; Update does nothing.
/// </summary>
public class DetectionCar : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		tarffic = GameObject.Find("tarffic");
	}
	GameObject tarffic;
	// Update is called once per frame
	RaycastHit hit;
	void Update () 
	{
	}
}
