/*
 * Builds bare objects with one or two part scripts and sets the fields those scripts read. It then
 * advances frames or time, or calls their methods, and checks positions, scales, active flags,
 * light intensity, sounds, clones and the scene that loads. Wheel contact and screen size come
 * from host-only setters.
 */
using UnityEngine;
using Xunit;

// The small parts on objects built as a level holds them.
public class PartsTests : Play
{
	[Fact]
	public void LifeBoxBlinksItsRoundsThenDestroysItsTimer()
	{
		GameObject prefab = new GameObject("timer");
		prefab.AddComponent<Timer>();
		new GameObject("lifebox").AddComponent<SpritesheetAnimation>().Animate(2, prefab);
		Host.Frame();
		// The clone is still there at 10.8 s and gone by 11.4 s, so the two rounds end between
		// those times. The prefab it was cloned from remains.
		Run(10.8f);
		Assert.NotNull(GameObject.Find("timer(Clone)"));
		Run(0.6f);
		Assert.Null(GameObject.Find("timer(Clone)"));
		Assert.NotNull(GameObject.Find("timer"));
	}

	[Fact]
	public void MultiResolutionScalesAndPlacesByTheScreenAspect()
	{
		// The expected values scale x by 16/15 (3 to 3.2, 6 to 6.4) and leave y alone. That factor
		// equals the 1280/720 aspect divided by 800/480, the stub's default screen.
		Host.SetScreen(1280, 720);
		GameObject both = new GameObject("both"), scaleOnly = new GameObject("scaleOnly"), sprite = new GameObject("sprite");
		foreach (GameObject o in new[] { both, scaleOnly, sprite })
		{
			o.transform.localScale = new Vector3(3, 2, 1);
			o.transform.localPosition = new Vector3(6, 1, 0);
		}
		both.AddComponent<MultiResGameObject>();
		scaleOnly.AddComponent<MultiResGameObject>().MultiresPosition = false;
		sprite.AddComponent<SpriteRenderer>();
		sprite.AddComponent<MultiresolutionObject>();
		Host.Frame();
		Assert.Equal(3.2f, both.transform.localScale.x, 4);
		Assert.Equal(6.4f, both.transform.localPosition.x, 4);
		Assert.Equal(3.2f, scaleOnly.transform.localScale.x, 4);
		Assert.Equal(6, scaleOnly.transform.localPosition.x);
		Assert.Equal(new Vector3(3.2f, 2, 1).ToString(), sprite.transform.localScale.ToString());
		Assert.Equal(6.4f, sprite.transform.localPosition.x, 4);
		// The static call moves scaleOnly from 6 to 6.4 but leaves its already scaled x of 3.2 as
		// it is.
		MultiresolutionObject.MultiScaleX(scaleOnly);
		Assert.Equal(new Vector3(6.4f, 1, 0).ToString(), scaleOnly.transform.localPosition.ToString());
		Assert.Equal(3.2f, scaleOnly.transform.localScale.x, 4);
	}

	[Fact]
	public void SkidMarksAndSmokeShowWithSoundWhileTheWheelSlips()
	{
		GameObject wheel = new GameObject("wheel");
		Skidmarks skid = wheel.AddComponent<Skidmarks>();
		skid.wheelcollider = wheel.AddComponent<WheelCollider>();
		skid.skidobjects = new GameObject("marks");
		skid.SkidSmokes = new GameObject("smoke");
		skid.brake = new AudioClip();
		skid.wheelcollider.SetGroundHit(new WheelHit());
		Host.Frame();
		Assert.False(skid.skidobjects.activeSelf || skid.SkidSmokes.activeSelf);
		// A zero-slip contact hid the marks, smoke and sound, a sideways slip of -0.9 shows all
		// three, and 0.5 hides them again.
		skid.wheelcollider.SetGroundHit(new WheelHit { sidewaysSlip = -0.9f });
		Host.Frame();
		Assert.True(skid.skidobjects.activeSelf && skid.SkidSmokes.activeSelf);
		Assert.True(wheel.audio.isPlaying);
		skid.wheelcollider.SetGroundHit(new WheelHit { sidewaysSlip = 0.5f });
		Host.Frame();
		Assert.False(skid.skidobjects.activeSelf || skid.SkidSmokes.activeSelf || wheel.audio.isPlaying);
	}

	[Fact]
	public void SuspensionPutsTheWheelMeshOnTheGroundOrLetsItDrop()
	{
		GameObject wheel = new GameObject("wheel");
		wheel.transform.position = new Vector3(0, 1, 0);
		wheel.AddComponent<WheelCollider>();
		Susupension suspension = wheel.AddComponent<Susupension>();
		suspension.WheelMesh = new GameObject("mesh").transform;
		GameObject ground = new GameObject("ground");
		// The box is centred at the origin, so it spans y from -0.7 to 0.7. Once it is
		// deactivated, raycasts skip it, since they only test active objects.
		ground.AddComponent<BoxCollider>().size = new Vector3(10, 1.4f, 10);
		Host.Frame();
		Assert.Equal(new Vector3(0, 1.1f, 0).ToString(), suspension.WheelMesh.position.ToString());
		ground.SetActive(false);
		Host.Frame();
		Assert.Equal(0.99f, suspension.WheelMesh.position.y, 4);
	}

	[Fact]
	public void LightTyrePivotTextureMoneyAndLoadingParts()
	{
		Light light = new GameObject("light").AddComponent<Light>();
		light.gameObject.AddComponent<Lightcontrol>();
		Transform tyre = new GameObject("tyre").AddComponent<TyreRotation>().transform;
		Pivotrotate pivot = new GameObject("pivot").AddComponent<Pivotrotate>();
		TextureChange change = new GameObject("changer").AddComponent<TextureChange>();
		change.textureName = new Texture2D();
		change.textureObject = new GameObject("board");
		change.textureObject.AddComponent<Renderer>();
		MoneyMove money = new GameObject("money").AddComponent<MoneyMove>();
		money.gameObject.AddComponent<AudioSource>();
		money.cashsound = new AudioClip();
		// The light reads 0.032 after 32 frames (0.001 a frame), but about 0.9 rather than 1.032
		// after 1000 more, so it does not keep rising at that rate.
		Host.Frames(32);
		Assert.Equal(0.032f, light.intensity, 4);
		Assert.Equal(new Vector3(0, -1, 0).ToString(), tyre.forward.ToString());
		Assert.Same(change.textureName, change.textureObject.renderer.material.mainTexture);
		Host.Frames(1000);
		Assert.Equal(0.9f, light.intensity, 2);
		pivot.SetcameraFlag();
		Assert.Equal(new Vector3(0, 0, -1).ToString(), pivot.transform.forward.ToString());
		pivot.SetCameraFlagfront();
		Assert.Equal(Vector3.forward.ToString(), pivot.transform.forward.ToString());
		money.Soundplay();
		Assert.Same(money.cashsound, money.audio.lastOneShot);
		money.Remove();
		Assert.False(money.gameObject.activeSelf);
		PlayerPrefs.SetInt("levelno", 1);
		new GameObject("loader").AddComponent<loadingevent>().levelload();
		Host.Frame();
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}
}
