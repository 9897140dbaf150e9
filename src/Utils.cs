using UnityEngine;

/// <summary>
/// Scales a coordinate of the 800x480 layout to the screen, the same rule as
/// LevelSelectionSceneScript's getX and getY.
/// </summary>
public class Utils {

	public static float getX(float valX){
		float temp = valX/800*100;
		return (temp/100)*Screen.width;
	}

	public static float getY(float valY){
		float temp = valY/480*100;
		return (temp/100)*Screen.height;
	}
}
