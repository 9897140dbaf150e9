/*
 * Handles passenger pickup for the car. While no passenger is seated, a short ray behind the car
 * looks for an aligned passenger. OnGUI drains a loading bar, and when it empties, Update plays a
 * one-second walk-in. After that it marks the car seated, hides the passenger and passes the
 * passenger index and a busy flag to Destination. Destination clears IsSeated through set(false)
 * once that passenger is dropped off.
 */
using UnityEngine;

public class Detection : MonoBehaviour {

	
	public bool startDetection;
	public float start;
	Texture2D loading1;
	Texture2D loading2;
	Rect rect1;
	public GameObject[] Passengers;
	public GameObject indicate;
	public GameObject warning;
	public int timelimit;
	public bool IsSeated;
	public int temp;
	public Camera InnerCamera;
	public Camera Outercamera;
	bool insidecheck;
	void Start()
	{
		startDetection = false;
		start = Time.time;
		loading1 = (Texture2D)Resources.Load("GamePlay/loading1",typeof(Texture2D));
		loading2 = (Texture2D)Resources.Load("GamePlay/loading2",typeof(Texture2D));
		rect1 = new Rect(Screen.width/2 - Utils.getX(116)/2, Utils.getY(100),Utils.getX(116), Utils.getY(20));
		cam = GameObject.Find ("Main Camera");
		police = GameObject.Find ("police");
	}

	// Update is called once per frame
	RaycastHit hit;
	RaycastHit hit2;
	public bool displaybar = true;
	int layerMask = 8;
	GameObject body;
	GameObject police;
	Vector3 current;
	float time = 1;
	GameObject cam;
	Vector3 cuurentpo;
	bool gamepause = true;
	bool starttime;
	void Update () 
	{
		// Exact equality, so the warning turns on only on a frame where the two values match. It
		// is never turned off here.
		if( GameTimer.UniversalTime == timelimit)
		{
			this.warning.SetActive(true);
		}
		Vector3 backward = transform.TransformDirection(Vector3.left);
		// Searching stops once a passenger is seated or while the game is paused, and in those
		// cases the bar is not reset.
		if(!IsSeated && !GamePlayScript.isGamePaused){
			if(Physics.Raycast(transform.position,backward,out hit,2)){
				for(int i = 0; i < Passengers.Length; i++)
				{
					if(hit.collider.transform.name==Passengers[i].gameObject.name)
					{
						if(Vector3.Dot(transform.right.normalized,Passengers[i].gameObject.transform.right.normalized)>=0.9f)
						{
							startDetection = true;
							temp = i;
						}
					}
				}
			}else if(hit.collider == null && !startDetection){
				// Unlike the drop-off code, a miss refills the bar but leaves startDetection set.
				// The bar keeps drawing and restarts from full while the ray is off the passenger.
				start = Time.time;
				rect1.width = Utils.getX(116);
			}
			
			else
			{
				start = Time.time;
				rect1.width = Utils.getX(116);
			}
		}
		// The time field counts down from 1 by Time.deltaTime, walking both children of the chosen
		// passenger forward while other objects are stopped.
		if(starttime && !GamePlayScript.isGamePaused){
			if(time>0){
				time = time - Time.deltaTime;
				Passengers[temp].transform.GetChild(0).animation.Play();
				Passengers[temp].transform.GetChild(1).animation.Play();
				Passengers[temp].transform.GetChild(0).animation["walking animation"].speed = 3.8f;
				Passengers[temp].transform.GetChild(1).animation["walking animation"].speed = 3.8f;
				Passengers[temp].transform.GetChild(0).transform.Translate(0,0,0.8f * Time.deltaTime);
				Passengers[temp].transform.GetChild(1).transform.Translate(0,0,1.1f * Time.deltaTime);
				cam.GetComponent<GamePlayScript>().StopGameObjects(true);}
			else
			{
				// Once the walk-in ends, the inner camera is restored if OnGUI hid it, and the
				// counters are reset for the next pickup.
				if(insidecheck)
				{
					InnerCamera.gameObject.SetActive(true);
					insidecheck = false;
				}
				time = 1;
				starttime = false;
				startDetection=false;
				rect1.width = Utils.getX(116);
				// Setting IsSeated blocks further raycast pickups until Destination sends
				// set(false).
				IsSeated=true;
				indicate.SetActive(true);
				// Destination indexes its Endingpoints with this same temp value.
				transform.GetComponent("Destination").SendMessage("setarrayvalue" , temp);
					transform.GetComponent("Destination").SendMessage("setbzy",true);
				cam.GetComponent<GamePlayScript>().StopGameObjects(false);
				Passengers[temp].SetActive(false);
			}}
	}
	/// <summary>
	/// Called by SendMessage from Destination on each frame of a drop-off.
	/// </summary>
	public void set( bool istart)
	{
		IsSeated = istart;
	}
	void OnGUI()
	{
		if(startDetection){
			
			if(rect1.width >0){
				
				// Shrinks once per GUI event, and the drawn fill is the remaining fraction of the
				// full width.
				rect1.width -= Utils.getX(0.5f);
				GUI.DrawTexture(new Rect(Screen.width/2 - Utils.getX(116)/2, Utils.getY(100),Utils.getX(116),Utils.getY(20)), loading1);
				GUI.DrawTextureWithTexCoords(rect1, loading2, new Rect(0,0,rect1.width/Utils.getX(116),1));
			}
			else
			{
				
				// This branch repeats on every GUI event until Update clears startDetection, so in
				// mode 1 RestartPassengerTime is sent repeatedly during the walk-in.
				if(PlayerPrefs.GetInt("Mode") == 1){
					GameObject.FindGameObjectWithTag("GamePlay").GetComponent("GamePlayScript").SendMessage("RestartPassengerTime");
				}
				// The activeSelf check hides the inner camera only once and records that it must
				// be restored.
				if(InnerCamera.gameObject.activeSelf){
					InnerCamera.gameObject.SetActive(false);
					insidecheck = true;
				}
				starttime = true;
			}
		}
	}
}
