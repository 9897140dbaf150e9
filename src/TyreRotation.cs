using UnityEngine;

public class TyreRotation : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins 90 degrees per second around local x, whatever the frame rate.
		transform.Rotate(90*Time.deltaTime,0,0);
	
	}
}
