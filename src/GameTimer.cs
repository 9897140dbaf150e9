/*
 * Counts the seconds of a timed run, leaving out paused spans, and ends the run once the set
 * duration passes. SetTimeDuration sets the limit, StartTime resets the count and starts it, and
 * Pause and Resume mark spans that are later subtracted. Each OnGUI call draws the elapsed/limit
 * label and calls Toggle. When the limit is reached while the game is not over, it sends
 * SetGameOverWithCrash(2) to the object tagged GamePlay.
 */
using UnityEngine;



public class GameTimer 
	: MonoBehaviour
{		
	public bool isComplete=true;
	
	/// <summary>
	/// Static copy of the elapsed seconds, refreshed on every OnGUI call.
	/// </summary>
	public static int UniversalTime;
	
	/// <summary>
	/// Level time at which counting began; Increment and Decrement move it.
	/// </summary>
	double start;
	private double startTime;
	private double seconds; 
	bool isStarted;
	
	double start_paused_seconds;
	double paused_seconds;
	public bool isPaused;
	
	float timeDelay;
	float offsetx;
	
	public Texture2D texture_gameplay_timebar_clock;
	public Texture2D texture_gameplay_timebar;
	public Texture2D texture_gameplay_timerbar_back;
	Rect timebar_rect;
	
	public GUISkin TimerShow;
	/// <summary>
	/// Loads resources in Awake, since the engine allows no loading in a constructor.
	/// </summary>
	void Awake() 
	{
		texture_gameplay_timebar_clock=(Texture2D)Resources.Load("GamePlay/timebar_clock", typeof(Texture2D));
		texture_gameplay_timebar=(Texture2D)Resources.Load("GamePlay/timebar", typeof(Texture2D));
		texture_gameplay_timerbar_back=(Texture2D)Resources.Load("GamePlay/timebar_back", typeof(Texture2D));
		TimerShow=(GUISkin)Resources.Load("GUISkins/Game Play/TimerSkin", typeof(GUISkin));
		timebar_rect= new Rect(Utils.getX (522), Utils.getY (22), Utils.getX (texture_gameplay_timebar.width), Utils.getX (texture_gameplay_timebar.height));
		
	}
	
	public void ResetTime()
	{
		
		timebar_rect.width=Utils.getX (texture_gameplay_timebar.width);
		start=Time.timeSinceLevelLoad;
	}
	
	void OnGUI()
	{
		GUI.depth=2;
		GUI.skin=TimerShow;
		TimerShow.label.fontSize=(int)Utils.getX(25f);
		
		TimerShow.label.normal.textColor=Color.cyan;
		UniversalTime=(int)seconds;
		
		if(isComplete)
		{
			
			
			// Mode 1 shows the limit as /200 and other modes show /100; no label is drawn when
			// MaxEarning is 2.
			if(PlayerPrefs.GetInt("Mode")==1 && PlayerPrefs.GetInt("MaxEarning")!=2)
			{
				
				GUI.Label(new Rect(Utils.getX(90f), Utils.getY(70f),  Utils.getX(100f), Utils.getY(60f)), string.Empty+(int)seconds+"/200");
				GUI.Label(new Rect(Utils.getX(20f), Utils.getY(70f),  Utils.getX(100f), Utils.getY(60f)), " Time");
				
			}
			else if (PlayerPrefs.GetInt("MaxEarning")!=2) {
				GUI.Label(new Rect(Utils.getX(90f), Utils.getY(70f),  Utils.getX(100f), Utils.getY(60f)), string.Empty+(int)seconds+"/100");
				GUI.Label(new Rect(Utils.getX(20f), Utils.getY(70f),  Utils.getX(100f), Utils.getY(60f)), " Time");
			}
			
		}
		
		// Setting isComplete to false hides the label after the timeout.
		if(Toggle() && GamePlayScript.isGameOver == false) {
			isComplete=false;
			GameObject.FindGameObjectWithTag("GamePlay").SendMessage("SetGameOverWithCrash",2);
			
		}
		
		
	}
	
	
	
	
	
	public void reset()
	{
		ResetTime();
		isStarted = false;
		isPaused = false;
		start_paused_seconds=0;
		paused_seconds=0;
		
		start = Time.timeSinceLevelLoad;
		startTime=0;
		
	}
	
	public void StartTime()
	{
		
		reset();
		
		startTime=0;
		start=Time.timeSinceLevelLoad;
		
		isStarted=true;
	}
	
	public void Pause()
	{
		start_paused_seconds=Time.timeSinceLevelLoad;
		isPaused=true;
	}
	
	/// <summary>
	/// Pausing at 30 s and resuming at 40 s adds 10, so at 50 s the elapsed time is 50 - 0 - 10 =
	/// 40.
	/// </summary>
	public void Resume()
	{
		isPaused=false;
		paused_seconds+=Time.timeSinceLevelLoad-start_paused_seconds;

	}
	
	
	
	/// <summary>
	/// offsetx is the bar width per second: a 200-pixel bar with a limit of 100 gives 2.
	/// </summary>
	public  void SetTimeDuration(float t)
	{
		timeDelay=t;
		offsetx=texture_gameplay_timebar.width/timeDelay;
	}
	
	/// <summary>
	/// Moving start later by t takes t seconds off the elapsed time; if start would lie in the
	/// future, the timer resets.
	/// </summary>
	public void Increment(float t)
	{
		start+=t;
		
		if(start>Time.timeSinceLevelLoad)
		{
			reset();
		}
	}
	
	public void Decrement(float t)
	{
		start-=t;
		if(start>Time.timeSinceLevelLoad)
		{
			reset();
		}
	}
	
	
	/// <summary>
	/// While paused, this returns the last value computed.
	/// </summary>
	public int GetElapsedTime()
	{
		if(!isPaused)
		{
			
			seconds = Time.timeSinceLevelLoad - start-paused_seconds;
			return (int) seconds;
		}
		return (int) seconds;
	}
	
	/// <summary>
	/// Returns true once per timeDelay of unpaused time. With a delay of 100 it fires at 100 s,
	/// moves startTime to that point, and could next fire at 200 s.
	/// </summary>
	public  bool Toggle()
	{
		if(!isPaused)
		{
			
			seconds = Time.timeSinceLevelLoad - start-paused_seconds;
			
			
			if((seconds-startTime)>=timeDelay)
			{
				startTime=seconds;
				return true;
			}
			
			return false;
		}
		return false;
	}
}
