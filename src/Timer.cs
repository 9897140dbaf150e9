/*
 * Measures the seconds since level load, minus the time spent paused, counted from a start point
 * that can be moved. Start or reset must run before use, because the fields begin at -1. Toggle
 * turns it into a repeating tick: it returns true each time timeDelay more seconds have passed
 * since the last true, and false while paused.
 */
using UnityEngine;

public class Timer : MonoBehaviour {
	bool isStarted;
	bool isPaused;
	float timeDelay;
	double start = -1;
	double startTime = -1;
	double seconds = -1;
	double start_paused_seconds = -1;
	double paused_seconds = -1;

	public void reset() 
	{
		isStarted = false;
		start_paused_seconds = 0;
		paused_seconds = 0;
		isPaused = false;
		start = Time.timeSinceLevelLoad;
		startTime = 0;

	}
	public void Start() 
	{
		reset();
		startTime = 0;
		start = Time.timeSinceLevelLoad;
		isStarted = true;
		isPaused = false;
	}
	public void pause() 
	{
		start_paused_seconds = Time.timeSinceLevelLoad;
		isPaused = true;
	}
	public void resume() 
	{
		isPaused = false; 
		paused_seconds += Time.timeSinceLevelLoad - start_paused_seconds;
	}
	public void SetTimeDuration(float t){
			timeDelay = t;
		}
	public void Increment(float t) 
	{
		// Moving start later shortens the elapsed time, and if start passes the current time the
		// timer resets.
		start += t;
		if ( start > Time.timeSinceLevelLoad)
			reset();
	}

	public void Decrement(float t) 
	{
		start -= t;
		if (start > Time.timeSinceLevelLoad)
			reset();
	}
	public int GetElapsedTime() 
	{
		if (!isPaused) 
		{
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			return (int)seconds;
		}
		// While paused, returns the value stored by the last unpaused call.
		return (int)seconds; 
	}

	public float GetElapsedSeconds() 
	{
		if (!isPaused) 
		{
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			return (float)seconds;
		}
		return (float)seconds;
	}
	
	
	public bool Toggle(){
		if (!isPaused) 
		{
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			// For example, with timeDelay 2.2, the first true comes at an elapsed time of 2.2 or
			// later, say 2.3. startTime then becomes 2.3, so the next true comes at 4.5.
			if(seconds - startTime >= timeDelay){
				startTime = seconds;
				return true;
			}
			return false;
		}
		return false;
	}
}
