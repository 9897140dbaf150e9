using System;
using UnityEngine;

// Loads Level1 of the example and names the objects that the play tests look at.
public abstract class LevelPlay : Play
{
	protected GamePlayScript play;
	protected GameObject taxi;
	protected CarController car;
	protected Detection detection;
	protected Destination destination;
	protected GameTimer timer;

	protected void StartLevel(int scene = 2)
	{
		Load(scene);
		play = GameObject.Find("Main Camera").GetComponent<GamePlayScript>();
		taxi = GameObject.Find("taxi1");
		car = taxi.GetComponent<CarController>();
		detection = taxi.GetComponent<Detection>();
		destination = taxi.GetComponent<Destination>();
		timer = GameObject.Find("GameTimer(Clone)").GetComponent<GameTimer>();
	}

	// Backs up with the Vertical axis until the condition holds (at most 1000 frames).
	protected void Reverse(Func<bool> done)
	{
		Host.SetAxis("Vertical", -0.3f);
		for (int i = 0; i < 1000 && !done(); i++) Host.Frame();
		Host.SetAxis("Vertical", 0);
	}

	protected void Until(Func<bool> done)
	{
		for (int i = 0; i < 1000 && !done(); i++) Host.Frame();
	}

	// Picks up passenger i and drops them at their stop.
	protected void Deliver(int i)
	{
		Reverse(() => detection.startDetection);
		Until(() => detection.IsSeated);
		Reverse(() => destination.startDetection);
		Until(() => !destination.Endingpoints[i].activeSelf);
	}

	protected void TapPauseSprite() { Tap(60, 440); }
	protected void TapResume() { Tap(250, 120); }
}
