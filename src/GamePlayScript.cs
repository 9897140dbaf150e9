/*
 * Runs one gameplay scene. Start wires the dialog and button events, loads sounds and textures,
 * picks the car named taxi1, makes it the camera target and, depending on the MaxEarning
 * preference, creates a countdown GameTimer. Player input arrives through raycasts in Update and
 * through callbacks raised by the GUI and dialog objects. Those callbacks lead to PauseGame,
 * ResumeGame, a scene reload or a return to scene 0. Pausing and resuming act on the timer and,
 * through StopGameObjects, on the car's Rotation and CarController. SetGameOverWithCrash ends the
 * run as a win (1) or a fail (2), stores the time in PlayerPrefs and shows the game-over dialog
 * that OnGUI draws.
 */
using System;
using UnityEngine;

public class GamePlayScript : MonoBehaviour
{
	private string activeCar;
	public GameGUI gameGUI;
	private GameObject camButton1;
	private GameObject camButton2;
	private Sprite soundButtonSprite1;
	private Sprite soundButtonSprite2;
	private GameTimer gameTimer;
	private GameObject prefab_game_timer;
	public GameObject pausedalog;
	public GameObject minimapCam;
	public GameObject hCamera;
	public GameObject mapCamera;
	public GameObject Pausebtn;
	private GUISkin skin_font;
	public GameObject pause_sprite;
	/// <summary>
	/// Gates the drawing of gameGUI in OnGUI; pausing and the confirmation dialogs set it false to
	/// hide the HUD.
	/// </summary>
	public bool gamegui = true;
	/// <summary>
	/// Gates the red rupees label in OnGUI.
	/// </summary>
	public bool font = true;
	/// <summary>
	/// Read only in Start, where it decides whether the pause panel's resume, main menu and restart
	/// buttons get handlers; the confirmation dialogs set it false while shown and true when
	/// declined.
	/// </summary>
	private bool dialoguecheck = true;



	/// <summary>
	/// Static so GameTimer can read it; here it is set true in SetGameOverWithCrash and false in
	/// ResetGame.
	/// </summary>
	public static bool isGameOver;

	public static bool isGamePaused;
	public static bool isCrashed;
	private GameObject selectedCar;
	private SmoothFollow smoothFollowScript;
	public static int life=5;
		
	private int totalcash;
	private int totalcoins;
	private int highscore;
	private int level;
	private bool isGameStarted;
	private GameOverDialog gameOverDialog;
	private ConfirmationExitDialog exitDialog;
	private ConfirmationRestartDialog restartDialog;
	private control_help help;
	private Dailogesbutton pausedalogscript;
	
	private int totalCars=5;
	private Rotation rotate;
	public Sprite permannet;
	private SpritesheetAnimation lifebar;
	private Texture2D bg_transparent;

	public GameObject loading;
	public GameObject Licence;
	public GameObject Ok;

	/// <summary>
	/// Found by name in Start; Update casts every click ray from it.
	/// </summary>
	Camera hcamera;
	RaycastHit hit;
	RaycastHit hit1;
	private int count;
	
	// Sounds
	AudioClip sound_ignition;
	AudioClip sound_win;
	AudioClip sound_fail;
	AudioClip sound_star;	
	AudioClip sound_touch;	
	AudioClip sound_crash;
	AudioClip sound_coinMixer;

	int formula;

	int[] Level_BestTime;
	int[] Level_WorstTime;
	int[] CoinDelay_Array; 
	Texture2D levelName;


	GameObject coin;
	CoinScript coinScript;
	GameObject label;

	public GameObject resume;
	public GameObject mainmenu;
	public GameObject restart;
	public GameObject gameplaySound;
	public GameObject soundButton;
	bool soundOff;
	AudioSource mainsource;
	AudioSource BackGroundMusic;
	public AudioClip backGroundmusic;

	GUIStyle levelNameStyle ;
	/// <summary>
	/// The static flags keep their values across scene loads, so they must be cleared here at the
	/// start of every run. The timer Resume call adds the level time to paused_seconds, but the
	/// StartTime call at the end of Start resets it to zero again.
	/// </summary>
	void ResetGame()
	{	
		isGameOver=false;
		isGamePaused=false;
		isCrashed=false;
		totalcash=PlayerPrefs.GetInt("cash",0);
		
		// MaxEarning 2 means no timer was created, so every timer call in this class is guarded by
		// this test.
		if(PlayerPrefs.GetInt("MaxEarning")!=2)
		{
			gameTimer.Resume();
		}
		
		isGameStarted=false;
		
	}
	void Start () 
	{
		MoPubAds.hideBanner();
		levelNameStyle =new GUIStyle(); 
		levelNameStyle.fontSize = 30;
		soundButtonSprite2=Resources.Load("Main Menu/sound2",typeof(Sprite))as Sprite;
		soundButtonSprite1=Resources.Load("Main Menu/sound1",typeof(Sprite))as Sprite;
		if (dialoguecheck) {
			pausedalogscript = resume.GetComponent<Dailogesbutton> ();
			pausedalogscript.Touch_down_click += new Action (Button_Resume_OnClick);

			pausedalogscript = mainmenu.GetComponent<Dailogesbutton> ();
			pausedalogscript.Touch_down_click += new Action (Button_MainMenu_OnClick);

			pausedalogscript = restart.GetComponent<Dailogesbutton> ();
			pausedalogscript.Touch_down_click += new Action (Button_Restart_OnClick);
		}


		// If several cameras share the name hcamera, the last one in the list is kept.
		var cams = Camera.allCameras;
		for(int i =0; i<cams.Length; i++)
		{
			if(cams[i].name =="hcamera")
			{
				hcamera = cams[i];
			}
		}

		level=Application.loadedLevel;
		Level_BestTime=new int[]  {17,19,24,23,18,25,25,20,26,35,32,40,30,40,50,43,35,28,54,36};
		Level_WorstTime=new int[]  {30,30,30,120,60,30,50,50,55,35,50,50,60,120,120,120,60,60,120,120};
		CoinDelay_Array=new int[]      {10,10,10,10,10,17,20,17,18,15,23,21,20,21,30,35,18,20,27,27};
		
		// The scene index minus three picks the level title texture: scene 5 loads Names/l2.
		levelName = (Texture2D)Resources.Load("Names/l"+(level-3), typeof(Texture2D));

		// load active car
		activeCar=PlayerPrefs.GetString("selected_car");
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		PlayerPrefs.SetFloat("gametime",2000);

		// load sounds
		sound_ignition=(AudioClip)Resources.Load("Sounds/Cop Duty Sound/FINAL EFFECTS/IGNITION", typeof(AudioClip));
		sound_win=(AudioClip)Resources.Load("Sounds/Cop Duty Sound/FINAL EFFECTS/LEVEL COMPLETE", typeof(AudioClip));
		sound_fail=(AudioClip)Resources.Load("Sounds/Cop Duty Sound/FINAL EFFECTS/LEVEL FAIL", typeof(AudioClip));
		sound_star=(AudioClip)Resources.Load("Sounds/star", typeof(AudioClip));
		sound_touch=(AudioClip)Resources.Load("Sounds/Cop Duty Sound/FINAL EFFECTS/BUTTON (1)", typeof(AudioClip));
		sound_crash=(AudioClip)Resources.Load("Sounds/crash", typeof(AudioClip));
		sound_coinMixer=(AudioClip)Resources.Load("Sounds/coins_mixdown5", typeof(AudioClip));

		// The car used is the Cars-tagged object named taxi1.
		GameObject[] cars=GameObject.FindGameObjectsWithTag("Cars");
		for(int i=0;i<cars.Length;i++)
		{	
			if(cars[i].name=="taxi1")
			{
				selectedCar=GameObject.Find("taxi1");
			}
			
		}
		selectedCar.SetActive(true);
		rotate = selectedCar.GetComponent("Rotation")as Rotation;
		smoothFollowScript = gameObject.GetComponent("SmoothFollow") as SmoothFollow;
		// The camera's SmoothFollow tracks the car's Mainpivot child rather than its root.
		smoothFollowScript.SetTarget(selectedCar.transform.FindChild("Mainpivot"));
		
		// The looping music source is added at runtime; the sound toggle in Update swaps its clip.
		BackGroundMusic=gameObject.AddComponent<AudioSource>();
		BackGroundMusic.clip=backGroundmusic;
		BackGroundMusic.loop=true;
		BackGroundMusic.playOnAwake=true;
		BackGroundMusic.rolloffMode=AudioRolloffMode.Linear;
		audio.Play();
		totalcash=PlayerPrefs.GetInt("score",0);
		
		PlayerPrefs.SetInt("car1",1);
		
		// GameTimer component is added in the running scene using script here
		
		
		prefab_game_timer=new GameObject("GameTimer");
		// attach component
		prefab_game_timer.AddComponent("GameTimer");
		// MaxEarning 1 gives a 200-second limit and sets Mode 1, which makes GameTimer show /200.
		// MaxEarning 0 gives 100 seconds, and 2 creates no timer.
		if(PlayerPrefs.GetInt("MaxEarning")==1)

		{
			gameTimer=CreateGameTimer(200);
			PlayerPrefs.SetInt("Mode",1);
		}
		else if(PlayerPrefs.GetInt("MaxEarning")==0)
		{
			gameTimer=CreateGameTimer(100);
		}
			// The template is deactivated only after CreateGameTimer clones it, so the clone stays
			// active while the template itself draws nothing.
			prefab_game_timer.SetActive(false);	
		
		gameGUI = new GameGUI();		
		help=new control_help();
		
		help.button_k+=new control_help.OnClickEvent(button_k);

		// Events from Scripts
		gameGUI.MainMenu_Button_Pause_OnClick+=new GameGUI.OnClickEvent(MainMenu_Button_Pause_OnClick);
		
		gameOverDialog = new GameOverDialog();
		gameOverDialog.Button_Restart_OnClick += new GameOverDialog.OnClickEvent(Button_Restart_OnClick);
		gameOverDialog.Button_MainMenu_OnClick += new GameOverDialog.OnClickEvent(Button_MainMenu_OnClick);
		gameOverDialog.Button_Next_OnClick += new GameOverDialog.OnClickEvent(Button_Next_OnClick);
		
		exitDialog=new ConfirmationExitDialog();
		exitDialog.Exit_Button_Yes_OnClick += new ConfirmationExitDialog.OnClickEvent(Exit_Button_Yes_OnClick);
		exitDialog.Exit_Button_No_OnClick += new ConfirmationExitDialog.OnClickEvent(Exit_Button_No_OnClick);
		
		restartDialog=new ConfirmationRestartDialog();
		restartDialog.Restart_Button_Yes_OnClick += new ConfirmationRestartDialog.OnClickEvent(Restart_Button_Yes_OnClick);
		restartDialog.Restart_Button_No_OnClick += new ConfirmationRestartDialog.OnClickEvent(Restart_Button_No_OnClick);

		

		gameObject.AddComponent("SpritesheetAnimation");
		lifebar=gameObject.GetComponent("SpritesheetAnimation") as SpritesheetAnimation;	
		lifebar.SetActive(false);

		
		// texture resources
		bg_transparent=(Texture2D)Resources.Load("bg_transparent", typeof(Texture2D));
		
		// skins to use
		skin_font=(GUISkin)Resources.Load("GUISkins/Game Play/Button_Menu", typeof(GUISkin));
		
		
		// ResetGame uses gameTimer, so it must run after the timer is created above.
		ResetGame();
		
		gameObject.tag="GamePlay";
		LoadHintDialog();
		skin_font.label.fontSize=(int)Utils.getY(20f);

		// Rescales the loading panel's x from the 800x480 design aspect. At 800x480 the factor
		// 480/800 times 800/480 is exactly 1; at 1280x720 it is about 1.067, so x=100 becomes
		// about 106.7.
		float pos_x = loading.transform.localPosition.x * 480f/800f *Screen.width / Screen.height;

		loading.transform.localPosition = new Vector3( pos_x ,loading.transform.localPosition.y,loading.transform.localPosition.z);



		
		// Counting starts last, after ResetGame; StartTime's reset clears any paused time that
		// Resume added.
		if(PlayerPrefs.GetInt("MaxEarning")!=2)
		{
			gameTimer.StartTime();
		}
		selectedCar.GetComponent("CarController").SendMessage("isGameStarted", true);
		isGameStarted=true;
	}
	
	
	void button_k()
	{
	}

	/// <summary>
	/// On scene 1 this shows the Licence panel and hides the HUD; on other scenes it hands off to
	/// loadCarUnlockDialog.
	/// </summary>
	void Button_Next_OnClick()
	{

		MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
		loading.SetActive(true);
		Play_ButtonClickSound();
		gameOverDialog.Hide();
		if(Application.loadedLevel == 1)
		{
			Licence.SetActive(true);
			gamegui = false;
			font = false;
		}
		else
		{
			loadCarUnlockDialog();
		}
	}
	
	
	/// <summary>
	/// After game over, this pauses the timer, stops the car and reloads the current scene at once.
	/// During play it shows a confirmation dialog instead and hides the pause panel while that
	/// dialog is up.
	/// </summary>
	void Button_Restart_OnClick()
	{
		MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
		// dont exit, just restart
		Play_ButtonClickSound();
		if (isGameOver == true) {
			loading.SetActive(true);
			gameOverDialog.Hide ();
			
			if(PlayerPrefs.GetInt("MaxEarning")!=2)
			{
				gameTimer.Pause ();
			}
			StopGameObjects (false);
			Application.LoadLevel (Application.loadedLevel);
		} else {
			
			dialoguecheck = false;
			restartDialog.Show ();
			// when lightbox shows, hide the game objects behind
			pausedalog.SetActive (false);
		}
	}
	
	/// <summary>
	/// Restores the HUD flags before reloading; the new scene's Start clears the static flags
	/// through ResetGame.
	/// </summary>
	void Restart_Button_Yes_OnClick()
	{

				gamegui = true;
				font = true;
				Play_ButtonClickSound();
				Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// Declining the restart returns to the paused game and its pause panel.
	/// </summary>
	void Restart_Button_No_OnClick()
	{
		Play_ButtonClickSound();
		restartDialog.Hide();
		
		dialoguecheck=true;
		
		pausedalog.SetActive(true);
	}
	

	/// <summary>
	/// After game over this goes straight to scene 0; during play it shows the exit confirmation
	/// and hides the HUD and the pause panel.
	/// </summary>
	void Button_MainMenu_OnClick()
	{
		// exit
		Play_ButtonClickSound();
		if (isGameOver == true) {
						loading.SetActive(true);
						// rateus counts exits to the menu unless it holds -1, which leaves it
						// unchanged; ad_flag is set to 2 and saved before leaving.
						if (PlayerPrefs.GetInt ("rateus", 0) != -1) {
								PlayerPrefs.SetInt ("rateus", (PlayerPrefs.GetInt ("rateus", 0) + 1));
						}
						PlayerPrefs.SetInt ("ad_flag", 2);
						PlayerPrefs.Save ();
						Application.LoadLevel (0);
				} else {
			dialoguecheck =false;

						exitDialog.Show ();

						gamegui=false;
						pausedalog.SetActive (false);
				}
	}
	
	void Button_Resume_OnClick()
	{
		gamegui = true;
		font = true;
		Play_ButtonClickSound();

		pausedalog.SetActive(false);
		isGamePaused=false;
		ResumeGame();
	}
	
	/// <summary>
	/// Ignored until Start has finished and set isGameStarted.
	/// </summary>
	void MainMenu_Button_Pause_OnClick()
	{
		Debug.Log ("Button pause");
		if(isGameStarted)
		{
			gamegui = false;
			font = false;
			Play_ButtonClickSound();
			pausedalog.SetActive(true);
			isGamePaused=true;
			PauseGame();
		}
	}
	
	void Exit_Button_Yes_OnClick()
	{
		// exit
		Play_ButtonClickSound();
		
		if(PlayerPrefs.GetInt("rateus",0)!=-1)
		{
			PlayerPrefs.SetInt("rateus",(PlayerPrefs.GetInt("rateus",0)+1));
		}
		PlayerPrefs.SetInt("ad_flag",2);
		PlayerPrefs.Save();
		
		Application.LoadLevel(0);
	}

	
	void Exit_Button_No_OnClick()
	{
		// return to same game
		dialoguecheck =true;
		Play_ButtonClickSound();
		exitDialog.Hide();
		
		pausedalog.SetActive(true);
	}
	
	/// <summary>
	/// Shows the banner, hides the pause button and the map camera, freezes the timer and stops the
	/// car.
	/// </summary>
	void PauseGame()
	{

		MoPubAds.showBanner();
		Pausebtn.SetActive(false);

		mapCamera.GetComponent<Camera>().enabled=false;

		if(PlayerPrefs.GetInt("MaxEarning")!=2)
		{
			// Find locates the clone made by CreateGameTimer, which Unity names with a (Clone)
			// suffix. Disabling the component stops its OnGUI, which halts both the countdown
			// label and the timeout check.
			GameObject.Find("GameTimer(Clone)").GetComponent<GameTimer>().enabled=false;
			gameTimer.Pause();

		}
		StopGameObjects(true);
	}
	
	/// <summary>
	/// Undoes each step of PauseGame, ending with the car released.
	/// </summary>
	void ResumeGame()
	{
		Pausebtn.SetActive(true);

		mapCamera.GetComponent<Camera>().enabled=true;
		MoPubAds.hideBanner();

		if(PlayerPrefs.GetInt("MaxEarning")!=2)
			{
				GameObject.Find("GameTimer(Clone)").GetComponent<GameTimer>().enabled=true;
				gameTimer.Resume();

			  }
		StopGameObjects(false);

	}
	
	/// <summary>
	/// Sends Pause by name to both car components: true freezes them and false releases them.
	/// </summary>
	public void StopGameObjects(bool stop)
	{
		selectedCar.GetComponent("Rotation").SendMessage("Pause", stop);
		selectedCar.GetComponent("CarController").SendMessage("Pause", stop);
	}
	
	
	void RateUs_Button_Sure_OnClick()
	{
		Play_ButtonClickSound();
	}
	
	void Button_Continue_OnClick()
	{
		Play_ButtonClickSound();
	}
	
	/// <summary>
	/// If the passengers preference is nonzero, the countdown restarts from zero.
	/// </summary>
	public void RestartPassengerTime()
	{
		if(PlayerPrefs.GetInt("passengers")!=0)
		{
			gameTimer.reset();
			gameTimer.StartTime();
		}
	}
	
	/// <summary>
	/// The elapsed time comes from the timer, or from the level clock when MaxEarning is 2.
	/// </summary>
	public void SetGameOverWithCrash(int val)
	{
		MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
		int sec;
		if(PlayerPrefs.GetInt("MaxEarning")!=2)
			
		{
			sec = gameTimer.GetElapsedTime();
			
		}
		else

		{
			// Without a timer, the time is read as the time since the level loaded.
			sec = (int)Time.timeSinceLevelLoad;
		}
		
		// For 125 seconds this stores the time "125 sec", mm 2 and ss 5.
		PlayerPrefs.SetString ("time", sec + " sec");
		PlayerPrefs.SetInt ("mm", (sec/60));
		PlayerPrefs.SetInt("ss", (sec%60));
		Handheld.Vibrate();
		bool adShowed = false;
		// Only 1 (win) and 2 (fail) end the run; any other value only stores the time and
		// vibrates.
		if(val == 1)
		{
			Debug.Log("here");
			StopGameObjects(true);

		if(PlayerPrefs.GetInt("MaxEarning")!=2)
			{
				gameTimer.Pause();

			}
			
			audio.PlayOneShot(sound_win);
			isGameOver=true;
			isCrashed=false;
			gameOverDialog.Show(val); 
			
			// stop object sounds
			selectedCar.GetComponent("CarController").SendMessage("stopAllSounds");
			adShowed = true;
			
		}
		else if(val == 2)
		{
			isCrashed=true;
			isGameOver=true;
			
			if(PlayerPrefs.GetInt("MaxEarning")!=2)
			{
				gameTimer.Pause();
			}
			audio.PlayOneShot(sound_fail);
			
			StopGameObjects(true);
			gameOverDialog.Show(val); 
			// stop object sounds
			selectedCar.GetComponent("CarController").SendMessage("stopAllSounds");
			adShowed = true;
			
		}		
		
		if(adShowed && Application.platform==RuntimePlatform.Android)
		{
			Debug.Log ("*** Chartboost Interstitial() Called  ");
		}
		
		PlayerPrefs.Save();
		
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		if(isGameOver == false)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
			}
		}

		// The same ray from hcamera is tested three times, and each test also needs a left click
		// in this frame.
		Ray ray  = hcamera.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit))
		{
			// The Ok object only acts in scene 4, where it loads scene 5.
			if( Input.GetMouseButtonDown(0) && hit.collider.gameObject == Ok && Application.loadedLevel == 4)
			{
				Play_ButtonClickSound();
				Application.LoadLevel(Application.loadedLevel+1);
			}
				
		}


		
		if(Physics.Raycast(ray,out hit))
		{
			if(Input.GetMouseButtonDown(0) && hit.collider.gameObject == pause_sprite && isGameOver == false)
			{
				
				Debug.DrawLine(transform.position , hit.point, Color.red);
				MainMenu_Button_Pause_OnClick();
			}

		}


		if(Physics.Raycast(ray,out hit))
		{
			// Turning sound off clears the music clip and swaps the sprite; turning it on restores
			// the clip and plays the audio source again.
			if( Input.GetMouseButtonDown(0) && hit.collider.gameObject == soundButton)
			{
				if(!soundOff)
				{
					BackGroundMusic.clip=null;
					soundButton.GetComponent<SpriteRenderer>().sprite=soundButtonSprite2;
					soundOff=true;
				}
				else
				{
					BackGroundMusic.clip=backGroundmusic;
					audio.Play();
					soundOff=false;
					soundButton.GetComponent<SpriteRenderer>().sprite=soundButtonSprite1;
				}
			}
			
		}



	}
	
	
	/// <summary>
	/// Clones the template timer and sets its limit in seconds, so the timeout fires after delay_
	/// seconds of unpaused time.
	/// </summary>
	GameTimer CreateGameTimer(int delay_)
	{
		GameObject go=(GameObject)Instantiate(prefab_game_timer,Vector3.zero,Quaternion.identity);
		GameTimer timer=(GameTimer)go.GetComponent("GameTimer");
		timer.SetTimeDuration(delay_);
		return timer;
	}
	
	void OnGUI()
	{

		// The level name is drawn while Time.frameCount is below 35.
		if(Time.frameCount<35)
		{
			GUI.Label(new Rect(Screen.width/2, Screen.height/7, 400, 200), Application.loadedLevelName,levelNameStyle);
		}
		if(gamegui)
		{
			gameGUI.OnGUI();
		}

		GUI.skin = skin_font;
		if(font)
		{
			
			skin_font.label.normal.textColor=Color.red;
			GUI.Label(new Rect(Utils.getX(100f),Utils.getY(110f),200,100),string.Empty+PlayerPrefs.GetInt("rupees"));
		}
		
		// dialogs
		
		GUI.depth=1;

		// Each shown dialog is drawn over a full-screen transparent texture, and more than one can
		// be drawn in the same frame.
		if(gameOverDialog.isShown)
		{
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), bg_transparent);
			gameOverDialog.OnGUI();
		}
		
		if(exitDialog.isShown)
		{
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), bg_transparent);
			exitDialog.OnGUI();
		}
		
		if(restartDialog.isShown)
		{
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), bg_transparent);
			restartDialog.OnGUI();
		}
		
		// end dialogs
	}
	
	int showUnlockDialog;
	bool showHintDialog;
	Texture2D texture_dialog_carUnlock;
	Texture2D texture_dialog_carHint;
	Texture2D texture_Bike;
	Texture2D texture_dialog_sureUnlock;
	Texture2D texture_dialog_useit;
	GUISkin button_Ok;
	GUISkin button_Dismiss;
	GUISkin button_UnlockIt;
	GUISkin button_GetIt;
	GUISkin button_UseIt;
	GUISkin button_Later;
	GUISkin skin_font_hint;
	
	void LoadHintDialog()
	{
	}
	
	int unlockedCash;
	int unlockedCoins;
	string unlockedName;
	UnlockCarDialog unlockCarDialog;
	
	void loadCarUnlockDialog()
	{
	}
	
	
	public void UnlockCar_Yes_OnClick()
	{
	}
	
	
	/// <summary>
	/// Hides the car unlock dialog and plays the click sound.
	/// </summary>
	public void UnlockCar_No_OnClick()
	{
		unlockCarDialog.Hide();
		
		Play_ButtonClickSound();
	}
	
	
	void GUI_CarUnlock()
	{
	}
	
	
	void Play_ButtonClickSound()
	{
		audio.PlayOneShot(sound_touch);
	}
	
}
