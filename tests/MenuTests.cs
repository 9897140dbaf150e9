/*
 * Loads the main menu for each test, then drives it with taps, GUI taps, the Escape key and direct
 * calls. It checks the resulting scene changes, the stored preferences, which panels are active,
 * the music source and the lines written to the console.
 */
using UnityEngine;
using Xunit;

// The main menu through the example's MainMenu scene.
public class MenuTests : Play
{
	MainMenuSceneScript menu;

	/// <summary>
	/// xUnit builds a new instance for every test, so each one starts from its own Load(0) and its
	/// own menu reference.
	/// </summary>
	public MenuTests()
	{
		Load(0);
		menu = GameObject.Find("Main Camera").GetComponent<MainMenuSceneScript>();
	}

	[Fact]
	public void PlayOpensLevelSelectionAfterAFifthOfASecond()
	{
		Host.PointerDown(new Vector2(400, 400));
		Host.Frame();
		Host.PointerUp();
		// After 0.1 s the menu is still loaded, and by 0.3 s the level selection is. The switch
		// therefore falls between the two.
		Run(0.1f);
		Assert.Equal(0, Application.loadedLevel);
		Run(0.2f);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void SoundButtonMutesAndRestoresTheMusic()
	{
		Run(5.5f);
		Assert.True(menu.mainmenuSource.isPlaying);
		SpriteRenderer sprite = menu.soundButton.GetComponent<SpriteRenderer>();
		Tap(60, 420);
		Assert.False(menu.mainmenuSource.isPlaying);
		Assert.Equal("sound2", sprite.sprite.name);
		Tap(60, 420);
		Assert.Same(menu.Menubackground, menu.mainmenuSource.clip);
		Assert.True(menu.mainmenuSource.isPlaying);
		Assert.False(menu.audio.isPlaying);
		Assert.Equal("sound1", sprite.sprite.name);
	}

	[Fact]
	public void SettingsStoresTheDrivingStyleAndClosesThePanel()
	{
		Tap(740, 420);
		Assert.True(menu.drivingstyle.activeSelf);
		Tap(550, 240);
		Assert.Equal(1, PlayerPrefs.GetInt("steering"));
		Assert.False(menu.drivingstyle.activeSelf);
		Tap(250, 240);
		Assert.Equal(1, PlayerPrefs.GetInt("steering"));
		Tap(740, 420);
		Tap(250, 240);
		Assert.Equal(0, PlayerPrefs.GetInt("steering"));
		Assert.False(menu.drivingstyle.activeSelf);
	}

	[Fact]
	public void RateUsSureStoresMinusOneAndLaterLeavesItAsItWas()
	{
		PlayerPrefs.SetInt("rateus", 3);
		Tap(740, 60);
		TapGui(400, 270);
		Assert.Equal(3, PlayerPrefs.GetInt("rateus"));
		// The tap at 270 has already closed the panel, so this tap at 220 hits nothing and rateus
		// keeps its value of 3.
		TapGui(400, 220);
		Assert.Equal(3, PlayerPrefs.GetInt("rateus"));
		Tap(740, 60);
		Assert.True(MainMenuSceneScript.disableButtons);
		TapGui(400, 220);
		Assert.Equal(-1, PlayerPrefs.GetInt("rateus"));
		Assert.False(MainMenuSceneScript.disableButtons);
	}

	[Fact]
	public void MoreAppsPrivacyAndFeedbackOpenTheirLinks()
	{
		string opened = Output(() =>
		{
			Tap(400, 60);
			Tap(600, 60);
			Tap(200, 60);
			Tap(60, 240);
		});
		Assert.Equal("Application.OpenURL http://moreapps.example/\nApplication.OpenURL http://privacy.example/\n"
			+ "Application.OpenURL mailto:feedback@feedback.example?subject=Feedback\n", opened);
	}

	[Fact]
	public void BackKeyShowsTheExitPanelNoRestoresYesQuits()
	{
		Host.PressKey(KeyCode.Escape);
		// The stub reports Escape as down in the first frame and as up in the second, so the menu
		// sees the key whichever of the two it reads.
		Host.Frames(2);
		Assert.True(menu.exitdialog.activeSelf);
		Assert.False(menu.play.activeSelf);
		Assert.False(menu.moreapps.activeSelf);
		menu.No();
		Assert.False(menu.exitdialog.activeSelf);
		Assert.True(menu.play.activeSelf && menu.moreapps.activeSelf);
		Assert.Equal("Application.Quit\n", Output(menu.yes));
	}
}
