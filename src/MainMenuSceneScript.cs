/*
 * Runs the main menu scene: it prepares and shows ads, starts the menu music, restores the sound
 * button skins from saved preferences, and turns taps into actions. Each frame Update finds the
 * tapped object, using Mybutton's static hit test for the fixed buttons and its own raycasts for
 * the settings, steering, sound and rate-us objects. The static flags isBackToMainMenu and
 * disableButtons outlive this instance, and Play sets the first one, which the next Start reads to
 * decide whether to show the end-of-game interstitial. The rate-us dialog callbacks and the exit
 * panel's No clear disableButtons or restore the buttons that were hidden.
 */
using UnityEngine;
using System.Collections;

public class MainMenuSceneScript : MonoBehaviour {
    private RateUsDialog rateusDialog;
    public Texture2D background_mainMenu;
    public Texture2D mainMenu_logo;

    public GUISkin skin_mainmenu_music;
    public GUISkin skin_mainmenu_sound;
    public GUISkin skin_mainmenu_play;
    public GUISkin skin_mainmenu_coinshop;
    public GUISkin skin_mainmenu_help;
    public GUISkin skin_mainmenu_more;
    public GUISkin skin_mainmenu_topapps;
    public GUISkin skin_mainmenu_feedback;

    /// <summary>
    /// Static, so every instance shares it. It is raised while the driving-style panel or the
    /// rate-us dialog is open, and cleared by their choices and by Start.
    /// </summary>
    public static bool disableButtons = false;
    /// <summary>
    /// True while the sound button has switched the menu music off, so it decides which way the
    /// next tap toggles.
    /// </summary>
    private bool soundStopped;


    private Sprite soundButtonSprite1;
    private Sprite soundButtonSprite2;

    private bool trig;
    private float time;

    public AudioClip sound_touch;
    public AudioSource mainmenuSource;
    public Texture2D light1;

    public AudioClip Menubackground;
    public AudioClip soundvocal;
    public GameObject PlayButton;
    public GameObject FeedbackButton;
    public GameObject Leaderboard;
    public GameObject MoreButton;
    public GameObject PrivacyPolicy;
    public GameObject TopappsButton;
    public GameObject rateus;
    public GameObject tilt;
    public GameObject steering;
    public GameObject settings;
    public GameObject drivingstyle;
    public GameObject exitdialog;
    public GameObject play;
    public GameObject moreapps;
    private AndroidJavaClass exitClass;
    private AndroidJavaObject exitClassObject;
    public GameObject soundButton;

    /// <summary>
    /// Sets up the bottom banner and preloads the three interstitials in Awake, so they have
    /// started loading before Start or the Escape handler calls showAd.
    /// </summary>
    void Awake()
    {
        MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.BOTTOM_CENTER);
        MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
        MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);
        MoPubAds.loadAd(MoPubAds._interstitialOnGpExitId);
    }
    void OnApplicationQuit()
    {
    }
    void UnlockAll()
    {
        PlayerPrefs.SetInt("levels", 20);
        for (int i = 1; i <= 4; i++)
        {
            PlayerPrefs.SetInt("car" + i, 1);
        }
        PlayerPrefs.SetInt("unlock_all", 1);
        PlayerPrefs.Save(); 
    }
    
    // Use this for initialization
    void Start()
    {
        // Set when Play was tapped earlier in the session, so coming back from gameplay shows the
        // end-of-game interstitial.
        if (MainMenuSceneScript.isBackToMainMenu)
        {
            MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
        }
        MoPubAds.showBanner();
        // These are the two sprites the sound button alternates between in Update: sound1 while
        // music plays and sound2 while it is off.
        this.soundButtonSprite2 = Resources.Load<Sprite>("Main Menu/sound2");
        this.soundButtonSprite1 = Resources.Load<Sprite>("Main Menu/sound1");
        rateusDialog = new RateUsDialog();
        // Both dialog buttons lead back here to hide the dialog and clear disableButtons.
        rateusDialog.RateUs_Button_Sure_OnClick += new RateUsDialog.OnClickEvent(RateUs_Button_Sure_OnClick);
        rateusDialog.RateUs_Button_Later_OnClick += new RateUsDialog.OnClickEvent(RateUs_Button_Later_OnClick);

        if (PlayerPrefs.GetInt("steering") == 0)
        {
            PlayerPrefs.SetInt("steering", 0);
        }
        else if (PlayerPrefs.GetInt("steering") == 1)
        {
            PlayerPrefs.SetInt("steering", 1);
        }

        // Music goes on a second AudioSource added at runtime, so it can loop on its own while the
        // attached source plays one-shot clips such as the vocal intro and the touch sounds. The 5
        // second delay lets the vocal clip play first.
        mainmenuSource = gameObject.AddComponent<AudioSource>();
        mainmenuSource.clip = Menubackground;
        mainmenuSource.loop = true;
        mainmenuSource.playOnAwake = false;
        mainmenuSource.rolloffMode = AudioRolloffMode.Linear;
        audio.PlayOneShot(soundvocal);
        mainmenuSource.PlayDelayed(5);
        soundStopped = false;
        disableButtons = false;
        Screen.orientation = ScreenOrientation.LandscapeRight;
        // Missing keys default to 1, so a fresh install takes the first branch for both music and
        // sound.
        if (PlayerPrefs.GetInt("music", 1) == 1)
        {
            skin_mainmenu_music.button.normal.background = (Texture2D)Resources.Load("Main Menu/sound1", typeof(Texture2D));
            skin_mainmenu_music.button.active.background = (Texture2D)Resources.Load("Main Menu/sound1", typeof(Texture2D));
        }
        else
        {
            skin_mainmenu_music.button.normal.background = (Texture2D)Resources.Load("Score Board/score_sound1", typeof(Texture2D));
            skin_mainmenu_music.button.active.background = (Texture2D)Resources.Load("Score Board/score_sound1", typeof(Texture2D));
        }

        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            skin_mainmenu_sound.button.normal.background = (Texture2D)Resources.Load("Score Board/score_sound1", typeof(Texture2D));
            skin_mainmenu_sound.button.active.background = (Texture2D)Resources.Load("Score Board/score_sound1", typeof(Texture2D));
        }
        else
        {
            skin_mainmenu_sound.button.normal.background = (Texture2D)Resources.Load("Main Menu/sound1", typeof(Texture2D));
            skin_mainmenu_sound.button.active.background = (Texture2D)Resources.Load("Main Menu/sound1", typeof(Texture2D));
        }

        PlayerPrefs.SetInt("ads", 1);
        PlayerPrefs.Save();
        
        Debug.Log("MainMenu Initialized");
    }

    public void f1()
    {
    }
	
    /// <summary>
    /// Waits the given seconds so the touch sound can start, then loads scene index 1. For example,
    /// a tap on Play starts it with 0.2 s.
    /// </summary>
    IEnumerator wait(float time)
    {
        yield return new WaitForSeconds(time);
        Application.LoadLevel(1);
        
        StopCoroutine("wait");
    }
    


	// Update is called once per frame
	void Update(){
		// Each Mybutton.HitChecker call casts its own ray and is true only when the nearest
		// collider under the pointer belongs to that object. It needs a Mybutton in the scene that
		// has already run Start.
		if (Input.GetMouseButtonDown (0)) {
			if(Mybutton.HitChecker(PlayButton,Camera.main)){
                isBackToMainMenu=true;
                audio.PlayOneShot(sound_touch);
                StartCoroutine(wait(0.2f));
			}
            if (Mybutton.HitChecker(MoreButton, Camera.main))
            {
                AGameUtils.moreAppsLink();
            }
			if (Mybutton.HitChecker(PrivacyPolicy,Camera.main)){
                Application.OpenURL("http://privacy.example/");
			}
			if(Mybutton.HitChecker (FeedbackButton)){
				AGameUtils.SendFeedbackMail ();
			}
			if(Mybutton.HitChecker (Leaderboard)){
                Debug.Log("leader board");
			}
		}
		// This one ray from the pointer serves the three raycast blocks below. Each block casts it
		// again, so all three see the same nearest object and a tap can match only that one.
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;

		if (Physics.Raycast (ray, out hit)) {
			if (Input.GetMouseButtonDown (0)) {
                // Settings opens the driving-style panel, and steering or tilt stores 0 or 1 under
                // the steering key and closes it again.
                if (hit.collider.gameObject == settings)
                {
                    drivingstyle.SetActive(true);
                    disableButtons = true;
                    audio.PlayOneShot(sound_touch);
                }

                if (hit.collider.gameObject == steering)
                {
                    PlayerPrefs.SetInt("steering", 0);
                    disableButtons = false;
                    drivingstyle.SetActive(false);
                    audio.PlayOneShot(sound_touch);
                }
                if (hit.collider.gameObject == tilt)
                {
                    
                    PlayerPrefs.SetInt("steering", 1);
                    disableButtons = false;
                    drivingstyle.SetActive(false);
                    audio.PlayOneShot(sound_touch);

                }
			}
		}
		
			if (Physics.Raycast (ray, out hit)) {
					if (Input.GetMouseButtonDown (0)) {
						
				if (hit.collider.gameObject == soundButton) {
					// Switching music off removes the clip from the music source. Switching it
					// back on reassigns the clip and calls Play again.
					if (!soundStopped) {
						mainmenuSource.clip = null;
						soundStopped = true;
						soundButton.GetComponent<SpriteRenderer>().sprite = soundButtonSprite2;
					} else {
						mainmenuSource.clip = Menubackground;
						mainmenuSource.Play ();
						soundStopped = false;
						soundButton.GetComponent<SpriteRenderer>().sprite = soundButtonSprite1;
					}
				}
			}
		}

        if (Physics.Raycast(ray, out hit))
        {
            if (Input.GetMouseButtonDown(0))
            {

                if (hit.collider.gameObject == rateus)
                {
                    audio.PlayOneShot(sound_touch);
                    // disableButtons stays true until one of the dialog's button handlers clears
                    // it.
                    this.rateusDialog.Show();
                    disableButtons = true;
                }
            }
        }

        // The back key shows the exit interstitial and the exit panel while it hides the play and
        // more-apps objects. yes quits the app and No restores them.
        if (Input.GetKeyUp(KeyCode.Escape))
        { 
            MoPubAds.showAd(MoPubAds._interstitialOnGpExitId);
            exitdialog.SetActive(true);
            play.SetActive(false);
            moreapps.SetActive(false);
        }

    }
    /// <summary>
    /// Draws the rate-us dialog only while it is shown.
    /// </summary>
    void OnGUI()
    {
        if (rateusDialog != null && rateusDialog.isShown)
        {
            GUI.enabled = false;
        }

        
        if (rateusDialog != null && rateusDialog.isShown)
        {
            GUI.enabled = true;
            rateusDialog.OnGUI();
        }
        
    }

    void Play_ButtonClickSound()
    {
        isBackToMainMenu=true;
        audio.PlayOneShot(sound_touch);
       
    }

    /// <summary>
    /// Stores -1 under rateus for the Sure choice. Play_ButtonClickSound plays the touch sound and
    /// sets isBackToMainMenu.
    /// </summary>
    void RateUs_Button_Sure_OnClick()
    {
        PlayerPrefs.SetInt("rateus", -1);
        PlayerPrefs.Save();
        rateusDialog.Hide();
        Play_ButtonClickSound();
        disableButtons = false;
    }

    void RateUs_Button_Later_OnClick()
    {
        rateusDialog.Hide();
        audio.PlayOneShot(sound_touch);
        disableButtons = false;
    }

    /// <summary>
    /// Static, so it survives the scene load into gameplay and is still set when this scene starts
    /// again.
    /// </summary>
    public static bool isBackToMainMenu;
    RaycastHit hit;


    public void yes()
    {
        Application.Quit();
    }
    /// <summary>
    /// Undoes the panel changes made by the Escape handler.
    /// </summary>
    public void No()
    {
        exitdialog.SetActive(false);
        play.SetActive(true);
        moreapps.SetActive(true);
    }
}
