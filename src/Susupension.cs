using UnityEngine;
public class Susupension : MonoBehaviour
{
	private RaycastHit hit;
	
	private WheelCollider Wheel;
	
	public Transform WheelMesh;
	
	private WheelHit wh;
	
	private Vector3 position;
	
	private void Start()
	{
		Wheel = transform.GetComponent<WheelCollider>();
	}
	
	private void Update()
	{
		// Downhill detection
		// Ray from wheelCollider to ground
		if (Physics.Raycast(Wheel.transform.position, - Wheel.transform.up, out hit, 0.4f))
		{
			
			// If Wheel collider hit ground then the  wheelmesh take up that value
			position = hit.point +Wheel.transform.up * 0.4f;
		}
		else
		{
			// If Wheel Collider hit that there is no surface then the mesh goes down
			position = Wheel.transform.position - Wheel.transform.up * 0.01f;
		}
		WheelMesh.position = position;
	}
}
