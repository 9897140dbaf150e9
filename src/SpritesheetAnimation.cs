/*
 * Draws the life-box texture at a fixed spot on screen and, once Animate is called, makes it blink
 * between two textures. Animate creates a Timer from the given prefab with a 2.2 second interval,
 * and each Toggle tick in Update swaps the texture, counting a round on every switch to the second
 * one. After more rounds than were requested, the first texture comes back and the timer object is
 * destroyed, which ends the blinking.
 */
using UnityEngine;

public class SpritesheetAnimation : MonoBehaviour {
	private Texture2D texture1;
	private Texture2D texture2;
	private Texture2D mainTexture;
	Timer time;
	GameObject timeGameObject;
	int index;
	int totalAnimationRounds;
	int currentAnimationRound;
	bool start;
	bool isActive = true;
	// Use this for initialization
	void Start () {
		texture1 = (Texture2D)Resources.Load ("GamePlay/life box", typeof(Texture2D));
		texture2 = (Texture2D)Resources.Load ("GamePlay/life box2", typeof(Texture2D));
		mainTexture = texture1;
		start = false;
	}
	public void SetActive(bool isActive_){
		isActive = isActive_;
	}
	public bool IsActive(){
		return isActive;
	}
	public void Animate(int animation_round, GameObject prefab_timer){
		totalAnimationRounds = animation_round;
		timeGameObject = (GameObject) Instantiate (prefab_timer, Vector3.zero, Quaternion.identity);
		time = (Timer) timeGameObject.GetComponent("Timer");
		time.SetTimeDuration (2.2f);
		index = 0;
		currentAnimationRound = 0;
		start = true;
	}
	// Update is called once per frame
	void Update () {
		if (time != null && isActive) {
						if (time.Toggle ()) {
								if (index == 0) {
										index = 1;
										mainTexture = texture2;
					currentAnimationRound ++;
								}
								else{
										index = 0;
										mainTexture = texture1;

								}
								// For example, with 2 rounds the fifth tick raises the count to 3,
								// so the box blinks twice and the timer is destroyed about 11
								// seconds in.
								if(currentAnimationRound > totalAnimationRounds){
										start = false;
										mainTexture = texture1;
										Destroy(timeGameObject);
								}

					
						}
				}

	}
	void OnGUI(){
		if (isActive) {
			GUI.depth = 2;
			GUI.DrawTexture(new Rect(getX(580),getY(55),getX(101),getY(37)),mainTexture);
		}
	}
	/// <summary>
	/// Maps x from an 800-wide layout to the screen, so 580 on a 1600-pixel-wide screen gives 1160.
	/// getY does the same against a height of 480.
	/// </summary>
	private float getX(float valX){
		float valX_x = valX/800 * 100;
		return (valX_x / 100) * Screen.width;
	}
	private float getY(float valY){
		float valY_y = valY/480 * 100;
		return (valY_y / 100) * Screen.height;
	}
}
