/*
 * Runs the in-game pause menu by casting a ray from this object's camera through the pointer and
 * comparing the hit object with the assigned buttons. Escape, or a release on the pause button,
 * shows an ad, opens the pause dialog, disables the player's FPSInputController and sets
 * Time.timeScale to 0. The resume, restart and main-menu buttons undo that state, and the last two
 * also load a scene. The public static flags keep their values across scene loads, which is why
 * Start resets two of them.
 */
using UnityEngine;

public class GamePlayButtons : MonoBehaviour {

    RaycastHit hit;

    public GameObject unityAds;
    public GameObject pauseButton;
    public AudioClip buttonClick;

    Camera Cam;
    /// <summary>
    /// Must be true for Escape or the pause button to open the dialog. Opening it clears the flag,
    /// and only the resume, restart and main-menu branches set it back, so after Start pausing
    /// stays blocked until the flag is set true.
    /// </summary>
    public static bool dialogShow;
    public GameObject player;
    public GameObject dia_pause;
    public GameObject dia_missionfailed;
    public GameObject dia_missioncomp;
    public Sprite initPause;
    public Sprite initRes;
    public Sprite initResume;
    public Sprite initMain;
    public Sprite pressPause;
    public Sprite pressRes;
    public Sprite pressResume;
    public Sprite pressMain;
    public GameObject button_res;
    public GameObject button_rest;
    public GameObject button_main;
    public static bool isGamePaused;
	void Start () {
        UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        // transform.camera is the Camera on this same GameObject, so the script has to sit on the
        // camera that the button rays come from.
        Cam = transform.camera;
        isGamePaused = false;
        dialogShow = false;
	}
	
    /// <summary>
    /// Alternates the ad source on each pause: true shows a Unity Ads ad and becomes false, while
    /// false sends ShowInterstitial to the object named Admob and becomes true. Because the flag is
    /// static, the turn carries over between levels.
    /// </summary>
    public static bool ads = true;
    /// <summary>
    /// False while the pause dialog is open and true during play; every branch below keeps that
    /// pairing.
    /// </summary>
    public static bool ispaused = true;
	// Update is called once per frame
	void Update () {
        // Escape is checked outside the game-over and game-complete guard below, so it can still
        // open the pause dialog in those states whenever dialogShow is true.
        if (Input.GetKeyDown(KeyCode.Escape) && dialogShow)
        {
            player.GetComponent<FPSInputController>().enabled = false;
            ispaused = false;
            if (ads)
            {
                UnityEngine.Advertisements.Advertisement.Show();
                ads = false;
            }
            else
            {
                GameObject.Find("Admob").SendMessage("ShowInterstitial");
                ads = true;
            }
            dia_pause.SetActive(true);
            pauseButton.SetActive(false);
            button_main.SetActive(true);
            button_res.SetActive(true);
            button_rest.SetActive(true);
            dialogShow = false;
            Time.timeScale = 0;
            isGamePaused = true;
        }
        Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
        // Clicks on any button are ignored once PlayerHealthScript reports the game complete or
        // over.
        if (PlayerHealthScript.isGamecomplete == false && PlayerHealthScript.isGameOver == false)
        {
            // Actions run on release. The press branch further down only swaps in the pressed
            // sprite, and each action here restores the normal one.
            if (Input.GetMouseButtonUp(0))
            {
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.gameObject == pauseButton && dialogShow)
                    {
                        if (ads)
                        {
                            UnityEngine.Advertisements.Advertisement.Show();
                            ads = false;
                        }
                        else
                        {
                            GameObject.Find("Admob").SendMessage("ShowInterstitial");
                            ads = true;
                        }
                        pauseButton.GetComponent<SpriteRenderer>().sprite = initPause;
                        player.GetComponent<FPSInputController>().enabled = false;
                        ispaused = false;
                        pauseButton.SetActive(false);
                        dia_pause.SetActive(true);
                        button_main.SetActive(true);
                        button_res.SetActive(true);
                        button_rest.SetActive(true);
                        dialogShow = false;
                        Time.timeScale = 0;
                        isGamePaused = true;
                        print("paused started");
                    }
                    if (hit.collider.gameObject == button_res)
                    {
                        dialogShow = true;
                        pauseButton.SetActive(true);
                        button_res.GetComponent<SpriteRenderer>().sprite = initResume;
                        Time.timeScale = 1;
                        isGamePaused = false;
                        player.GetComponent<FPSInputController>().enabled = true;
                        ispaused = true;
                        dia_pause.SetActive(false);
                        button_main.SetActive(false);
                        button_res.SetActive(false);
                        button_rest.SetActive(false);
                    }
                    if (hit.collider.gameObject == button_rest)
                    {
                        dialogShow = true;
                        pauseButton.SetActive(true);
                        button_rest.GetComponent<SpriteRenderer>().sprite = initRes;
                        // timeScale is global and survives the reload, so it is set back to 1
                        // first. The static dieEnemy count is also cleared so the new run starts
                        // from 0.
                        Time.timeScale = 1;
                        player.GetComponent<FPSInputController>().enabled = true;
                        ispaused = true;
                        GamePlayScript.dieEnemy = 0;
                        Application.LoadLevel(Application.loadedLevel);
                    }
                    if (hit.collider.gameObject == button_main)
                    {
                        dialogShow = true;
                        pauseButton.SetActive(true);
                        button_main.GetComponent<SpriteRenderer>().sprite = initMain;
                        Time.timeScale = 1;
                        GamePlayScript.dieEnemy = 0;
                        player.GetComponent<FPSInputController>().enabled = true;
                        ispaused = true;
                        // Loads build index 0 after the same timeScale and dieEnemy resets as
                        // restart.
                        Application.LoadLevel(0);
                    }
                }
            }
            // menu buttons press state
            if (Input.GetMouseButtonDown(0))
            {
                if (Physics.Raycast(ray, out hit))
                {
                    // The click sound plays on press for any collider under the pointer, button or
                    // not.
                    audio.PlayOneShot(buttonClick);
                    if (hit.collider.gameObject == pauseButton)
                    {
                        pauseButton.GetComponent<SpriteRenderer>().sprite = pressPause;
                    }
                    if (hit.collider.gameObject == button_res)
                    {
                        button_res.GetComponent<SpriteRenderer>().sprite = pressResume;
                    }
                    if (hit.collider.gameObject == button_rest)
                    {
                        button_rest.GetComponent<SpriteRenderer>().sprite = pressRes;
                    }
                    if (hit.collider.gameObject == button_main)
                    {
                        button_main.GetComponent<SpriteRenderer>().sprite = pressMain;
                    }
                }
            }
        }
	}
}
