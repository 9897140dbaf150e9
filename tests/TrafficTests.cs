/*
 * Builds a small thief car in code and drives its waypoints component frame by frame. The car has
 * two waypoints, four wheel colliders, a fire object, two hidden men, a Cars-tagged cop car, and
 * hidden station and alert objects. The tests cover the waypoint loop, braking for a
 * Collider-tagged object, the arrest on collision and the cut-scene that starts the car.
 */
using UnityEngine;
using Xunit;

// Traffic: an AI car on waypoints, catching the thief and the cut-scene.
public class TrafficTests : Play
{
	waypoints thief;

	public TrafficTests()
	{
		// The pause and game-over flags are static and outlive each test, so every test resets
		// them here.
		GamePlayScript.isGamePaused = GamePlayScript.isGameOver = false;
		GameObject car = new GameObject("thief");
		car.AddComponent<Rigidbody>().mass = 1000;
		thief = car.AddComponent<waypoints>();
		thief.speed = 0.1f;
		thief.target = new[] { Point(0, 6), Point(6, 6) };
		thief.tyres = new Transform[0];
		thief.wheelCollders = new Transform[4];
		for (int i = 0; i < 4; i++) thief.wheelCollders[i] = new GameObject("wheel").AddComponent<WheelCollider>().transform;
		thief.fire = new GameObject("fire");
		thief.man1 = Man("man1");
		thief.man2 = Man("man2");
		thief.copCar = new GameObject("cop");
		thief.copCar.tag = "Cars";
		thief.copCar.AddComponent<Rigidbody>();
		thief.copCar.AddComponent<BoxCollider>();
		thief.policeStation = new GameObject("station");
		thief.policeStation.SetActive(false);
		thief.AlertThiefArrestedDailogue = new GameObject("alert");
		thief.AlertThiefArrestedDailogue.SetActive(false);
	}

	static Transform Point(float x, float z)
	{
		GameObject o = new GameObject("waypoint");
		o.transform.position = new Vector3(x, 0, z);
		return o.transform;
	}

	static GameObject Man(string name)
	{
		GameObject o = new GameObject(name);
		o.AddComponent<Animation>();
		o.SetActive(false);
		return o;
	}

	[Fact]
	public void CarFollowsItsWaypointsInALoop()
	{
		int seen = 0;
		for (int i = 0; i < 2000 && seen < 3; i++)
		{
			int before = thief.waypoint;
			Host.Frame();
			// Every waypoint change must step to the next index modulo 2, so with two targets the
			// index alternates 0, 1, 0. The loop stops after three changes or 2000 frames.
			if (thief.waypoint != before) Assert.Equal((before + 1) % 2, thief.waypoint);
			if (thief.waypoint != before) seen++;
		}
		Assert.Equal(3, seen);
		Assert.False(thief.fire.activeSelf);
		Assert.Equal("traffic", thief.tag);
	}

	[Fact]
	public void CarBrakesForAColliderAheadAndHoldsWhilePaused()
	{
		GameObject block = new GameObject("block");
		block.tag = "Collider";
		block.transform.position = new Vector3(0, 0, 20);
		block.AddComponent<BoxCollider>();
		Host.Frames(10);
		// While the Collider-tagged block sits at z 20, the car stays at the origin with 30 brake
		// torque on every wheel. Once the block is untagged, 10 frames move it 1 unit, matching
		// the speed of 0.1 per frame. Pausing then holds it there.
		Assert.Equal(Vector3.zero, thief.transform.position);
		Assert.All(thief.wheelCollders, w => Assert.Equal(30, w.GetComponent<WheelCollider>().brakeTorque));
		block.tag = "Untagged";
		Host.Frames(10);
		Assert.Equal(1, thief.transform.position.z, 3);
		GamePlayScript.isGamePaused = true;
		Host.Frames(10);
		Assert.Equal(1, thief.transform.position.z, 3);
	}

	[Fact]
	public void HittingACarCatchesTheThief()
	{
		PlayerPrefs.SetInt("rupees", 10);
		Host.Frame();
		// The collision is sent as a message carrying the cop car's collider. The first one raises
		// the rupees from 10 to 25. A repeat adds nothing and leaves the fire off.
		thief.SendMessage("OnCollisionEnter", new Collision(thief.copCar.GetComponent<BoxCollider>()));
		Assert.True(thief.AlertThiefArrestedDailogue.activeSelf && thief.fire.activeSelf && thief.policeStation.activeSelf);
		Assert.True(thief.man1.animation.isPlaying && thief.man2.animation.isPlaying);
		Assert.Equal(25, PlayerPrefs.GetInt("rupees"));
		Assert.True(thief.copCar.rigidbody.isKinematic);
		thief.fire.SetActive(false);
		thief.SendMessage("OnCollisionEnter", new Collision(thief.copCar.GetComponent<BoxCollider>()));
		Assert.Equal(25, PlayerPrefs.GetInt("rupees"));
		Assert.False(thief.fire.activeSelf);
		// The men stop animating by 1.1 seconds. The cop car stays kinematic until some point
		// between 1.1 and 2.1 seconds, when it is released and the men are hidden. The thief stays
		// put after that.
		Run(1.1f);
		Assert.False(thief.man1.animation.isPlaying || thief.man2.animation.isPlaying);
		Assert.True(thief.copCar.rigidbody.isKinematic);
		Run(1);
		Assert.False(thief.copCar.rigidbody.isKinematic);
		Assert.False(thief.man1.activeSelf || thief.man2.activeSelf);
		Vector3 stopped = thief.transform.position;
		Host.Frames(10);
		Assert.Equal(stopped, thief.transform.position);
	}

	[Fact]
	public void CutSceneHidesItselfThenStartsTheThief()
	{
		// The thief starts disabled so the cut-scene can enable it. The scene hides itself by 1.5
		// seconds, enables the thief and hides both walkers by 1.65, and two frames later the
		// thief has moved forward.
		thief.enabled = false;
		DiaDisable scene = new GameObject("dialogue").AddComponent<DiaDisable>();
		scene.targetTheifCar = thief.gameObject;
		scene.man1 = Man("walker1");
		scene.man2 = Man("walker2");
		scene.man1.SetActive(true);
		scene.man2.SetActive(true);
		Host.Frame();
		Assert.True(scene.man1.animation.isPlaying);
		Assert.Equal(5, scene.man2.animation["walking animation"].speed);
		Run(1.5f);
		Assert.False(scene.gameObject.activeSelf);
		Assert.False(thief.enabled);
		Run(0.15f);
		Assert.True(thief.enabled);
		Assert.False(scene.man1.activeSelf || scene.man2.activeSelf);
		Host.Frames(2);
		Assert.True(thief.transform.position.z > 0);
	}
}
