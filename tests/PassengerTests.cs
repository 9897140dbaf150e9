/*
 * Drives one level through pick-up and drop-off with Host input and hand-stepped frames, then
 * asserts on detection, destination, the taxi and the PlayerPrefs totals. Because frames are
 * stepped by hand, each assertion depends on how many frames pass before it.
 */
using UnityEngine;
using Xunit;

// Pick-up and drop-off: the taxi is driven by its own input to the passengers and their stops.
public class PassengerTests : LevelPlay
{
	[Fact]
	public void BackingUpBesideAPassengerPicksThemUp()
	{
		StartLevel();
		GameObject passenger = detection.Passengers[0];
		Reverse(() => detection.startDetection);
		// The passenger is still standing and unseated 100 frames after detection starts, so
		// boarding takes time.
		Host.Frames(100);
		Assert.True(passenger.activeSelf && !detection.IsSeated);
		Until(() => !detection.InnerCamera.gameObject.activeSelf);
		Host.Frames(2);
		Assert.True(passenger.transform.GetChild(0).animation.isPlaying && passenger.transform.GetChild(1).animation.isPlaying);
		// Run(0.5f) is 16 frames at 32 per second. Full reverse must not move the taxi while the
		// passenger boards, but it must move it once they are seated.
		Vector3 held = taxi.transform.position;
		Host.SetAxis("Vertical", -1);
		Run(0.5f);
		Assert.Equal(held, taxi.transform.position);
		Until(() => detection.IsSeated);
		Assert.False(passenger.activeSelf);
		Assert.True(detection.indicate.activeSelf && detection.InnerCamera.gameObject.activeSelf);
		Assert.Equal(0, destination.previous);
		// Destination index 0 is the one chosen, and its ending point shows one frame later while
		// index 1 stays hidden.
		Host.Frame();
		Assert.True(destination.Endingpoints[0].activeSelf);
		Assert.False(destination.Endingpoints[1].activeSelf);
		Run(0.5f);
		Assert.NotEqual(held, taxi.transform.position);
	}

	[Fact]
	public void APassengerTurnedAwayIsNotPickedUp()
	{
		StartLevel();
		// Turning the passenger 180 degrees about y keeps detection off, even with the taxi a unit
		// past their z.
		detection.Passengers[0].transform.rotation = Quaternion.Euler(0, 180, 0);
		Reverse(() => taxi.transform.position.z < Scenes.PassengerZ[0] - 1);
		Assert.False(detection.startDetection);
	}

	[Fact]
	public void LeavingDuringTheBarStartsItAgain()
	{
		StartLevel();
		Reverse(() => detection.startDetection);
		Host.Frames(200);
		Reverse(() => taxi.transform.position.z < Scenes.PassengerZ[0] - 2);
		Host.Frames(100);
		Reverse(() => taxi.transform.position.z < Scenes.PassengerZ[0] - 3);
		Host.Frames(100);
		Assert.True(detection.Passengers[0].activeSelf);
		Assert.False(detection.IsSeated);
	}

	[Fact]
	public void DropOffPaysTheFareAndTheLastPassengerWinsTheLevel()
	{
		// Starting from 5 rupees, each delivery adds 10, giving 15 and then 25. The second
		// delivery also ends the run without a crash.
		PlayerPrefs.SetInt("rupees", 5);
		StartLevel();
		Deliver(0);
		Assert.Equal(15, PlayerPrefs.GetInt("rupees"));
		Assert.Equal(1, PlayerPrefs.GetInt("passengers"));
		Assert.Equal(1, PlayerPrefs.GetInt("RemainingCustomer"));
		Assert.True(destination.MoneyIndication.activeSelf);
		Assert.False(destination.indicate.activeSelf);
		Assert.False(GamePlayScript.isGameOver);
		Deliver(1);
		Assert.Equal(25, PlayerPrefs.GetInt("rupees"));
		Assert.Equal(0, PlayerPrefs.GetInt("passengers"));
		Assert.True(GamePlayScript.isGameOver && !GamePlayScript.isCrashed);
		Assert.Equal("yes", PlayerPrefs.GetString("UnlockTenPassengerMode"));
		Assert.Equal(1, PlayerPrefs.GetInt("OpenLevels"));
		// TapGui measures y from the top, so this taps at Screen.height minus 330.
		TapGui(400, 330);
		Host.Frame();
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void ModeOnePaysFifteenAndRestartsThePassengerTimer()
	{
		// With MaxEarning at 1 the fare still takes 0 to 15, and the elapsed time goes back to 0
		// when the ending point hides.
		PlayerPrefs.SetInt("MaxEarning", 1);
		StartLevel();
		Reverse(() => detection.startDetection);
		Until(() => detection.IsSeated);
		Assert.True(timer.GetElapsedTime() < 3);
		Reverse(() => destination.startDetection);
		Until(() => !destination.Endingpoints[0].activeSelf);
		Assert.Equal(15, PlayerPrefs.GetInt("rupees"));
		Assert.Equal(0, timer.GetElapsedTime());
	}

	[Fact]
	public void AReplayOfAnOlderLevelDoesNotUnlockAgain()
	{
		// A saved OpenLevels of 1 is not raised again after the level is finished.
		PlayerPrefs.SetInt("OpenLevels", 1);
		StartLevel();
		Deliver(0);
		Deliver(1);
		Assert.True(GamePlayScript.isGameOver && !GamePlayScript.isCrashed);
		Assert.Equal(1, PlayerPrefs.GetInt("OpenLevels"));
	}
}
