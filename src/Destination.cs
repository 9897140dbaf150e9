/*
 * Handles passenger drop-off for the car this script sits on. Each frame a short ray behind the
 * car looks for an aligned ending point. While one is held, OnGUI drains a loading bar. When the
 * bar empties, Update plays a one-second walk-out, pays rupees, updates the passenger counts and
 * may end the game. Detection on the same object starts each trip by sending setarrayvalue and
 * setbzy, and this script sends set(false) back so Detection can seat the next passenger.
 */
using UnityEngine;

public class Destination : MonoBehaviour {

	public bool startDetection;
	public float start;
	Texture2D loading1;
	Texture2D loading2;
	Rect rect1;
	public bool hired;
	GameObject car;
	public GameObject MoneyIndication;
	public GameObject rentmoney;
	GameObject passenger;
	int money;
	int gameover;
	GameObject passengerEnd;
	/// <summary>
	/// Index of the current trip's ending point, received from Detection's Passengers index, so
	/// Endingpoints and Passengers must line up entry by entry.
	/// </summary>
	public int previous;
	bool busy;
	public GameObject indicate;
	public GameObject[] Endingpoints;
	public int totalpassengers;
	float total,timer;
	public bool timerFlag;
	int temp;
	bool startime;
	GameObject cam;
	int RemainingCustomer;
	public Camera outsideCamera;
	public Camera insidecamera;
	bool insideCameraHidden;
	void Start()
	{
		cam = GameObject.Find ("Main Camera");
		passengerEnd  = GameObject.Find ("passengerEnd");
		startDetection = false;
		start = Time.time;
		loading1 = (Texture2D)Resources.Load("GamePlay/loading1",typeof(Texture2D));
		loading2 = (Texture2D)Resources.Load("GamePlay/loading2",typeof(Texture2D));
		rect1 = new Rect(Screen.width/2 - Utils.getX(116)/2, Utils.getY(100),Utils.getX(116), Utils.getY(20));
		// Resets the saved counters each time the scene starts, so the passengers value counts
		// down from totalpassengers for this run only.
		PlayerPrefs.SetInt("passengers",totalpassengers);
		PlayerPrefs.SetInt("RemainingCustomer",0);
		PlayerPrefs.Save();
		car = this.gameObject;
		hired = false;
		timer = 1;
	}

	// Update is called once per frame
	RaycastHit hit;
	RaycastHit hit2;
	int layerMask = 8;
	float speed = 2.5f;
	void Update () 
	{
		Vector3 backward = transform.TransformDirection(Vector3.left);
		// The ray points along the car's local left axis and reaches 2 units. It counts only while
		// the game is not paused.
		if(Physics.Raycast(transform.position,backward,out hit2,2) && !GamePlayScript.isGamePaused){
			for(int i = 0; i < Endingpoints.Length; i++)
			{
				if(hit2.collider.transform.name==Endingpoints[i].gameObject.name)
				{
					// A dot product of at least 0.9 means the two right axes are within about 25.8
					// degrees, so the car must be parked roughly parallel to the point.
					if(Vector3.Dot(transform.right.normalized,Endingpoints[i].gameObject.transform.right.normalized)>=0.9f)
					{
						startDetection=true;
						temp = i;
					}
				}
			}
		}
		else if(hit.collider == null && !startDetection){
			// Both fallback branches do the same thing. When the ray misses or the game is paused,
			// detection stops and the bar is refilled to full width. A hit on an unlisted or
			// misaligned object leaves startDetection as it was.
			start = Time.time;
			rect1.width = Utils.getX(116);
			startDetection=false;
		}
		else
		{
			start = Time.time;
			rect1.width = Utils.getX(116);
			startDetection=false;
		}
		// While a trip is active, the assigned ending point is re-enabled every frame.
		if(busy){
			Endingpoints[previous].SetActive(true);
		}
		if(startime && !GamePlayScript.isGamePaused){
				// Runs on every frame of the walk-out and keeps Detection's IsSeated false.
				car.GetComponent("Detection").SendMessage("set",false);
			if(PlayerPrefs.GetInt("Mode") == 1){
				// Timer starts at 1 and is reduced by Time.deltaTime, so the walk-out lasts about
				// one second of game time. The children of Endingpoints[previous] are activated,
				// but the animation and movement use Endingpoints[temp], the point the ray
				// matched.
				if(timer>0){
					timer = timer - Time.deltaTime;
					Endingpoints[previous].transform.GetChild(0).gameObject.SetActive(true);
					Endingpoints[previous].transform.GetChild(1).gameObject.SetActive(true);
					Debug.Log("passenger has been activated");
					Endingpoints[temp].transform.GetChild(0).animation.Play();
					Endingpoints[temp].transform.GetChild(1).animation.Play();
					Endingpoints[temp].transform.GetChild(0).animation["walking animation"].speed = 3.8f;
					Endingpoints[temp].transform.GetChild(1).animation["walking animation"].speed = 3.8f;
					Endingpoints[temp].transform.GetChild(0).transform.Translate(0,0,0.8f * Time.deltaTime);
					Endingpoints[temp].transform.GetChild(1).transform.Translate(0,0,0.2f * Time.deltaTime);
					cam.GetComponent<GamePlayScript>().StopGameObjects(true);
				}
				else
				{
					// Runs once the timer is spent. It resumes the objects that were stopped and
					// rearms the timer for the next drop-off.
					cam.GetComponent<GamePlayScript>().StopGameObjects(false);
					startime = false;
					timer = 1;
					indicate.SetActive(false);
					MoneyIndication.SetActive(true);
					GameObject.FindGameObjectWithTag("GamePlay").GetComponent("GamePlayScript").SendMessage("RestartPassengerTime");
					startDetection=false;
					rect1.width = Utils.getX(116);
					// Both branches add 15, so this mode always pays 15 per passenger.
					if(PlayerPrefs.GetInt("rupees")==0){
						PlayerPrefs.SetInt("rupees",PlayerPrefs.GetInt("rupees")+15);
						PlayerPrefs.Save();
					}
					else{
						PlayerPrefs.SetInt("rupees",PlayerPrefs.GetInt("rupees")+15);
						PlayerPrefs.Save();
					}
					// RemainingCustomer rises by one as passengers falls by one. For example, with
					// totalpassengers 3, the third drop-off brings passengers to 0 and triggers
					// game over with argument 1.
					PlayerPrefs.SetInt("passengers",PlayerPrefs.GetInt("passengers")-1);
					PlayerPrefs.Save();
					PlayerPrefs.SetInt("RemainingCustomer",PlayerPrefs.GetInt("RemainingCustomer")+1);
					if(PlayerPrefs.GetInt("passengers")==0){
						PlayerPrefs.SetString("UnlockFreePassengerMode","yes");
						GameObject.FindGameObjectWithTag("GamePlay").GetComponent("GamePlayScript").SendMessage("SetGameOverWithCrash",1);
					}
					busy = false;
					// Restores the inside camera only if OnGUI hid it for this drop-off.
					if(insideCameraHidden){

						insidecamera.gameObject.SetActive(true);
						insideCameraHidden = false;
					}
					Endingpoints[previous].SetActive(false);
				}}
			else{
				// Same sequence as the mode 1 branch, with a walk speed of 3.5, a second-child
				// step of 1.2 per second, and no RestartPassengerTime message.
				if(timer>0){
					timer = timer - Time.deltaTime;
					Endingpoints[previous].transform.GetChild(0).gameObject.SetActive(true);
					Endingpoints[previous].transform.GetChild(1).gameObject.SetActive(true);
					Endingpoints[temp].transform.GetChild(0).animation.Play();
					Endingpoints[temp].transform.GetChild(1).animation.Play();
					Endingpoints[temp].transform.GetChild(0).animation["walking animation"].speed = 3.5f;
					Endingpoints[temp].transform.GetChild(1).animation["walking animation"].speed = 3.5f;
					Endingpoints[temp].transform.GetChild(0).transform.Translate(0,0,0.8f * Time.deltaTime);
					Endingpoints[temp].transform.GetChild(1).transform.Translate(0,0,1.2f * Time.deltaTime);
					cam.GetComponent<GamePlayScript>().StopGameObjects(true);
				}
				else
				{
					cam.GetComponent<GamePlayScript>().StopGameObjects(false);
					startime = false;
					MoneyIndication.SetActive(true);
					timer = 1;
					indicate.SetActive(false);
					startDetection=false;
					rect1.width = Utils.getX(116);
					if(PlayerPrefs.GetInt("rupees")==0){
						// Both branches add 10 per passenger in this mode.
						PlayerPrefs.SetInt("rupees",PlayerPrefs.GetInt("rupees")+10);
						PlayerPrefs.Save();
					}
					else{
						PlayerPrefs.SetInt("rupees",PlayerPrefs.GetInt("rupees")+10);
						PlayerPrefs.Save();
					}
					PlayerPrefs.SetInt("passengers",PlayerPrefs.GetInt("passengers")-1);
					PlayerPrefs.Save();
					PlayerPrefs.SetInt("RemainingCustomer",PlayerPrefs.GetInt("RemainingCustomer")+1);
					if(PlayerPrefs.GetInt("passengers")==0){
						// The ten-passenger unlock is skipped when MaxEarning is 2, but game over
						// is still sent.
						if(PlayerPrefs.GetInt("MaxEarning") != 2){
							PlayerPrefs.SetString("UnlockTenPassengerMode","yes");
						}
						GameObject.FindGameObjectWithTag("GamePlay").GetComponent("GamePlayScript").SendMessage("SetGameOverWithCrash",1);
					}
					busy = false;
					if(insideCameraHidden){

						insidecamera.gameObject.SetActive(true);
						insideCameraHidden = false;
					}
					Endingpoints[previous].SetActive(false);

				}
			}
		}
	}
	/// <summary>
	/// Receives the index of the passenger picked up, through SendMessage from Detection.
	/// </summary>
	public void setarrayvalue(int val)
	{
		previous = val;
	}
	/// <summary>
	/// Set true by Detection at pickup and cleared here after drop-off.
	/// </summary>
	public void setbzy(bool set)
	{
		busy = set;
	}
	void OnGUI()
	{
		if(startDetection){
			if(rect1.width >0){
				// Shrinks once per GUI event, not once per frame. The texture coordinate width is
				// rect1.width over the full width, so at half width only the left half of loading2
				// is sampled.
				rect1.width -= Utils.getX(0.5f);
				GUI.DrawTexture(new Rect(Screen.width/2 - Utils.getX(116)/2, Utils.getY(100),Utils.getX(116),Utils.getY(20)), loading1);
				GUI.DrawTextureWithTexCoords(rect1, loading2, new Rect(0,0,rect1.width/Utils.getX(116),1));
			}
			else
			{
				// When the bar is empty, the inside camera is hidden once and remembered, then
				// Update is told to begin the walk-out.
				if(insidecamera.gameObject.activeSelf){
					insidecamera.gameObject.SetActive(false);
					insideCameraHidden = true;
				}
				
				startime = true;
			}
		}
	}
	
}
