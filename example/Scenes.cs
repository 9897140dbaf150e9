/*
 * Builds each scene's objects in code when the host loads its build index: MainMenu is index 0,
 * LevelSelection 1, and Level1 to Level10 are 2 to 11, all ten sharing one builder, so they come
 * out identical. Each builder makes its cameras first, puts the scene script on the camera tagged
 * MainCamera, and fills that script's fields with buttons, clips and panels that start hidden.
 * Program drives a run by tapping the screen points of these buttons, and reads PassengerZ to know
 * how many passengers Level lays out.
 */
using UnityEngine;

/// <summary>
/// The host's part of the scenes: registers them in build order and builds the objects and
/// inspector values that each scene's scripts look up. Buttons are objects with a box collider
/// placed at a screen point of the camera that sees them (800x480, 48 pixels a unit).
/// </summary>
public static class Scenes
{
	public const int Levels = 10;

	public static void Register()
	{
		Host.AddScene("MainMenu", MainMenu);
		Host.AddScene("LevelSelection", LevelSelection);
		for (int i = 1; i <= Levels; i++) Host.AddScene("Level" + i, Level);
	}

	static GameObject Make(string name, Transform parent = null, bool active = true)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		o.SetActive(active);
		return o;
	}

	static Camera MakeCamera(string name, Vector3 position)
	{
		GameObject o = Make(name);
		o.transform.position = position;
		return o.AddComponent<Camera>();
	}

	// An object with a collider under the screen point (x, y) of the camera.
	public static GameObject Button(string name, Camera cam, float x, float y, Transform parent = null)
	{
		GameObject o = Make(name, parent);
		// Each pixel is 1/48 unit from the 800x480 centre, and z 10 puts the button in front of
		// the unrotated camera; (60, 420) with the camera at (0, 0, -10) gives (-7.08, 3.75, 0).
		// The stub Camera maps 2 × 5 / 480 = 1/48 unit a pixel, so taps match only while the
		// screen stays 480 high and orthographicSize stays 5.
		o.transform.position = cam.transform.position + new Vector3((x - 400) / 48f, (y - 240) / 48f, 10);
		// 1.5 by 1 units is 72 by 48 pixels, so a tap must land within 36 pixels sideways and 24
		// up or down of the button's point.
		o.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1f, 1f);
		return o;
	}

	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	static GameObject Walker(string name, Transform parent)
	{
		GameObject o = Make(name, parent);
		o.AddComponent<Animation>();
		return o;
	}

	static void MainMenu()
	{
		Camera cam = MakeCamera("Main Camera", new Vector3(0, 0, -10));
		cam.tag = "MainCamera";
		cam.gameObject.AddComponent<AudioSource>();
		MainMenuSceneScript menu = cam.gameObject.AddComponent<MainMenuSceneScript>();
		cam.gameObject.AddComponent<Mybutton>();
		menu.skin_mainmenu_music = new GUISkin();
		menu.skin_mainmenu_sound = new GUISkin();
		menu.sound_touch = Clip("touch");
		menu.Menubackground = Clip("menu music");
		menu.soundvocal = Clip("vocal");
		// Play and play are one object; (400, 400) is 160 pixels above centre, the point Program
		// taps to leave the menu.
		menu.PlayButton = menu.play = Button("Play", cam, 400, 400);
		menu.soundButton = Button("Sound", cam, 60, 420);
		menu.soundButton.AddComponent<SpriteRenderer>();
		menu.settings = Button("Settings", cam, 740, 420);
		menu.TopappsButton = Button("TopApps", cam, 60, 240);
		menu.Leaderboard = Button("Leaderboard", cam, 60, 60);
		menu.FeedbackButton = Button("Feedback", cam, 200, 60);
		menu.MoreButton = menu.moreapps = Button("MoreApps", cam, 400, 60);
		menu.PrivacyPolicy = Button("PrivacyPolicy", cam, 600, 60);
		menu.rateus = Button("RateUs", cam, 740, 60);
		// Steering and Tilt are parented under the inactive DrivingStyle, so they stay inactive in
		// the hierarchy until that panel is switched on.
		menu.drivingstyle = Make("DrivingStyle", null, false);
		menu.steering = Button("Steering", cam, 250, 240, menu.drivingstyle.transform);
		menu.tilt = Button("Tilt", cam, 550, 240, menu.drivingstyle.transform);
		menu.exitdialog = Make("ExitDialog", null, false);
	}

	static void LevelSelection()
	{
		Camera cam = MakeCamera("Main Camera", new Vector3(0, 0, -10));
		cam.tag = "MainCamera";
		cam.gameObject.AddComponent<AudioSource>();
		LevelSelectionSceneScript selection = cam.gameObject.AddComponent<LevelSelectionSceneScript>();
		selection.sound_touch = Clip("touch");
		selection.levels = new GameObject[Levels];
		for (int i = 0; i < Levels; i++)
		{
			// Five columns 120 pixels apart from x 160, rows at y 320 and 180: Level1 (i 0) sits
			// at (160, 320), the point Program taps, and Level10 (i 9) at (640, 180).
			GameObject level = Button("Level" + (i + 1), cam, 160 + 120 * (i % 5), 320 - 140 * (i / 5));
			level.GetComponent<BoxCollider>().enabled = false;
			level.AddComponent<SpriteRenderer>();
			selection.levels[i] = level;
		}
		selection.backButton = Button("Back", cam, 60, 420);
		selection.loading = Make("Loading", null, false);
	}

	// The taxi starts at the origin facing +z; backing up along -z it passes each passenger
	// (1.5 to its left) and then that passenger's stop.
	public static readonly float[] PassengerZ = { -4, -14 };
	/// <summary>
	/// Paired with PassengerZ by index: Level sizes both spot arrays from PassengerZ.Length and
	/// reads StopZ with the same index, so both arrays must keep the same length; here each stop
	/// lies 5 units further back than its passenger.
	/// </summary>
	public static readonly float[] StopZ = { -9, -19 };

	static void Level()
	{
		Camera main = MakeCamera("Main Camera", new Vector3(0, 5, -10));
		main.tag = "MainCamera";
		GamePlayScript play = main.gameObject.AddComponent<GamePlayScript>();
		// SmoothFollow has no target yet, so its LateUpdate leaves the camera where it is until
		// SetTarget is called.
		main.gameObject.AddComponent<SmoothFollow>();
		play.backGroundmusic = Clip("level music");

		// With the stub's ray spread of ±5 units, unrotated rays through the main camera cover y 0
		// to 10, the HUD's 95 to 105 and the map camera's 45 to 55, so each camera's taps reach
		// only its own buttons.
		Camera hud = MakeCamera("hcamera", new Vector3(0, 100, -10));
		play.pause_sprite = play.Pausebtn = Button("PauseSprite", hud, 60, 440);
		play.soundButton = Button("SoundButton", hud, 140, 440);
		play.soundButton.AddComponent<SpriteRenderer>();
		play.gameplaySound = play.soundButton;
		play.pausedalog = Make("PausePanel", null, false);
		play.resume = Button("Resume", hud, 250, 120, play.pausedalog.transform);
		play.mainmenu = Button("MainMenuButton", hud, 400, 120, play.pausedalog.transform);
		play.restart = Button("RestartButton", hud, 550, 120, play.pausedalog.transform);
		// As children of the inactive PausePanel, these buttons get no Update from the host, so
		// they ignore taps until the panel is activated.
		foreach (GameObject b in new[] { play.resume, play.mainmenu, play.restart }) b.AddComponent<Dailogesbutton>();
		play.mapCamera = play.minimapCam = MakeCamera("mapcamera", new Vector3(0, 50, 0)).gameObject;
		play.hCamera = hud.gameObject;
		play.loading = Make("Loading", null, false);
		play.loading.transform.localPosition = new Vector3(100, 0, 0);
		play.Licence = Make("Licence", null, false);
		play.Ok = Make("Ok", null, false);

		GameObject taxi = Make("taxi1");
		taxi.tag = "Cars";
		Make("Mainpivot", taxi.transform).transform.localPosition = new Vector3(0, 1, 0);
		Camera inner = MakeCamera("InnerCamera", Vector3.zero);
		inner.transform.parent = taxi.transform;
		taxi.AddComponent<Rotation>().hcamera = hud;
		taxi.AddComponent<CarController>();
		Detection detection = taxi.AddComponent<Detection>();
		Destination destination = taxi.AddComponent<Destination>();
		detection.InnerCamera = destination.insidecamera = inner;
		detection.Outercamera = destination.outsideCamera = main;
		detection.indicate = destination.indicate = Make("Indicator", null, false);
		detection.warning = Make("Warning", null, false);
		detection.warning.AddComponent<warning>();
		detection.timelimit = 80;
		destination.MoneyIndication = Make("MoneyIndicator", null, false);
		destination.MoneyIndication.AddComponent<MoneyMove>().cashsound = Clip("cash");
		destination.rentmoney = destination.MoneyIndication;
		destination.totalpassengers = PassengerZ.Length;
		detection.Passengers = new GameObject[PassengerZ.Length];
		destination.Endingpoints = new GameObject[PassengerZ.Length];
		for (int i = 0; i < PassengerZ.Length; i++)
		{
			detection.Passengers[i] = Spot("Passenger" + (i + 1), PassengerZ[i], true);
			destination.Endingpoints[i] = Spot("Stop" + (i + 1), StopZ[i], false);
		}
		Make("police");
		Make("passengerEnd");
	}

	// A passenger or a stop: a collider beside the road with two walkers.
	static GameObject Spot(string name, float z, bool active)
	{
		GameObject o = Make(name);
		o.transform.position = new Vector3(-1.5f, 0, z);
		o.AddComponent<BoxCollider>().size = new Vector3(1f, 2f, 1f);
		Walker(name + " walker 1", o.transform);
		Walker(name + " walker 2", o.transform);
		// Activation is set last, after the walkers are parented, so an inactive stop takes its
		// walkers out of the hierarchy with it.
		o.SetActive(active);
		return o;
	}
}
