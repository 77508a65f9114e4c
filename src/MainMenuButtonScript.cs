/*
 * Drives the main menu by casting a ray from cam through the pointer: a press swaps a button to
 * its pressed sprite, and a release runs its action and restores the normal sprite. Sound and
 * music choices are stored in PlayerPrefs as 0 for on and 1 for off, read back in Awake and
 * toggled from Update, with the static sound and music flags mirroring them. The help, settings
 * and exit dialogs each hide the menu buttons and score, and their closing buttons show them
 * again. Start creates an object named Admob only the first time it runs in the process, and
 * shareText sends a plain-text share intent through Android.
 */
using UnityEngine;
using System.Collections;

public class MainMenuButtonScript : MonoBehaviour {


	public TextMesh score;
	RaycastHit hit;
    public AudioClip buttonClick;
	public GameObject playButton ;
	public GameObject moreButton ;
	public GameObject shareButton ;
	public GameObject rateButton ;
	public GameObject musicButton ;
	public GameObject soundButton ;
	public GameObject yesButton ;
	public GameObject noButton ;
	public GameObject helpButton ;
	public GameObject doneButton ;
	public GameObject settingButton ;
	public GameObject btn;
	public GameObject tuch ;
	public GameObject myBest ;
	public GameObject dia_Exit ;
	public GameObject dia_Help ;
	public GameObject dia_setting ;
	public Sprite initPlay;
	public Sprite initShare;
	public Sprite initMore;
	public Sprite initRate;
	public Sprite pressPlay;
	public Sprite pressShare;
	public Sprite pressMore;
	public Sprite pressRate;
	public Sprite initHelp; 
	public Sprite pressHelp; 
	public Sprite initDone; 
	public Sprite pressDone;
	public Sprite initSetting;
	public Sprite pressSetting;

	public Camera cam ;
	public Camera maincamera ;
	public Sprite music1 ;
	public Sprite music2 ;
	public Sprite sound1 ;
	public Sprite sound2 ;
	private bool hitFinish ;
	bool dia = true ;
	AudioSource audioSource;
	
	private string appname = string.Empty;
	//Add your rate application link here....
	private string applink = "Have a look at Modern Police Sniper \nhttps://play.google.com/store/apps/details?id=com.solvivo.modernpolicesniper.shootinggame" ;
	
	//awake has been used so that the initial menu sprites does not collapse
	//This is basic for first time user
		//Turn off sounds
		void Awake()
		{


			// PlayerPrefs returns 0 for a missing key, so a first launch starts with sound on.
			// AudioListener.pause silences every source that does not ignore it.
			if(PlayerPrefs.GetInt ("sound") == 0){
				AudioListener.pause = false ;
				soundButton.GetComponent<SpriteRenderer>().sprite = sound1 ;
				sound = true ;
			}else {
				AudioListener.pause = true ;
				soundButton.GetComponent<SpriteRenderer>().sprite  = sound2 ;
				sound = false ;
			}


		//Turn off musics 
			if (PlayerPrefs.GetInt ("music") == 0) {
				// Music is only the main camera's AudioSource volume, so it can be muted while
				// other sounds stay on, and the reverse.
				musicButton.GetComponent<SpriteRenderer>().sprite = music1 ;
				maincamera.audio.volume = 1.0f ;
				music = true ;
			} else {
				musicButton.GetComponent<SpriteRenderer>().sprite = music2 ;
				maincamera.audio.volume = 0.0f ;
				music = false ;
			}
		}

    //Just checks whether admob is has been called or not
    private static bool ads;

	void Start () {

        // The static flag survives scene loads, so returning to the menu does not create a second
        // Admob object. The AdmobInterstitial script is attached by its string name.
        if (ads)
        {
        }
        else {
            GameObject admob = new GameObject("Admob");
            admob.AddComponent("AdmobInterstitial"); 
            ads = true;
        }

		// Resets the global timeScale so the menu runs at normal speed whatever scene loaded it.
		Time.timeScale = 1;
       
        // Shows the stored highScore, which is 0 when none has been saved.
        score.text = "" + PlayerPrefs.GetInt("highScore");
	}

	// Update is called once per frame
	private static bool music = true ;
	private static bool sound = true ;
	void Update () {
		// Set every frame so the main camera's music keeps playing even while the sound toggle has
		// AudioListener paused.
		maincamera.GetComponent<AudioSource>().ignoreListenerPause = true ;
		//Pop-up appears while pressing back button
		if (Input.GetKeyDown(KeyCode.Escape) && dia) {
			dia_Exit.SetActive(true);
			playButton.SetActive(false);
			moreButton.SetActive(false);
			shareButton.SetActive(false);
			rateButton.SetActive(false);
			musicButton.SetActive(false);
			settingButton.SetActive(false);
			helpButton.SetActive(false);
			soundButton.SetActive(false);
			myBest.SetActive(false);
			score.gameObject.SetActive(false);
		}
		Ray ray = cam.ScreenPointToRay(Input.mousePosition);
		// The click sound plays on release for any collider hit, and each button check below is
		// independent of the others.
		if (Input.GetMouseButtonUp(0))
		{
			if (Physics.Raycast(ray, out hit))
			{
                audio.PlayOneShot(buttonClick);
				if (hit.collider.gameObject == playButton) {
					playButton.GetComponent<SpriteRenderer>().sprite = initPlay ;

					Application.LoadLevel (Application.loadedLevel + 1);
				}
				if (hit.collider.gameObject == moreButton) {
					moreButton.GetComponent<SpriteRenderer>().sprite = initMore;
					Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000");
				}
				if (hit.collider.gameObject == soundButton) {
					// sound holds the current state. A tap while on pauses the listener and stores
					// 1, and a tap while off resumes it and stores 0, with the sprite swapped to
					// match.
					if(sound ==  true) {
						Debug.Log("Sound2") ;
						AudioListener.pause =true ;
						PlayerPrefs.SetInt ("sound",1);
						soundButton.GetComponent<SpriteRenderer>().sprite = sound2 ;
						sound = false ;
					}else {
						Debug.Log("Sound1") ;
						
						AudioListener.pause = false ;
						PlayerPrefs.SetInt ("sound",0);
						soundButton.GetComponent<SpriteRenderer>().sprite = sound1 ;
						sound = true ;
					
					}
				}
                if (hit.collider.gameObject == musicButton)
                {
					// Same toggle for music, applied as volume 0 or 1 on the main camera's audio.
					if (music == true) {
						Debug.Log("Music2") ;
						maincamera.audio.volume = 0f ;
						PlayerPrefs.SetInt("music",1) ;
						musicButton.GetComponent<SpriteRenderer>().sprite = music2 ;
						music = false ;
					} else {
						Debug.Log("Music1") ;
						maincamera.audio.volume = 1f ;
						PlayerPrefs.SetInt ("music",0);
						musicButton.GetComponent<SpriteRenderer>().sprite = music1 ;
						music = true ;
					}
				}
				if (hit.collider.gameObject == rateButton) {
					rateButton.GetComponent<SpriteRenderer>().sprite = initRate ;
					string url = "market://details?id=com.solvivo.modernpolicesniper.shootinggame";
					Application.OpenURL(url) ;
				}
				if (hit.collider.gameObject == shareButton) {
					shareButton.GetComponent<SpriteRenderer>().sprite = initShare ;
					shareText ();
				}
				// Help and settings both hide every menu button and the score behind their dialog
				// and clear dia; done, btn and tuch reverse this.
				if (hit.collider.gameObject == helpButton) {
					helpButton.GetComponent<SpriteRenderer>().sprite = initHelp ;
					dia_Help.SetActive(true);
					playButton.SetActive(false);
					moreButton.SetActive(false);
					shareButton.SetActive(false);
					rateButton.SetActive(false);
					helpButton.SetActive(false);
					settingButton.SetActive(false);
					musicButton.SetActive(false);
					soundButton.SetActive(false);
					myBest.SetActive(false);
					score.gameObject.SetActive(false);
					dia = false ;
                }
				if (hit.collider.gameObject == settingButton) {
					settingButton.GetComponent<SpriteRenderer>().sprite = initSetting ;
					dia_setting.SetActive(true);
					playButton.SetActive(false);
					moreButton.SetActive(false);
					shareButton.SetActive(false);
					rateButton.SetActive(false);
					settingButton.SetActive(false);
					helpButton.SetActive(false);
					musicButton.SetActive(false);
					soundButton.SetActive(false);
					myBest.SetActive(false);
					score.gameObject.SetActive(false);
					dia = false ;
				}

				// doneButton closes only the help dialog; the settings dialog is closed by btn or
				// tuch.
				if (hit.collider.gameObject == doneButton) {
					doneButton.GetComponent<SpriteRenderer>().sprite = initDone ;
					dia_Help.SetActive(false);
					playButton.SetActive(true);
					moreButton.SetActive(true);
					shareButton.SetActive(true);
					rateButton.SetActive(true);
					helpButton.SetActive(true);
					settingButton.SetActive(true);
					musicButton.SetActive(true);
					soundButton.SetActive(true);
					myBest.SetActive(true);
					score.gameObject.SetActive(true);
					dia = true ;
				}
				if (hit.collider.gameObject == yesButton) {
					Application.Quit(); 
				}
				// noButton closes the exit dialog and restores the menu without touching dia,
				// since opening that dialog never cleared it.
				if (hit.collider.gameObject == noButton) {
					dia_Exit.SetActive(false);
					playButton.SetActive(true);
					moreButton.SetActive(true);
					shareButton.SetActive(true);
					rateButton.SetActive(true);
					musicButton.SetActive(true);
					helpButton.SetActive(true);
					settingButton.SetActive(true);
					soundButton.SetActive(true);
					myBest.SetActive(true);
					score.gameObject.SetActive(true);
				}

				// btn and tuch both close settings and differ only in the value stored under
				// setting: 1 for btn and 0 for tuch.
				if (hit.collider.gameObject == btn) {
					dia_setting.SetActive(false);
					playButton.SetActive(true);
					moreButton.SetActive(true);
					shareButton.SetActive(true);
					rateButton.SetActive(true);
					musicButton.SetActive(true);
					helpButton.SetActive(true);
					settingButton.SetActive(true);
					soundButton.SetActive(true);
					myBest.SetActive(true);
					score.gameObject.SetActive(true);
					dia = true ;
					PlayerPrefs.SetInt("setting",1) ;
				}
				if (hit.collider.gameObject == tuch) {
					dia_setting.SetActive(false);
					playButton.SetActive(true);
					moreButton.SetActive(true);
					shareButton.SetActive(true);
					rateButton.SetActive(true);
					musicButton.SetActive(true);
					helpButton.SetActive(true);
					settingButton.SetActive(true);
					soundButton.SetActive(true);
					myBest.SetActive(true);
					score.gameObject.SetActive(true);
					dia = true ;
					PlayerPrefs.SetInt("setting",0) ;
				}
			}
		}
		// menu buttons press state
		if (Input.GetMouseButtonDown(0))
		{
			// Press handling only swaps sprites, and the sound and music buttons get no pressed
			// sprite. The matching action waits for the release branch above, which restores the
			// normal sprite.
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.collider.gameObject == playButton)
				{
					playButton.GetComponent<SpriteRenderer>().sprite = pressPlay ;

				}
				if (hit.collider.gameObject == moreButton)
				{
					moreButton.GetComponent<SpriteRenderer>().sprite = pressMore;
				}
				if (hit.collider.gameObject == rateButton)
				{
					rateButton.GetComponent<SpriteRenderer>().sprite = pressRate;
				}
				if (hit.collider.gameObject == settingButton)
				{
					settingButton.GetComponent<SpriteRenderer>().sprite = pressSetting;
				}
				if (hit.collider.gameObject == helpButton)
				{
					helpButton.GetComponent<SpriteRenderer>().sprite = pressHelp;
				}
				if (hit.collider.gameObject == doneButton)
				{
					doneButton.GetComponent<SpriteRenderer>().sprite = pressDone;
				}
				if (hit.collider.gameObject == shareButton)
				{
					shareButton.GetComponent<SpriteRenderer>().sprite = pressShare;
				}
			}

		}
	}
	
	//Delay while playing next scenario
	IEnumerator PlayDelay() {
		yield return new WaitForSeconds(0.5f);
		hitFinish = true ;
	}
	
	//Share link
	
	public void shareText()
	{
		// Builds an ACTION_SEND intent of type text/plain, with appname as the subject and applink
		// as the body, then starts it from Unity's current activity. Every call goes through the
		// Android Java bridge, so this only works in an Android build.
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), appname);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), applink);
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);
	}
}
