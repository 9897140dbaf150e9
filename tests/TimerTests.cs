/*
 * Drives Timer and GameTimer components frame by frame. The tests check that paused time is left
 * out, when Toggle fires for a duration, and how Increment and Decrement change the elapsed time.
 */
using UnityEngine;
using Xunit;

// GameTimer and Timer on components, advanced by frames.
public class TimerTests : Play
{
	[Fact]
	public void TimerLeavesOutPausedTimeAndTogglesOncePerDuration()
	{
		Timer timer = new GameObject("timer").AddComponent<Timer>();
		timer.SetTimeDuration(2.2f);
		Host.Frame();
		Run(2);
		timer.pause();
		Run(5);
		Assert.False(timer.Toggle());
		timer.resume();
		Run(1);
		// The 2 seconds before the pause plus 1 after it give 3, and the 5 paused seconds are left
		// out.
		Assert.Equal(3, timer.GetElapsedTime());
		int fired = 0;
		for (int i = 0; i < 300; i++)
		{
			Host.Frame();
			if (timer.Toggle()) fired++;
		}
		Assert.Equal(5, fired);
	}

	[Fact]
	public void TimerIncrementResetsPastNowAndDecrementAddsToElapsed()
	{
		Timer timer = new GameObject("timer").AddComponent<Timer>();
		Host.Frame();
		Run(5);
		timer.Increment(2);
		Assert.Equal(3, timer.GetElapsedTime());
		timer.Increment(10);
		// Increment past the elapsed time brings it to 0, while Decrement adds to it: 4 + 1 is 5,
		// and 5 + 100 is 105.
		Assert.Equal(0, timer.GetElapsedTime());
		Run(4);
		timer.Decrement(1);
		Assert.Equal(5, timer.GetElapsedTime());
		timer.Decrement(100);
		Assert.Equal(105, timer.GetElapsedTime());
	}

	[Fact]
	public void GameTimerCountsLikeTimer()
	{
		GameTimer timer = new GameObject("GameTimer").AddComponent<GameTimer>();
		timer.enabled = false;
		timer.SetTimeDuration(10);
		timer.StartTime();
		Run(4);
		timer.Pause();
		Run(3);
		timer.Resume();
		Run(2);
		Assert.Equal(6, timer.GetElapsedTime());
		// At 6 of a 10-second duration Toggle is false. At 10.1 it fires once, and an immediate
		// second call is false again.
		Assert.False(timer.Toggle());
		Run(4.1f);
		Assert.True(timer.Toggle());
		Assert.False(timer.Toggle());
		timer.Increment(20);
		Assert.Equal(0, timer.GetElapsedTime());
		Run(3);
		timer.Decrement(50);
		Assert.Equal(53, timer.GetElapsedTime());
	}
}
