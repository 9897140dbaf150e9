// Stand-in for the Unity engine, not Unity itself: input, time, screen, application, saved
// preferences, the immediate-mode GUI (buttons answer taps, nothing is drawn) and small types.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum ScreenOrientation { LandscapeLeft = 3, LandscapeRight = 4 }
	public enum RuntimePlatform { OSXEditor = 0, WindowsEditor = 7, Android = 11, LinuxPlayer = 13 }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// The host's pointer is also seen as touch 0.
	public static class Input
	{
		internal static Vector2 pointer;
		internal static bool held, down, up, moved;
		internal static KeyCode keyDown, keyUp;
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Vector3 mousePosition { get { return pointer; } }
		public static Vector3 acceleration { get; internal set; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return key == keyDown; }
		public static bool GetKeyUp(KeyCode key) { return key == keyUp; }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
		/// <summary>
		/// Counts one touch while the pointer is held or has just been released. Unity on a desktop
		/// without touch reports none.
		/// </summary>
		public static int touchCount { get { return held || up ? 1 : 0; } }
		public static Touch GetTouch(int index)
		{
			// The index is ignored, so any index gives the pointer; Unity throws for an index
			// outside touchCount.
			return new Touch { position = pointer, phase = down ? TouchPhase.Began : up ? TouchPhase.Ended : moved ? TouchPhase.Moved : TouchPhase.Stationary };
		}

		internal static void EndFrame()
		{
			down = up = moved = false;
			// A key counts as released in the frame after the one it was pressed in, however long
			// it is held. Unity reports the release when it happens.
			keyUp = keyDown;
			keyDown = KeyCode.None;
		}

		internal static void Reset()
		{
			EndFrame();
			held = false;
			keyUp = KeyCode.None;
			pointer = new Vector2(0, 0);
			acceleration = Vector3.zero;
			axes.Clear();
		}
	}

	public static class Time
	{
		internal static double now, sinceLoad;
		public static float time { get { return (float)now; } }
		public static float deltaTime { get; private set; }
		public static float timeSinceLevelLoad { get { return (float)sinceLoad; } internal set { sinceLoad = value; } }
		public static int frameCount { get; private set; }

		internal static void Advance(float dt) { deltaTime = dt; now += dt; sinceLoad += dt; frameCount++; }
		internal static void Reset() { now = sinceLoad = 0; deltaTime = 0; frameCount = 0; }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 800;
		public static int height { get; internal set; } = 480;
		public static ScreenOrientation orientation { get; set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get { return Host.scenes[loadedLevel].Key; } }
		public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.LinuxPlayer;

		// Takes effect at the start of the next frame. An index or name that is not in the build
		// is reported and ignored, as Unity does.
		public static void LoadLevel(int index)
		{
			if (index >= 0 && index < Host.scenes.Count) Host.pendingLevel = index;
			else Debug.Log("Scene " + index + " is not in the build");
		}
		public static void LoadLevel(string name) { LoadLevel(Host.scenes.FindIndex(s => s.Key == name)); }

		// There is no browser or process to leave here: both write a line to the console.
		public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL " + url); }
		public static void Quit() { Console.WriteLine("Application.Quit"); }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void Save() { }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Handheld
	{
		public static void Vibrate() { }
	}

	// Buttons answer a pointer that went down inside them this frame (GUI y runs from the top).
	public static class GUI
	{
		public static GUISkin skin;
		public static int depth;
		public static bool enabled = true;
		public static Color color, contentColor;

		internal static void Reset() { skin = null; enabled = true; depth = 0; }
		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
		public static void DrawTexture(Rect position, Texture image) { }
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) { }
		public static bool Button(Rect position, string text)
		{
			// The press alone counts as a click; Unity's button reports it when the pointer is
			// released over it.
			return enabled && Input.GetMouseButtonDown(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine { }

	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		/// <summary>
		/// The bounds are dropped; Unity keeps them in the public fields min and max.
		/// </summary>
		public RangeAttribute(float min, float max) { }
	}

	public class AndroidJavaObject { }
	public class AndroidJavaClass : AndroidJavaObject { }
}
