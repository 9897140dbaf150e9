using UnityEngine;

public class Pivotrotate : MonoBehaviour {
	

	bool CameraMove;
	bool CameraMovefront;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(CameraMovefront){
				CameraMovefront = false;
		}
	}
	/// <summary>
	/// Turns the pivot to face backward with a 180° yaw. SetCameraFlagfront restores forward.
	/// </summary>
	public void SetcameraFlag(){
		transform.localRotation = Quaternion.Euler(0,180,0);
	}
	public void SetCameraFlagfront(){
		transform.localRotation = Quaternion.Euler(0,0,0);
	}
}
