/*
 * Tracks damage to the player and runs the mission-failed flow. Enemies such as StillEnemy call
 * HealthReduce once per hit. Each hit shows a blood overlay, vibrates the device and shrinks the
 * health bar. At zero hits left it shows the failed dialog, destroys enemies and sets
 * Time.timeScale to 0. Update also fails the task when Gun.ammoNumber is 1. While failed, Update
 * handles the retry and main-menu buttons, which reset shared statics before loading a scene.
 */
using UnityEngine;
using Heyzap;

public class PlayerHealthScript : MonoBehaviour {
	/// <summary>
	/// Hits left before failing. It is static, so it survives Application.LoadLevel; Start sets it
	/// back to 10 on each level.
	/// </summary>
	public static int hitsLeft = 10;
	/// <summary>
	/// Static, so it keeps its value across scene loads; each fail flips it, switching between the
	/// two ad paths on successive fails.
	/// </summary>
	public static bool isad = true;
	static bool ads = true;
	public GameObject unityAds;
	public Transform[] blood;
	public GameObject health;
	public GameObject paused;
	private float playerHealthCounter;
	private int randomNumber;
	/// <summary>
	/// Refilled each Update, so HealthReduce destroys the enemies tagged "Enemy" as of the latest
	/// frame.
	/// </summary>
	GameObject[] Enemies;
	private bool isFailedGame;
	private bool isDestroy;
	public GameObject dia_missionFailed;
	public GameObject spnr;
	public Camera Cam;
	private RaycastHit hit;
	public AudioClip buttonClick;
	public GameObject button_level;
	public GameObject button_rest;
	public GameObject button_main;
	public Sprite initRes;
	public Sprite initMain;
	public Sprite pressRes;
	public Sprite pressMain;
	/// <summary>
	/// Start clears both flags on every scene load; TaskFail and HealthReduce set isGameOver.
	/// </summary>
	public static bool isGameOver;
	public static bool isGamecomplete;
// Use this for initialization
	void Start () 
	{
		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",HeyzapAds.FLAG_NO_OPTIONS);
		isGamecomplete = false;
		isGameOver = false;
		hitsLeft = 10;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// TaskFail resets Gun.ammoNumber to 0, so this fires once unless Gun sets it to 1 again.
		if(Gun.ammoNumber == 1)
		{
			TaskFail();
		}
		// Scene 4 also fails in Update once hitsLeft reaches 0, so it ends after ten hits, not on an
		// eleventh.
		if(Application.loadedLevel == 4 && hitsLeft == 0)
		{
			HealthReduce();
			health.SetActive(false);
		}
		Enemies = GameObject.FindGameObjectsWithTag ("Enemy");
		// Update still runs when Time.timeScale is 0, so the failed dialog's buttons keep working.
		if(isFailedGame)
			{
				Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
				if(Input.GetMouseButtonUp(0) && Physics.Raycast(ray,out hit))
				{
					if(hit.collider.gameObject == button_rest)
					{
						GamePlayButtons.dialogShow = true;
						paused.SetActive(true);
						button_rest.GetComponent<SpriteRenderer>().sprite = initRes;
						// Time scale and listener volume are global and persist through LoadLevel,
						// so they are restored before reloading, along with the static counters.
						Time.timeScale = 1;
						AudioListener.volume = 1;
						hitsLeft = 10;
						GamePlayScript.dieEnemy = 0;
						Gun.ammoNumber = 0;
						Application.LoadLevel(Application.loadedLevel);
					}
					if(hit.collider.gameObject == button_main)
					{
						GamePlayButtons.dialogShow = true;
						paused.SetActive(true);
						button_main.GetComponent<SpriteRenderer>().sprite = initMain;
						Time.timeScale = 1;
						AudioListener.volume = 1;
						hitsLeft = 10;
						GamePlayScript.dieEnemy = 0;
						Gun.ammoNumber = 0;
						Application.LoadLevel(0);
					}
				}
				if (Input.GetMouseButtonDown (0) && Physics.Raycast (ray,out hit)) 
				{
					 // The click plays on any press that hits a collider, not only on the two
					 // buttons.
					 audio.PlayOneShot(buttonClick);
					if(hit.collider.gameObject == button_rest)
					{
						button_rest.GetComponent<SpriteRenderer>().sprite = pressRes;
					}
					if(hit.collider.gameObject == button_main)
					{
						button_main.GetComponent<SpriteRenderer>().sprite = pressMain;
					}
				}
			}
	}
	public void TaskFail()
	{
		Gun.ammoNumber = 0;
		GamePlayButtons.dialogShow = false;
		AudioListener.volume = 0;
		// Alternates between the Heyzap interstitial and sending ShowInterstitial to the object
		// named "Admob".
		if(isad == true)
		{
			HZInterstitialAd.Show();
			print("heyzz");
			isad = false;
		}
		else
		{
			GameObject.Find("Admob").SendMessage("ShowInterstitial");
			isad = true;
		}
		dia_missionFailed.SetActive(true);
		paused.SetActive(false);
		button_rest.SetActive(true);
		button_main.SetActive(true);
		isGameOver = true;
		// Turning off the input controller stops player movement while the dialog is up.
		gameObject.GetComponent<FPSInputController>().enabled = false;
		isFailedGame = true;
		// Freezes scaled time, which also holds StillEnemy's WaitForSeconds coroutines until a
		// button restores it.
		Time.timeScale = 0;
	}
	/// <summary>
	/// One hit from an enemy. Ten hits take hitsLeft from 10 to 0; the eleventh shows the failed dialog.
	/// </summary>
	public void HealthReduce()
	{

		if(hitsLeft == 0)
		{
			GamePlayButtons.dialogShow = false;
			AudioListener.volume = 0;
			if(isad == true)
			{
				// Creates the object named "Admob" that TaskFail later looks up by name.
				GameObject admob = new GameObject("Admob");
				admob.AddComponent("AdmobInterstitial");
				GamePlayButtons.ads = false;
				isad = false;
				
			}
			else
			{
				unityAds.SetActive(true);
				isad = true;
			}
			dia_missionFailed.SetActive(true);
			paused.SetActive(false);
			button_rest.SetActive(true);
			button_main.SetActive(true);
			isGameOver = true;
			gameObject.GetComponent<FPSInputController>().enabled = false;
			spnr.SetActive(false);
			if(!isDestroy)
			{
				foreach (GameObject go in Enemies) {
					Destroy(go);
				}
			}
			isFailedGame = true;
			Time.timeScale = 0;
			// With isFailedGame set, the decrement below is skipped, so hitsLeft stays at -1 and this
			// branch cannot run twice.
			hitsLeft = -1;
		}
		// Random.Range with ints excludes the maximum, so the result is 0, 1 or 2.
		randomNumber = Random.Range(0,3);
		blood[randomNumber].gameObject.SetActive(true);
		Handheld.Vibrate();
		// Invoke runs on scaled time, so after a failing hit sets timeScale to 0, the overlay
		// stays until time resumes.
		Invoke( "clearBlood",0.2f);

		if(Application.loadedLevel == 2)
		{
			Debug.Log("There");
			// In scene 2 each hit takes 0.083 off the scale and moves the bar by 0.166, exactly
			// twice that; ten hits remove 0.83 of scale.
			health.transform.position = new Vector3(health.transform.position.x - 0.166f,health.transform.position.y ,health.transform.position.z);
			health.transform.localScale = new Vector3(health.transform.localScale.x - 0.083f,health.transform.localScale.y ,health.transform.localScale.z);
		}
		else
		{
			Debug.Log("Here");
			// Other scenes use 0.09 of scale and 0.18 of movement per hit, again a 2:1 ratio; ten
			// hits remove 0.9.
			health.transform.position = new Vector3(health.transform.position.x - 0.18f,health.transform.position.y ,health.transform.position.z);
			health.transform.localScale = new Vector3(health.transform.localScale.x - 0.09f,health.transform.localScale.y ,health.transform.localScale.z);
		}
		if(!isFailedGame)
			hitsLeft--;
	}
	void clearBlood()
	{
		// Turns off elements 0 to 3 whichever one was shown, so blood needs at least four entries.
		blood[0].gameObject.SetActive(false);
		blood[1].gameObject.SetActive(false);
		blood[2].gameObject.SetActive(false);
		blood[3].gameObject.SetActive(false);
	}
}
