/*
 * Stores an OpenLevels value, loads scene 1, and checks which level entries take taps. It also
 * checks that tapping an open entry loads that level with some stored values reset, and that back
 * returns to the menu.
 */
using UnityEngine;
using Xunit;

// Level selection through the example's LevelSelection scene.
public class LevelSelectionTests : Play
{
	static GameObject[] Levels() { return GameObject.Find("Main Camera").GetComponent<LevelSelectionSceneScript>().levels; }

	[Theory]
	[InlineData(0)]
	[InlineData(3)]
	public void LevelsUpToOpenLevelsAreOpenAndTheRestLocked(int open)
	{
		PlayerPrefs.SetInt("OpenLevels", open);
		Load(1);
		for (int i = 0; i < Scenes.Levels; i++)
		{
			Assert.Equal(i <= open, Levels()[i].GetComponent<BoxCollider>().enabled);
			Assert.Equal(i > open, Levels()[i].GetComponent<SpriteRenderer>().enabled);
		}
		// Entries sit 120 apart from x = 160, so this taps entry open + 1, the first locked one (x
		// 280 for open 0, 640 for open 3), and scene 1 must stay loaded.
		Tap(160 + 120 * (open + 1), 320);
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TappingAnOpenLevelLoadsItInModeZero()
	{
		PlayerPrefs.SetInt("OpenLevels", 1);
		PlayerPrefs.SetInt("Mode", 1);
		PlayerPrefs.SetInt("MaxEarning", 1);
		Load(1);
		GameObject loading = GameObject.Find("Main Camera").GetComponent<LevelSelectionSceneScript>().loading;
		// By the same spacing, x 280 is entry 1, which is open because OpenLevels is 1.
		Host.PointerDown(new Vector2(280, 320));
		Host.Frame();
		Assert.True(loading.activeSelf);
		Host.Frame();
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Mode"));
		Assert.Equal(0, PlayerPrefs.GetInt("MaxEarning"));
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void BackReturnsToTheMenu()
	{
		Load(1);
		Tap(60, 420);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
