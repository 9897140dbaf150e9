/*
 * Toggles skid-mark and smoke objects and a looping brake sound each frame from the wheel's
 * ground-hit slip; Start must create the audio source first.
 */
using UnityEngine;
public class Skidmarks : MonoBehaviour
{
	public WheelCollider wheelcollider;
	
	public GameObject skidobjects;
	
	public GameObject SkidSmokes;
	
	private RaycastHit hit;
	
	private Vector3 colliderCenter;
	
	private WheelHit whit;
	
	private AudioSource source;
	
	public AudioClip brake;
	
	private bool tostop;
	
	private void Start()
	{
		source = gameObject.AddComponent<AudioSource>();
		source.clip = brake;
		source.loop = true;
		source.rolloffMode = AudioRolloffMode.Logarithmic;
	}
	
	private void Update()
	{
		// if wheels are skidding then we enable the skidmarks with sound  or we disable it
		wheelcollider.GetGroundHit(out whit);
		// Sideways slip above 0.8 enables them; otherwise only forward slip of at most 0.85
		// disables them, so sideways 0.5 with forward 0.9 keeps the current state.
		if (Mathf.Abs(whit.sidewaysSlip) > 0.8)
		{
			skidobjects.SetActive(true);
			SkidSmokes.SetActive(true);
			if (tostop)
			{
				audio.Play();
				tostop = false;
			}
		}
		else if (Mathf.Abs(whit.forwardSlip) <= 0.85)
		{
			skidobjects.SetActive(false);
			SkidSmokes.SetActive(false);
			tostop = true;
			source.audio.Stop();
		}
	}
}
