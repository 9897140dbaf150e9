using UnityEngine;

/// <summary>
/// Fades the light in by 0.001 per frame until it reaches 0.9.
/// </summary>
public class Lightcontrol : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		transform.light.intensity = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
		// Starts dark so that Update can fade it in.
		if(transform.light.intensity < 0.9f) {
			transform.light.intensity += 0.001f;
		}
	}
}
