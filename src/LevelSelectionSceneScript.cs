/*
 * Runs the level selection screen. It unlocks level buttons up to the OpenLevels preference and,
 * on a click or a first touch, loads the scene named after the hit collider, or scene 0 for the
 * back button. Before loading a level it sets Mode and MaxEarning to 0, so the gameplay scene
 * starts a 100-second timer.
 */
using UnityEngine;

public class LevelSelectionSceneScript : MonoBehaviour {

	private LevelLockedDialog dialog;

	public AudioClip sound_touch;
	RaycastHit hit;
	private Ray ray;


	public GameObject[] levels;
	public GameObject backButton;
	public GameObject loading;

	[Range(0,10)]
	int openLevels;

	void Awake ()
	{
			MoPubAds.loadAd (MoPubAds._interstitialOnSelectionId);

	}
	// Use this for initialization
	void Start ()
	{

		MoPubAds.showAd (MoPubAds._interstitialOnSelectionId);

		openLevels=PlayerPrefs.GetInt("OpenLevels");

		// Index i unlocks when i <= openLevels: OpenLevels 2 enables the colliders of levels 0, 1
		// and 2 and hides their sprites.
		for(int i=0; i<levels.Length; i++)
		{
			if(i<=openLevels)
			{
				levels[i].GetComponent<BoxCollider>().enabled=true;
				levels[i].GetComponent<SpriteRenderer>().enabled=false;

			}
		}
		dialog = new LevelLockedDialog();
		dialog.sound_click+=new System.Action(Play_ButtonClickSound);



		Screen.orientation=ScreenOrientation.LandscapeLeft;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if((Input.GetKeyUp(KeyCode.Escape)))
		{
		}
		
		// Input is ignored while the locked-level dialog is shown.
		if(!dialog.isShown)
		{
			ray = camera.ScreenPointToRay(Input.mousePosition);		
			if(Input.GetMouseButtonDown(0)||isTouchDown())
			{
				if(Physics.Raycast(ray,out hit))
				{
					
					if(hit.collider.gameObject!=backButton)
					{
						Play_ButtonClickSound();
						PlayerPrefs.SetInt("Mode", 0);
						PlayerPrefs.SetInt("MaxEarning",0);
						loading.SetActive(true);
						PlayerPrefs.SetInt("level",2);
						PlayerPrefs.Save();
						// The scene to load is the name of the hit object.
						Application.LoadLevel(hit.collider.name);
						
						
					}
					else
					{
						Play_ButtonClickSound();
						Application.LoadLevel(0);
					}
				}
			}
		}
	}

	void OnGUI()
	{
		if(dialog.isShown)
		{
			GUI.enabled=false;
		}
		if(dialog.isShown)
		{
			GUI.enabled=true;
			dialog.OnGUI();
		}
	}
	
	/// <summary>
	/// Maps 800x480 design coordinates to the screen: getX(400) on a 1600-pixel-wide screen returns
	/// 800.
	/// </summary>
	private float getX(float valX)
	{
		float temp = valX/800*100;
		return (temp/100)*Screen.width;
	}
	
	private float getY(float valY)
	{
		float temp = valY/480*100;
		return (temp/100)*Screen.height;
	}

	/// <summary>
	/// Checks only the first touch, and only its Began phase.
	/// </summary>
	private bool isTouchDown()
	{
		if (Input.touchCount>0)
		{
			if(Input.GetTouch (0).phase==TouchPhase.Began)
			{
				return true;
			}
		}

		return false;
	}

	private bool isTouchMoved()
	{
		if (Input.touchCount>0)
		{
			if(Input.GetTouch (0).phase==TouchPhase.Moved)
			{
				return true;
			}
		}
		return false;
	}
	
	void Play_ButtonClickSound()
	{
		audio.PlayOneShot(sound_touch);
	}
	
}
