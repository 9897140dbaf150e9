using System;
using UnityEngine;

/// <summary>
/// Plays the host's part for a short run: menu, level selection, Level1 driven to both passengers
/// and their stops until the level is won, then Next to Level2. Exits non-zero when a step does not
/// happen within its frames.
/// </summary>
public static class Program
{
	static int rupees;

	public static int Main()
	{
		try
		{
			Run();
			Console.WriteLine("Run complete.");
			return 0;
		}
		catch (TimeoutException e)
		{
			Console.WriteLine("Step did not happen: " + e.Message);
			return 1;
		}
	}

	static void Run()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		Host.Frame();
		Console.WriteLine("Scene " + Application.loadedLevelName + " loaded");

		Tap(400, 400);
		Until("level selection opens", () => Application.loadedLevelName == "LevelSelection");
		Console.WriteLine("Scene " + Application.loadedLevelName + " loaded; OpenLevels = " + PlayerPrefs.GetInt("OpenLevels"));

		Tap(160, 320);
		Until("Level1 loads", () => Application.loadedLevelName == "Level1");
		Console.WriteLine("Scene Level1 loaded; Mode = " + PlayerPrefs.GetInt("Mode") + ", MaxEarning = " + PlayerPrefs.GetInt("MaxEarning"));
		Host.Frame();

		GameObject taxi = GameObject.Find("taxi1");
		CarController car = taxi.GetComponent<CarController>();
		Detection detection = taxi.GetComponent<Detection>();
		Destination destination = taxi.GetComponent<Destination>();
		GameTimer timer = GameObject.Find("GameTimer(Clone)").GetComponent<GameTimer>();

		// The steering wheel: a touch drag clockwise from its top turns it, release recentres it.
		Host.PointerDown(new Vector2(130, 220));
		Host.Frame();
		foreach (float x in new[] { 150f, 170f, 190f })
		{
			Host.PointerMove(new Vector2(x, 210));
			Host.Frame();
		}
		Console.WriteLine("Wheel turned: steer = " + car.steer.ToString("F2"));
		Host.PointerUp();
		Until("the wheel recentres", () => car.steer == 0);
		Console.WriteLine("Wheel released: steer = 0");

		rupees = PlayerPrefs.GetInt("rupees");
		for (int i = 0; i < Scenes.PassengerZ.Length; i++)
		{
			Reverse("beside passenger " + (i + 1), () => detection.startDetection);
			Until("passenger " + (i + 1) + " is seated", () => detection.IsSeated);
			Console.WriteLine("Passenger " + (i + 1) + " picked up at " + taxi.transform.position + "; timer at " + timer.GetElapsedTime() + " s");
			Reverse("at stop " + (i + 1), () => destination.startDetection);
			Until("the fare is paid", () => PlayerPrefs.GetInt("rupees") > rupees);
			rupees = PlayerPrefs.GetInt("rupees");
			Console.WriteLine("Dropped off: rupees = " + rupees + ", passengers left = " + PlayerPrefs.GetInt("passengers") + ", timer at " + timer.GetElapsedTime() + " s");
		}
		Until("the level is won", () => GamePlayScript.isGameOver);
		Console.WriteLine("Level won: OpenLevels = " + PlayerPrefs.GetInt("OpenLevels") + ", UnlockTenPassengerMode = " + PlayerPrefs.GetString("UnlockTenPassengerMode"));

		Tap(400, 480 - Utils.getY(320));
		Until("Level2 loads", () => Application.loadedLevelName == "Level2");
		Console.WriteLine("Next: scene " + Application.loadedLevelName + " loaded");
	}

	// Backs the taxi up with the Vertical axis until the condition holds, then releases it.
	static void Reverse(string step, Func<bool> done)
	{
		Host.SetAxis("Vertical", -0.3f);
		Until(step, done);
		Host.SetAxis("Vertical", 0);
	}

	static void Tap(float x, float y)
	{
		Host.PointerDown(new Vector2(x, y));
		Host.Frame();
		Host.PointerUp();
		Host.Frame();
	}

	static void Until(string step, Func<bool> done, int frames = 3000)
	{
		for (int i = 0; i < frames && !done(); i++) Host.Frame();
		if (!done()) throw new TimeoutException(step);
	}
}
