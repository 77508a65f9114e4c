/*
 * Runs the main menu. Awake applies the saved sound and music settings to AudioListener.pause, the
 * camera volume and the toggle sprites. Sound and Music flip static flags and save them, with 0
 * meaning on. Escape asks an object named Admob to show an interstitial and swaps the main canvas
 * for the exit canvas; No reverses the swap and Yes quits.
 */
using UnityEngine;
using UnityEngine.UI;

public class main : MonoBehaviour
{
	public AudioClip buttonClick;
	private static bool ads = false;
	public Button musicButton, soundButton;
	public GameObject can_Exit, can_Main;
	public Camera maincamera;
	public Sprite music1,music2;
	public Sprite sound1,sound2;
	bool hitFinish;
	AudioSource audioSource;
	string appname  = string.Empty;
	string applink = "Police Sniper "+"\n"+  "https://play.google.com/store/apps/details?id=com.example.modernpolicesniper.shootinggame";
	bool dia = true;
	/// <summary>
	/// Static, so the value survives scene loads, but Awake always overwrites it from PlayerPrefs.
	/// </summary>
	private static bool music = true;
	private static bool sound = true;
	void Awake ()
	{		
		// A saved 0, or a missing key, means sound on: the listener is unpaused and the on sprite
		// is shown.
		if (PlayerPrefs.GetInt ("sound") == 0) {
			AudioListener.pause = false;
			soundButton.image.sprite = sound1;
			sound = true;
		
		} else {
			AudioListener.pause = true;
			soundButton.image.sprite = sound2;
			sound = false;
		
		}
		if (PlayerPrefs.GetInt ("music") == 0) {
			musicButton.image.sprite = music1;
			maincamera.audio.volume = 1;
			music = true;
			
		} else {
			musicButton.image.sprite = music2;
			maincamera.audio.volume = 0;
			music = false;
			
		}
	}

	void Start()
	{	
		// Resets the time scale, so a value of 0 left by an earlier scene cannot freeze this menu.
		Time.timeScale = 1;
	}
	
	 
	
	
	
	public void Play()
	{
		// Loads the next scene in build order; from index 0 it loads index 1.
		Application.LoadLevel (Application.loadedLevel + 1);
	} 
	public void More()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}
	public void Share()
	{
		shareText();
	}
	
	public void Rate()
	{
		string url = "market://details?id=" + "com.example.modernpolicesniper.shootinggame";
		Application.OpenURL(url);
	}
	public void Sound()
	{
		if (sound) {
			Debug.Log("Sound2");
			AudioListener.pause = true;
			PlayerPrefs.SetInt("sound",1);
			soundButton.image.sprite = sound2;
			sound = false;
		} else {				
			Debug.Log("Sound1");
			AudioListener.pause = false;
			PlayerPrefs.SetInt("sound",0);
			soundButton.image.sprite = sound1;
			sound = true;
		}
	
	}
	
	public void Music()
	{
		if (music) {
			Debug.Log("Music2");
			maincamera.audio.volume = 0;
			PlayerPrefs.SetInt("music",1);
			musicButton.image.sprite = music2;
			music = false;
		} else {				
			Debug.Log("Music1");
			maincamera.audio.volume = 1;
			PlayerPrefs.SetInt("music",0);
			musicButton.image.sprite = music1;
			music = true;
		}			
	}
	public void Yes()
	{
		Application.Quit();
	}
	
	public void No()
	{
		can_Exit.SetActive(false);
		can_Main.SetActive(true);
		dia=true;
	}
	void Update()
	{

		// Set every frame so camera music keeps playing while Sound pauses the listener. Music is
		// muted only through volume.
		maincamera.GetComponent<AudioSource> ().ignoreListenerPause = true;


		if(Input.GetKeyDown(KeyCode.Escape))
		{		
			// The message goes out on every Escape press. dia makes the canvas swap happen once,
			// until No sets it again.
			GameObject.Find("Admob").SendMessage("ShowInterstitial");
			if(dia)
			{
				can_Main.SetActive(false);
				can_Exit.SetActive(true);
				dia=false;
				
			}
			
		}
	}

	
	
	/// <summary>
	/// Builds an Android ACTION_SEND plain-text intent, with appname as the subject and applink as
	/// the text. It starts the intent through the Java bridge from the current Unity activity.
	/// </summary>
	public void shareText()
	{
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent",new object[0]);
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), appname);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), applink);
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);
	
	}
}
