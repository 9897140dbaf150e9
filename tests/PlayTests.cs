/*
 * Each test starts the level scene, steps frames with Run or Host.Frames, and taps at fixed screen
 * or GUI points. It then reads the static GamePlayScript flags, the timer, the car's steer and
 * PlayerPrefs. Run turns seconds into frames at 32 per second, so the times below are exact frame
 * counts.
 */
using UnityEngine;
using Xunit;

// The play screen through the example's level scene.
public class PlayTests : LevelPlay
{
	[Fact]
	public void ARunStartsWithTaxiCameraMusicTimerAndCar()
	{
		StartLevel();
		Assert.True(taxi.activeSelf);
		Assert.True(play.audio.isPlaying);
		Assert.Same(play.backGroundmusic, play.audio.clip);
		Host.SetAxis("Vertical", 1);
		Run(1);
		Host.SetAxis("Vertical", 0);
		Assert.True(taxi.transform.position.z > 9);
		Run(2);
		Transform pivot = taxi.transform.FindChild("Mainpivot");
		// The camera must sit within one unit of the Mainpivot child offset by (0, 5, -10), and
		// must look at that child almost head on.
		Assert.True((play.transform.position - pivot.position - new Vector3(0, 5, -10)).magnitude < 1);
		Assert.True(Vector3.Dot(play.transform.forward, (pivot.position - play.transform.position).normalized) > 0.99f);
		Assert.Equal(3, timer.GetElapsedTime());
		// After 3 seconds, 96.5 more leaves the run going at 99.5 seconds, and one more ends it,
		// so the default limit falls between 99.5 and 100.5.
		Run(96.5f);
		Assert.False(GamePlayScript.isGameOver);
		Run(1);
		Assert.True(GamePlayScript.isGameOver);
	}

	[Fact]
	public void MaxEarningOneGivesTwoHundredSecondsInModeOne()
	{
		PlayerPrefs.SetInt("MaxEarning", 1);
		StartLevel();
		Assert.Equal(1, PlayerPrefs.GetInt("Mode"));
		Run(150);
		Assert.False(GamePlayScript.isGameOver);
		Run(50);
		Assert.True(GamePlayScript.isGameOver);
	}

	[Fact]
	public void PauseFreezesTimerCarAndWheelAndResumeFreesThem()
	{
		Host.SetPlatform(RuntimePlatform.OSXEditor);
		StartLevel();
		Run(3);
		// The pause button sits at GUI (730, 20), near the top right of the 800x480 layout.
		TapGui(730, 20);
		Assert.True(play.pausedalog.activeSelf);
		Assert.True(GamePlayScript.isGamePaused);
		Assert.True(timer.isPaused);
		Assert.False(timer.enabled);
		Assert.False(play.mapCamera.GetComponent<Camera>().enabled);
		Host.SetAxis("Vertical", 1);
		Host.SetAxis("Horizontal", 1);
		// Twenty paused seconds of full throttle and steer must leave the taxi at z 0 and the
		// wheel centred.
		Run(20);
		Assert.Equal(0, taxi.transform.position.z);
		Assert.Equal(0, car.steer);
		Host.SetAxis("Horizontal", 0);
		TapResume();
		Assert.False(play.pausedalog.activeSelf);
		Assert.False(GamePlayScript.isGamePaused || timer.isPaused);
		Assert.True(timer.enabled && play.mapCamera.GetComponent<Camera>().enabled);
		Run(1);
		Assert.True(taxi.transform.position.z > 9);
		// The 3 seconds before the pause plus 1 after it give 4, and the 20 paused seconds are
		// left out.
		Assert.Equal(4, timer.GetElapsedTime());
	}

	[Fact]
	public void ASecondPauseFromThePauseSpriteAlsoLeavesItsTimeOut()
	{
		StartLevel();
		Run(1);
		TapPauseSprite();
		Run(5);
		TapResume();
		Run(1);
		TapPauseSprite();
		Assert.True(play.pausedalog.activeSelf && timer.isPaused);
		Run(5);
		TapResume();
		Run(1);
		// Only the three running seconds (1 + 1 + 1) count; both 5-second pauses are left out.
		Assert.Equal(3, timer.GetElapsedTime());
	}

	[Fact]
	public void RestartAsksAndYesReloadsTheLevel()
	{
		StartLevel();
		TapPauseSprite();
		// Tap uses screen coordinates with y from the bottom, unlike TapGui. This tap opens the
		// restart confirmation, where GUI y 220 means yes and 270 means no.
		Tap(550, 120);
		Assert.False(play.pausedalog.activeSelf);
		Assert.Same(taxi, GameObject.Find("taxi1"));
		TapGui(400, 220);
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotSame(taxi, GameObject.Find("taxi1"));
	}

	[Fact]
	public void RestartNoReturnsToThePausedRun()
	{
		StartLevel();
		TapPauseSprite();
		Tap(550, 120);
		TapGui(400, 270);
		Host.Frame();
		Assert.Same(taxi, GameObject.Find("taxi1"));
		Assert.True(play.pausedalog.activeSelf && GamePlayScript.isGamePaused && timer.isPaused);
		TapResume();
		Assert.False(GamePlayScript.isGamePaused || timer.isPaused);
	}

	[Fact]
	public void MainMenuAsksAndYesCountsRateUsAndLoadsTheMenu()
	{
		StartLevel();
		PlayerPrefs.SetInt("rateus", 2);
		TapPauseSprite();
		// Yes on the main-menu confirmation raises a rateus of 2 to 3, sets ad_flag to 2 and loads
		// MainMenu. The next test shows that a rateus of -1 is kept.
		Tap(400, 120);
		Assert.False(play.pausedalog.activeSelf);
		Assert.Equal(2, Application.loadedLevel);
		TapGui(400, 220);
		Assert.Equal(3, PlayerPrefs.GetInt("rateus"));
		Assert.Equal(2, PlayerPrefs.GetInt("ad_flag"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuYesKeepsAnsweredRateUsAndNoReturnsToThePanel()
	{
		StartLevel();
		PlayerPrefs.SetInt("rateus", -1);
		TapPauseSprite();
		Tap(400, 120);
		TapGui(400, 270);
		Assert.True(play.pausedalog.activeSelf);
		Tap(400, 120);
		TapGui(400, 220);
		Assert.Equal(-1, PlayerPrefs.GetInt("rateus"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void SoundButtonMutesAndRestoresTheMusic()
	{
		StartLevel();
		SpriteRenderer sprite = play.soundButton.GetComponent<SpriteRenderer>();
		Tap(140, 440);
		// Muting clears the clip and shows sound2. A second tap plays the music again and shows
		// sound1.
		Assert.Null(play.audio.clip);
		Assert.Equal("sound2", sprite.sprite.name);
		Tap(140, 440);
		Assert.True(play.audio.isPlaying);
		Assert.Equal("sound1", sprite.sprite.name);
	}

	[Fact]
	public void TimeOutEndsTheRunWithMainMenuAndRestartButNoNext()
	{
		StartLevel();
		// Once time runs out, the taxi ignores throttle and the pause sprite opens no panel.
		// Tapping GUI y 330 leaves scene 2 loaded, 280 restarts it, and 230 goes to MainMenu.
		Run(100.1f);
		Assert.True(GamePlayScript.isGameOver && GamePlayScript.isCrashed);
		Host.SetAxis("Vertical", 1);
		Run(1);
		Assert.Equal(0, taxi.transform.position.z);
		TapPauseSprite();
		Assert.False(play.pausedalog.activeSelf);
		TapGui(400, 330);
		Assert.Equal(2, Application.loadedLevel);
		TapGui(400, 280);
		Assert.NotSame(taxi, GameObject.Find("taxi1"));
		StartLevel();
		Run(100.1f);
		TapGui(400, 230);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void TimerlessModePausesResumesEndsAndRestarts()
	{
		PlayerPrefs.SetInt("MaxEarning", 2);
		// With MaxEarning at 2 the scene is loaded directly, so play and taxi are looked up by
		// name here.
		Load(2);
		play = GameObject.Find("Main Camera").GetComponent<GamePlayScript>();
		taxi = GameObject.Find("taxi1");
		TapPauseSprite();
		Assert.True(GamePlayScript.isGamePaused && play.pausedalog.activeSelf);
		TapResume();
		Assert.False(GamePlayScript.isGamePaused);
		play.SendMessage("SetGameOverWithCrash", 2);
		Assert.True(GamePlayScript.isGameOver && GamePlayScript.isCrashed);
		TapGui(400, 280);
		Assert.NotSame(taxi, GameObject.Find("taxi1"));
	}

	[Fact]
	public void WheelTurnsByKeysWithinItsLimitAndRecentresOnMouseRelease()
	{
		Host.SetPlatform(RuntimePlatform.WindowsEditor);
		StartLevel();
		Host.SetAxis("Horizontal", 1);
		Host.Frames(5);
		// A steer of 40/270 after five frames of the full right key is 8/270 per frame. Sixty more
		// frames leave it between 1 and 278/270.
		Assert.Equal(40f / 270, car.steer, 4);
		Host.Frames(60);
		Assert.InRange(car.steer, 1, 278f / 270);
		Host.SetAxis("Horizontal", 0);
		// A mouse drag from (130, 200) to (60, 135) turns the wheel back below 1. Release
		// recentres it to 0 within 25 frames.
		Host.PointerDown(new Vector2(130, 200));
		Host.Frame();
		Host.PointerMove(new Vector2(60, 135));
		Host.Frames(3);
		Assert.True(car.steer < 1);
		Host.PointerUp();
		Host.Frames(25);
		Assert.Equal(0, car.steer);
	}

	[Fact]
	public void WheelTurnsByTouchDragsAndRecentresOnRelease()
	{
		StartLevel();
		Host.PointerDown(new Vector2(130, 220));
		Host.Frame();
		foreach (float x in new[] { 150f, 170f, 190f })
		{
			Host.PointerMove(new Vector2(x, 210));
			Host.Frame();
		}
		Assert.True(car.steer > 0);
		Host.PointerUp();
		Host.Frames(5);
		Assert.Equal(0, car.steer);
	}

	[Fact]
	public void CarDrivesByTheAxisAndTurnsBySteer()
	{
		StartLevel();
		car.steer = 1;
		Host.SetAxis("Vertical", 1);
		Run(1.5f);
		// Full steer with full throttle for 1.5 seconds, which is 48 frames, swings the taxi to
		// face +x to two decimals.
		Assert.Equal(1, Vector3.Dot(taxi.transform.forward, Vector3.right), 2);
	}

	[Fact]
	public void TiltModeSteersByTheDeviceAndHidesTheWheel()
	{
		PlayerPrefs.SetInt("steering", 1);
		StartLevel();
		Assert.False(Rotation.stopsteer);
		Host.SetTilt(new Vector3(0.5f, 0, 0));
		Host.SetAxis("Vertical", 1);
		Run(3);
		// With steering set to 1, a device x tilt of 0.5 becomes the steer value unchanged.
		Assert.Equal(0.5f, car.steer);
		Assert.True(taxi.transform.position.x > 5);
	}

	[Fact]
	public void WarningShowsAtTheTimeLimitAndHidesOnDeactivate()
	{
		StartLevel();
		Run(79);
		Assert.False(detection.warning.activeSelf);
		Run(1.5f);
		Assert.True(detection.warning.activeSelf);
		detection.warning.GetComponent<warning>().deactivate();
		Assert.False(detection.warning.activeSelf);
	}
}
