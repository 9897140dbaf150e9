/*
 * Draws an on-screen steering wheel and turns pointer or key input into a steering value for the
 * car. total holds the wheel angle in degrees, kept within ±270, and every change is passed to
 * CarController as total / divider. In the editors, arrow keys and the mouse drive it; on other
 * platforms, touches that begin inside the wheel area call OnDown, OnDrag and OnUp, which track
 * the angle of the finger around the wheel centre. After release, Update eases total back to zero,
 * and OnGUI draws the wheel texture rotated by total.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {
	public Camera hcamera;
	bool flag;
	bool isMouseUp;
	Rect steeringRect;
	Rect steeringRect2;
	public Texture2D texture_steering;
	float stx;
	float sty;
	CarController carScript;


	Vector2 p1;
	Vector2 p2;
	float angle2;
	float angle1;
	/// <summary>
	/// Static and public; OnGUI draws the wheel only while this is true and the game is not paused.
	/// </summary>
	public static bool stopsteer = true;
	float total=0;

	float prevtotal;
	bool isClockwise;
	bool isPaused;
	RuntimePlatform Platform;


	RaycastHit hit, hit2;
	/// <summary>
	/// Index in the touch list of the finger that began inside the wheel area. Only that finger
	/// ending or being cancelled releases the wheel.
	/// </summary>
	int steeringTouchPoint;
	private void Pause(bool val){
		isPaused = val;
	}
	// Use this for initialization
	void Start () {
		texture_steering = (Texture2D)Resources.Load("steering", typeof(Texture2D));
		sty = Utils.getY(255);
		stx = Utils.getX(40);
		flag = false;

		carScript = (CarController)transform.GetComponent ("CarController");

		// steeringRect is where the wheel is drawn, and its centre anchors the angle math.
		// steeringRect2 starts at the left edge and is taller, and it is the larger area in which
		// a touch may start or drag.
		steeringRect = new Rect (stx,sty,Utils.getX(texture_steering.width+60),Utils.getX(texture_steering.height+60));
		steeringRect2 = new Rect (0,sty-30,Utils.getX(texture_steering.width+60),Utils.getY(texture_steering.height+140));
		
		// The editors take the keyboard-and-mouse path, and every other platform uses touches.
		Platform = Application.platform;
	}
	// Update is called once per frame

	void Update () {
		if (!isPaused) {
			int numTouches = Input.touchCount;
			Ray ray = hcamera.ScreenPointToRay (Input.mousePosition);
	
			if (Platform == RuntimePlatform.OSXEditor || Platform == RuntimePlatform.WindowsEditor) {
				if(Input.GetAxis("Horizontal") > 0){
					isMouseUp = false;
					// Each frame with the key held adds up to 8 degrees. The ±270 clamp is applied
					// later, by OnDrag or OnGUI.
					total += Input.GetAxis("Horizontal")*8;
					carScript.steer = total/carScript.divider;
				}
				if(Input.GetAxis("Horizontal") < 0){
					isMouseUp = false;
					total += Input.GetAxis("Horizontal")*8;
					carScript.steer = total/carScript.divider;
				}

			
				if (Input.GetMouseButtonDown (0)) {
							OnDown (new Vector2 (Input.mousePosition.x, Input.mousePosition.y));
				}
				if (Input.GetMouseButton (0)) {
							OnDrag(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
				} else if (Input.GetMouseButtonUp (0)) {
						OnUp ();
				}
			} else {
				// With no fingers down the wheel is released again every frame, so it keeps easing
				// back to centre.
				if (numTouches == 0) {
					OnUp();
				}

				for (int ii = 0; ii < Input.touchCount; ii++) {
					Touch touch = Input.GetTouch (ii);
					if (touch.phase == TouchPhase.Began)  { // check for finger down
						if (isInBounds (touch.position)) {
							OnDown (touch.position);
							steeringTouchPoint = ii;
						}
					}
					if (touch.phase == TouchPhase.Moved) {
						if(isInBounds(touch.position))
							OnDrag(touch.position);
					}else if (touch.phase == TouchPhase.Canceled) {
						if(ii == steeringTouchPoint){
								OnUp();	
						}
					} else if (touch.phase == TouchPhase.Ended) {
						if (steeringTouchPoint == ii) {
							OnUp();
						}
					}
   		 		}


			}
			
			// Moves total toward zero by Utils.getX(14) each frame and snaps it to 0 when it would
			// overshoot. For example, if that step is 14 and total is 20, the next frames give 6
			// and then 0.
			if(isMouseUp == true){
			// on releasing the mouse button return the wheel to centre
				if(total > 0){
					total -= Utils.getX(14);
					if(total < 0){
						total = 0;
						isMouseUp = false;
					}
					carScript.steer = total/carScript.divider;
				}
				else if(total < 0) {
					total += Utils.getX(14);
					if(total > 0){
						total = 0;
						isMouseUp = false;
					}
					carScript.steer = total/carScript.divider;
				}
			}
		}

	}
	private bool isInBounds(Vector2 position){
		// Touch positions have their origin at the bottom-left and GUI rects at the top-left, so y
		// is flipped before the test.
		Vector2 p = new Vector2 (position.x, Screen.height - position.y);
		if (steeringRect2.Contains(p)==true) {
			return true;
		}

		return false;
	}

	private void OnDown(Vector2 touch){
		isMouseUp = false;
		
		p1 = touch;
		// The wheel centre in screen coordinates: the GUI y of sty + height/2 becomes
		// Screen.height - sty - height/2.
		angle1 = GetAngleOfLineBetweenTwoPoints (new Vector2 (stx + steeringRect.width/2, Screen.height - sty -steeringRect.height/2 ), p1);
	}
	
	
	private void OnDrag(Vector2 touch) {
		angle2 = GetAngleOfLineBetweenTwoPoints (new Vector2 (stx+steeringRect.width/2, Screen.height - sty-steeringRect.height/2  ), touch);
	if (total > 270) {
					total = 270;
				}
		if(total < -270){
			total = -270;
		}
		// Only a change in whole degrees counts, and only when both samples lie in the same half,
		// both above or both below the centre, which skips the jump between +180 and -180. For
		// example, moving from 30 to 20 degrees adds 10 to total, and moving from -30 to -40 also
		// adds 10.
		if ((int)angle1 != (int)angle2) {

			if ((int)angle1 < 0 && (int)angle2 < 0) {
				// 3rd quadrant
				total = total + Mathf.Abs ((int)angle2) - Mathf.Abs ((int)angle1);
				carScript.steer = total/carScript.divider;
			} else if ((int)angle1 > 0 && (int)angle2 > 0) {
				// 1st quadrant
				total = total + Mathf.Abs ((int)angle1) - Mathf.Abs ((int)angle2);
				carScript.steer = total/carScript.divider;
	
			}
			
			if(total >= prevtotal){
				// clockwise
				isClockwise = true;
			}else if(total <= prevtotal){
				// Anti-Clockwise
				isClockwise = false;
			}
			
			prevtotal = total;
		}
		
		// The current sample becomes the reference for the next drag step, even when no change was
		// applied.
		angle1 = angle2;
		p1 = touch;
	}
	
	private void OnUp(){
		angle1 = angle2;
		isMouseUp = true;
	}
	
	/// <summary>
	/// Atan2 gives the direction from p1 to p2 in degrees, from -180 to 180, with 0 pointing right
	/// and positive values above the centre in screen coordinates.
	/// </summary>
	private float GetAngleOfLineBetweenTwoPoints(Vector2 p1, Vector2 p2) {
		float xDiff = p2.x - p1.x;
		float yDiff = p2.y - p1.y;
		return Mathf.Atan2(yDiff, xDiff) * (180/Mathf.PI);
	}
	
	void OnGUI(){
		if (transform != null) {
			if (total > 270) {
				total = 270;
			}
			if (total < -270) {
				total = -270;
			}
			GUI.color = new Color32(255, 255, 255, 150);
			GUI.depth = 2;
			GUI.color = new Color32(255, 255, 255, 255);

			// Rotates all GUI drawing that follows by total degrees around the wheel centre in GUI
			// coordinates.
			GUIUtility.RotateAroundPivot (total, new Vector2 (stx + steeringRect.width / 2, sty + steeringRect.height / 2));

			if(stopsteer && !GamePlayScript.isGamePaused){
				GUI.DrawTexture(steeringRect, texture_steering);
			}
		}
	}
}
