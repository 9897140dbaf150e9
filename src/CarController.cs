using UnityEngine;

/// <summary>
/// Drives the taxi once the run has started and while it is not paused: the Vertical axis is the
/// throttle and steer turns the car as it moves. steer comes from the steering wheel (Rotation),
/// or from the device tilt when the menu's driving style ("steering") is 1, which hides the wheel.
/// </summary>
public class CarController : MonoBehaviour {
	public float steer;
	public float divider = 270f;
	public float speed = 10f;
	public float turnSpeed = 60f;
	bool started;
	bool paused;
	bool tilt;

	void Start () {
		tilt = PlayerPrefs.GetInt("steering") == 1;
		Rotation.stopsteer = !tilt;
	}

	void isGameStarted(bool val){
		started = val;
	}

	void Pause(bool val){
		paused = val;
	}

	public void stopAllSounds(){
		foreach (AudioSource source in GetComponents<AudioSource>()) {
			source.Stop();
		}
	}

	void Update () {
		if (!started || paused) {
			return;
		}
		if (tilt) {
			steer = Mathf.Clamp(Input.acceleration.x, -1f, 1f);
		}
		float throttle = Input.GetAxis("Vertical");
		transform.Translate(0, 0, throttle * speed * Time.deltaTime);
		transform.Rotate(0, steer * turnSpeed * throttle * Time.deltaTime, 0);
	}
}
