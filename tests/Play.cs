using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh stand-in with the example's scenes and drives them by frames.
public abstract class Play
{
	protected Play()
	{
		Host.Reset();
		Scenes.Register();
	}

	protected static void Load(int scene)
	{
		Application.LoadLevel(scene);
		Host.Frame();
	}

	protected static void Tap(float x, float y)
	{
		Host.PointerDown(new Vector2(x, y));
		Host.Frame();
		Host.PointerUp();
		Host.Frame();
	}

	// A tap at GUI coordinates of the 800x480 layout (y from the top).
	protected static void TapGui(float x, float y) { Tap(x, Screen.height - y); }

	protected static void Run(float seconds) { Host.Frames((int)Math.Round(seconds * 32)); }

	protected static string Output(Action action)
	{
		TextWriter old = Console.Out;
		StringWriter text = new StringWriter();
		Console.SetOut(text);
		try { action(); }
		finally { Console.SetOut(old); }
		return text.ToString();
	}
}
