using UnityEngine;
/// <summary>
/// Drives a car along the target waypoints and loops back to the first. It brakes at
/// "Collider"-tagged obstacles ahead and stops for good on hitting a "Cars" object.
/// </summary>
public class waypoints : MonoBehaviour
{
	private int collid;
	
	public int waypoint;
	
	public float speed = 2f;
	
	public Transform[] target;
	
	public Transform[] wheelCollders;
	
	public Transform[] tyres;
	
	public float brake;
	
	public GameObject fire;
	
	public Quaternion rotation;
	
	public Transform temp;
	
	private RaycastHit hit;
	
	private bool moveCar = true;
	
	public Vector3 fwd;
	
	public Vector3 centreOfmass;
	
	private Vector3 forRay;
	
	private Vector3 f;
	
	public GameObject man1;
	
	public GameObject man2;
	
	public GameObject theifCar;
	
	public GameObject copCar;
	
	public GameObject policeStation;
	
	public GameObject AlertThiefArrestedDailogue;
	// Use this for initialization
	private void Start()
	{
		moveCar = true;
		fire.SetActive(false);
		// The tag is overwritten at start, whatever was set in the editor.
		tag = "traffic";
		rigidbody.centerOfMass = centreOfmass;
	}
	
	// ChangeTarget and advancing the waypoint index
	private void ChangeTheTarget()
	{
		// The target is flattened to the car's own height, so a waypoint placed higher or lower
		// can still be reached.
		Vector3 v = new Vector3(target[waypoint].position.x, transform.position.y, target[waypoint].position.z);
		// Check if we are close to the next waypoint
		// if we are , head towards the next waypoint
		Vector3 relativePoint = transform.InverseTransformPoint(v);
		// A waypoint counts as reached within 1 unit. The index wraps to 0 after the last one, so
		// target must not be empty.
		if (relativePoint.magnitude < 1f)
		{
			waypoint += 1;
			// If this is the last waypoint , reset and start from the beginning
			if (waypoint == target.Length)
			{
				waypoint = 0;
			}
		}
	}
	
	private void Update()
	{
		// add gravitational force to keep cars on the ground
		if (moveCar && !GamePlayScript.isGamePaused && !GamePlayScript.isGameOver)
		{
			ChangeTheTarget();
			// A constant downward push each frame, on top of gravity, keeps the car on the ground.
			rigidbody.AddForce(30000f * - Vector3.up);
			fwd = transform.TransformDirection(Vector3.forward);
			temp = target[waypoint];
			// Looks 25 units straight ahead. Only hits tagged "Collider" cause braking; anything
			// else lets the car keep driving.
			if (Physics.Raycast(transform.position, fwd, out hit, 25.0f))
			{
				Debug.DrawRay(transform.position, hit.point, Color.red);
				if (hit.collider.tag == "Collider")
				{
					move(false);
				}
				else
				{
					move(true);
				}
			}
			else
			{
				move(true);
			}
		}
	}
	
	private void OnTriggerEnter(Collider other)
	{
	}
	
	private void move(bool move)
	{
		if (move)
		{
			f = transform.TransformDirection(Vector3.forward);
			rotation = Quaternion.LookRotation(temp.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2f);
			transform.position += f * speed;
			// This is to rotation wheels
			foreach (var i in tyres)
			{
				i.Rotate(3.05f, 0f, 0f);
			}
			// The way is clear, so the brakes set for an obstacle are released.
			foreach (var w in wheelCollders)
			{
				w.GetComponent<WheelCollider>().brakeTorque = 0f;
			}
		}
		else
		{
			// Brake torque scales with mass, e.g. a mass of 1000 gives 30. Exactly four wheel
			// colliders are expected.
			brake = rigidbody.mass * 0.03f;
			wheelCollders[0].GetComponent<WheelCollider>().brakeTorque = brake;
			wheelCollders[1].GetComponent<WheelCollider>().brakeTorque = brake;
			wheelCollders[2].GetComponent<WheelCollider>().brakeTorque = brake;
			wheelCollders[3].GetComponent<WheelCollider>().brakeTorque = brake;
		}
	}
	
	public void copCarMove()
	{
		copCar.rigidbody.isKinematic = false;
		Debug.Log("Car Active Again");
		man1.SetActive(false);
		man2.SetActive(false);
	}
	
	public void StopAnimation()
	{
		man1.animation.Stop();
		man2.animation.Stop();
	}
	
	public void ShowAlertTheifArrestedDialogue()
	{
		AlertThiefArrestedDailogue.SetActive(true);
	}
	
	private void OnCollisionEnter(Collision col)
	{
		Debug.Log(col.collider.name);
		if (col.collider.tag == "Cars" && moveCar)
		{
			
			Debug.Log("gameover");
			// Freezes the car that was hit. copCarMove frees it after 2 s, and the walking
			// animations stop after 1 s.
			col.rigidbody.isKinematic = true;
			Invoke("copCarMove", 2f);
			ShowAlertTheifArrestedDialogue();
			fire.SetActive(true);
			man1.SetActive(true);
			man1.animation.Play();
			man1.animation["walking animation"].speed = 5f;
			man2.SetActive(true);
			man2.animation.Play();
			man2.animation["walking animation"].speed = 5f;
			Invoke("StopAnimation", 1.0f);
			policeStation.SetActive(true);
			// Each catch adds 15 to the saved rupees and saves at once.
			if (PlayerPrefs.GetInt("rupees") == 0)
			{
				PlayerPrefs.SetInt("rupees", PlayerPrefs.GetInt("rupees") + 15);
				PlayerPrefs.Save();
			}
			else
			{
				PlayerPrefs.SetInt("rupees", PlayerPrefs.GetInt("rupees") + 15);
				PlayerPrefs.Save();
			}
			move(false);
			// Clearing moveCar stops Update from steering or braking this car again, and a later contact
			// from catching it again.
			moveCar = false;
		}
		Debug.Log(col.collider.name);
	}
	
}
