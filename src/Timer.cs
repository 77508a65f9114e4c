using UnityEngine;

public class Timer : MonoBehaviour {
	private bool isStarted; // mark if the timer is started or not
	private bool isPaused; // mark if the timer is paused or not
	
	/// <summary>
	/// The -1 values mean unset; reset replaces them with 0 and the current level time.
	/// </summary>
	private double start = -1; // time since level load when the timer started
	private double startTime = -1;
	private double seconds = -1; // elapsed timer seconds since the timer started
	private float timeDelay; // time need to wait after the timer is started
	
	private double start_paused_seconds = -1;
	private double paused_seconds = -1; // the accumulated seconds of the timer during pause 
	GameObject TimeForDisplay;
	TextMesh TM;
	void Start ()
	{
		TimeForDisplay = gameObject;
		TM = TimeForDisplay.GetComponent<TextMesh>();
	}
	public void reset()
	{
		isStarted = false;
		start_paused_seconds = 0;
		paused_seconds = 0;
		isPaused = false;
		start = Time.timeSinceLevelLoad;
		startTime = 0;
	}
	void Update () 
	{
		if(!Toggle())
		{
			int timer = (int)seconds;
			TM.text = timer+"Seconds";
		}
	}
	public void pause()
	{
		start_paused_seconds = Time.timeSinceLevelLoad;
		isPaused = true;
	}
	public void resume()
	{
		isPaused = false;
		// Adds the pause length. A pause from 10 s to 14 s adds 4 s, so elapsed time skips it.
		paused_seconds += Time.timeSinceLevelLoad - start_paused_seconds;
	}
	public void SetTimeDuration(float t)
	{
		this.timeDelay = t;
	}
	
	public void Increment(float t)
	{
		this.start += t;
		// Moving the start past the current time would give negative elapsed time, so the timer
		// restarts.
		if(this.start > Time.timeSinceLevelLoad)
			reset();
	}
	
	public void Decrement(float t)
	{
		this.start -= t;
		if(this.start < 0)
			reset();
	}
	
	public int GetElapsedTime()
	{
		if(!isPaused)
		{
			this.seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			return (int)this.seconds;
		}
		return (int)this.seconds;		
	}
	
	public float GetElapsedSeconds()
	{
		if(!isPaused)
		{
			this.seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			return (float)this.seconds;
		}
		return (float)this.seconds;		
	}
	/// <summary>
	/// Returns true once per timeDelay seconds. With delay 2 and last mark 3, it fires at 5 and the
	/// mark moves to 5.
	/// </summary>
	public bool Toggle()
	{
		if(!isPaused)
		{
		this.seconds = Time.timeSinceLevelLoad - start - paused_seconds;
		if(this.seconds - startTime >= timeDelay)
		{
			startTime = this.seconds;
			return true;
		}
		return false;
		}
		return false;
	}
}
