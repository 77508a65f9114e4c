/*
 * Tracks the player's kill-based score for one level, saves a high score, and ends the level once
 * the score reaches that level's target. Each frame Update turns GamePlayScript.dieEnemy into
 * points and checks them against the target chosen by levelSelect. When the target is met, it
 * schedules the matching completion method (One to Fifteen) three seconds later through Invoke. A
 * completion method shows the mission-complete dialog and its buttons, shows an ad, disables
 * player input and stores the next level number under the "levels" key. Update also raycasts mouse
 * clicks against the dialog buttons to swap their sprites and load a scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/*
 * ScoreBoard and 
 * Sound Objects in the Enemy and Gun Objects.
 */
public class BulletHit : MonoBehaviour {

	public GameObject unityAds;

	
	// Hold the on Screen Bullet Hit Score.
	public int scoreUp;
	
	// To check if the player hits the finish or not!
	bool finishPoint;

	private static bool ads = true;

	/// <summary>
	/// Score Management
	/// </summary>
	#region Score

	// Holds the Score.
	public int score;
	/// <summary>
	/// Label text is written only by ScoreIncrease.
	/// </summary>
	public TextMesh scoreCal;
	
	// Sprites for the buttons.
	public Sprite initLevel;
	public Sprite pressLevel;
	public Sprite initMain;
	public Sprite pressMain;
	public Sprite initRes;
	public Sprite pressRes;
	
	/// <summary>
	/// Picks which kill target Update checks and which completion method it schedules. As a public
	/// field, Unity serializes it so it can be set in the Inspector.
	/// </summary>
	public LevelSelect levelSelect;

	public GameObject dia_missionComplete;
	public GameObject paused;



	GameObject[] Enemies;

	public bool isDestroy;
	public AudioClip audio_CompleteMission;

	#endregion


	public Camera Cam;
	RaycastHit hit;
	
	public AudioClip buttonClick;
	public GameObject button_level;
	public GameObject button_rest;
	public GameObject button_main;
	
	/// <summary>
	/// Starts true on each instance, and a scene load creates a new instance, so it is true again
	/// at the start of every level. One to Ten clear it so later queued Invokes do nothing.
	/// </summary>
	bool continueLevel = true;
	

	
	// Level Selection Script Check..
	public enum LevelSelect{
		
		Level1,
		Level2,
		Level3,
		Level4,
		Level5,
		Level6,
		Level7,
		Level8,
		Level9,
		Level10,
		Level11,
		Level12,
		Level13,
		Level14,
		Level15,
		};

    void Start()
    {
        // Starts Unity Ads for the Advertisement.Show calls in the completion methods. The second
        // argument, false, turns test mode off.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
    }

	void Update () {

		
		//Score Calculation Part.
		score = GamePlayScript.dieEnemy * 85;
		// Each kill is worth 85 points, so 3 kills give 255. PlayerPrefs.GetInt returns 0 for a
		// missing key, so the first positive score is saved. After that the key is only written
		// when the score grows past the stored value.
		if(score > PlayerPrefs.GetInt("highScore"))
		{
			PlayerPrefs.SetInt("highScore", score);
		}

		
		Enemies = GameObject.FindGameObjectsWithTag("Enemy");

		
		// For the Level, the Enemies needs to destroyed!
		// After the enemies are destroyed, player is shifted to the next level with "Level Complete" image.
		
		switch (levelSelect) {
			
		case LevelSelect.Level1:
			// While the target is met, this queues a new 3-second Invoke on every frame until the
			// completion method runs. The continueLevel guard inside that method, which no button
			// sets back, turns the extra calls into no-ops.
			if (score >= 85 && continueLevel) {
				Gun.ammoNumber = 2;

				Invoke("One",3f);
			}
			break;

		case LevelSelect.Level2:
		if (score >= 85 && continueLevel) {
			Gun.ammoNumber = 2;

			Invoke("Two",3f);
		}
		break;

		case LevelSelect.Level3:
		// 255 points is three kills. Level5 needs 170 (two kills), Level9 340 (four) and Level10
		// 510 (six).
		if (score >= 255 && continueLevel) {
			Gun.ammoNumber = 2;

			Invoke("Three",3f);
		}
		break;

		case LevelSelect.Level4:
		if (score >= 85 && continueLevel) {
			Gun.ammoNumber = 2;
			Invoke("Four",3f);
		}
		break;

		case LevelSelect.Level5:
		if (score >= 170 && continueLevel) {
			Gun.ammoNumber = 2;
			Invoke("Five",3f);
		}
		break;

		case LevelSelect.Level6:
		if (score >= 255 && continueLevel) {
			Gun.ammoNumber = 2;
			Invoke("Six",3f);

		}
		break;

		case LevelSelect.Level7:
		if (score >= 85 && continueLevel) {
			Gun.ammoNumber = 2;
			Invoke("Seven",3f);
		}
		break;

		case LevelSelect.Level8:
		if (score >= 85 && continueLevel) {
			Gun.ammoNumber = 2;
			Invoke("Eight",3f);
		}
		break;

		case LevelSelect.Level9:
		if (score >= 340 && continueLevel) {
			Gun.ammoNumber = 2;
			Invoke("Nine",3f);
		}
		break;

		case LevelSelect.Level10:
		if (score >= 510 && continueLevel) {
			Gun.ammoNumber = 2;
			Invoke("Ten",3f);
		}
		break;

		case LevelSelect.Level11:
		// 1445 points is 17 kills. From this level on, Gun.ammoNumber is left as it is when the
		// target is met.
		if (score >= 1445 && continueLevel) {
			
			Invoke("Eleven",3f);
		}
		break;

		case LevelSelect.Level12:
		if (score >= 1445 ) {

			Invoke("Twelve",3f);
		}
		break;
			

		case LevelSelect.Level13:
		if (score >= 1445 ) {
			
			Invoke("Thirteen",3f);
		}
		break;

		case LevelSelect.Level14:
		if (score >= 1445 ) {
			Invoke("Fourteen",3f);

		}
		break;

		case LevelSelect.Level15:
		if (score >= 1445 ) {
			
			Invoke("Fifteen",3f);
		}
		break;

		default:
			break;
			
		}
		
		
		
		
		// A single ray from the camera through the cursor serves both the release and the press
		// checks below. A click whose ray hits no collider does nothing.
		Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
		
		// A button's action runs on the frame the mouse button goes up over it. The press branch
		// further down only swaps in the pressed sprite.
		if(Input.GetMouseButtonUp(0)){
			if(Physics.Raycast(ray,out hit)){
				
				if(hit.collider.gameObject == button_level){
					
					button_level.GetComponent<SpriteRenderer>().sprite = initLevel;
					GamePlayButtons.dialogShow = true;
					// Completion methods from Ten on set timeScale to 0, so it is restored here
					// before the next scene loads.
					Time.timeScale = 1;
					dia_missionComplete.SetActive(false);
					button_level.SetActive(false);
					button_main.SetActive(false);
					button_rest.SetActive(false);
					
					
					// dieEnemy is static and survives the scene load. Without this reset, the new
					// level would start with the old kill count and could meet its target
					// immediately.
					GamePlayScript.dieEnemy = 0;
					// Loads the scene whose build index follows the current one, so levels must
					// sit in consecutive build order.
					Application.LoadLevel(Application.loadedLevel + 1);
					
				}
				
				if(hit.collider.gameObject == button_rest)
				{
					
					button_rest.GetComponent<SpriteRenderer>().sprite = initRes;
					Time.timeScale = 1;

					GamePlayScript.dieEnemy = 0;
					GamePlayButtons.dialogShow = true;
					// Reloads the current scene by build index, which also creates a fresh
					// BulletHit with continueLevel true.
					Application.LoadLevel(Application.loadedLevel);
				}
				
				if(hit.collider.gameObject == button_main)
				{
					// ChangeLevels.
					button_main.GetComponent<SpriteRenderer>().sprite = initMain;
					Time.timeScale = 1;
					
					GamePlayButtons.dialogShow = true;
					GamePlayScript.dieEnemy = 0;
					// Loads the scene at build index 0.
					Application.LoadLevel(0);
				}
				
			}
		}
		
		
		// A press only changes the sprite to its pressed version. The matching release branch
		// above puts the initial sprite back.
		if(Input.GetMouseButtonDown(0)){
			if(Physics.Raycast(ray,out hit)){
				
				if(hit.collider.gameObject == button_level){
					button_level.GetComponent<SpriteRenderer>().sprite = pressLevel;
					
				}
				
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
	
	void OnGUI()
	{
	}
	
	// For Enemy Bullets.
	void OnCollisionEnter(Collision col)
	{
		
		Debug.Log("col");
		// Matches the collider by GameObject name, not by tag. finishPoint is set here and cleared
		// again by the completion methods.
		if (col.collider.name == "finish") 
		{
			finishPoint = true;
		}
		
	}
	
	// for Player Bullet.
	void OnControllerColliderHit(ControllerColliderHit hit)
	{
		
		Debug.Log("hit");
		// Unity calls this when a CharacterController on this object hits a collider while moving.
		// The name check mirrors OnCollisionEnter.
		if (hit.collider.name == "finish") {
			finishPoint = true;
		}
	}
	
	public void ScoreIncrease(int a)
	{
		// Adds a to scoreUp, then writes the score field (the kill-based value from Update) into
		// the label as "Score : N".
		scoreUp= scoreUp+a;
		scoreCal.text = "Score : "+ score.ToString();
	}

	// Called when the level is cleared.
	public void One()
	{
		// Only the first queued call gets past this check, because it clears the flag straight
		// away.
		if(continueLevel)
		{
			continueLevel = false;
			dia_missionComplete.SetActive(true);
			
			
			// Enemy2 only starts its shooting sound while dialogShow is true, so clearing it stops
			// new enemy fire sounds once the dialog is up.
			GamePlayButtons.dialogShow = false;

			
			paused.SetActive(false);
			
			//Mission Complete show
			button_level.SetActive(true);
			button_main.SetActive(true);
			button_rest.SetActive(true);

			PlayerHealthScript.isGamecomplete = true;
			
			// Both branches show an interstitial by sending a message to a scene object named
			// Admob; if no object has that name, Find returns null and the call throws. The branch
			// only decides how GamePlayButtons.ads is flipped, so the flag alternates on each
			// completion.
			if (GamePlayButtons.ads) 
			{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = false;
			}
			else{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = true;
			}
			
			
			// Disables the FPSInputController component on this object while the dialog is shown.
			GetComponent<FPSInputController>().enabled = false;
			
			// Stores the next level number: One writes 2, Two writes 3, and so on up to Fourteen,
			// which writes 15.
			PlayerPrefs.SetInt("levels", 2);
			
			
			// Reset all the variables.
			finishPoint = false;
		}
	}

	public void Two()
	{
		if(continueLevel)
		{
			continueLevel = false;
			dia_missionComplete.SetActive(true);
			
			
			GamePlayButtons.dialogShow = false;

			
			paused.SetActive(false);
			
			//Mission Complete show
			button_level.SetActive(true);
			button_main.SetActive(true);
			button_rest.SetActive(true);

			PlayerHealthScript.isGamecomplete = true;

			if (GamePlayButtons.ads) 
			{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = false;
			}
			else{

				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = true;
			}
			
			
			GetComponent<FPSInputController>().enabled = false;
			
			PlayerPrefs.SetInt("levels", 3);
			
			
			// Reset all the variables.
			finishPoint = false;
		}
		
	}

	public void Three()
	{
		if(continueLevel)
		{
			continueLevel = false;
			dia_missionComplete.SetActive(true);
			
			
			GamePlayButtons.dialogShow = false;

			
			paused.SetActive(false);
			
			//Mission Complete show
			button_level.SetActive(true);
			button_main.SetActive(true);
			button_rest.SetActive(true);

			PlayerHealthScript.isGamecomplete = true;
			
			

			if (GamePlayButtons.ads) 
			{
				// Shows a Unity Ads ad on the default placement, relying on the initialization
				// done in Start.
				Advertisement.Show();
				GamePlayButtons.ads = false;
			}
			else{
				Advertisement.Show();
				GamePlayButtons.ads = true;
			}
			
			
			GetComponent<FPSInputController>().enabled = false;
			
			PlayerPrefs.SetInt("levels", 4);
			
			
			// Reset all the variables.
			finishPoint = false;
		}
		
	}
	
	
	public void Four()
	{
		if(continueLevel)
		{
			continueLevel = false;
			dia_missionComplete.SetActive(true);
			
			
			GamePlayButtons.dialogShow = false;

			
			paused.SetActive(false);
			
			//Mission Complete show
			button_level.SetActive(true);
			button_main.SetActive(true);
			button_rest.SetActive(true);
			PlayerHealthScript.isGamecomplete = true;

			if (GamePlayButtons.ads) 
			{
				Advertisement.Show();
				GamePlayButtons.ads = false;
			}
			else{
				Advertisement.Show();
				GamePlayButtons.ads = true;
			}
			
			
			GetComponent<FPSInputController>().enabled = false;
			
			PlayerPrefs.SetInt("levels", 5);
			
			
			// Reset all the variables.
			finishPoint = false;
		}
		
	}

	public void Five()
	{
		if(continueLevel)
		{
			continueLevel = false;
			dia_missionComplete.SetActive(true);
			
			
			GamePlayButtons.dialogShow = false;

			
			paused.SetActive(false);
			
			//Mission Complete show
			button_level.SetActive(true);
			button_main.SetActive(true);
			button_rest.SetActive(true);
			PlayerHealthScript.isGamecomplete = true;
			

			if (GamePlayButtons.ads) 
			{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				
				GamePlayButtons.ads = false;
			}
			else{

				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = true;
			}
			
			GetComponent<FPSInputController>().enabled = false;
			
			PlayerPrefs.SetInt("levels", 6);
			
			
			// Reset all the variables.
			finishPoint = false;
		}
		
	}

	public void Six()
	{
		if(continueLevel)
		{
			continueLevel = false;
			dia_missionComplete.SetActive(true);
			
			
			GamePlayButtons.dialogShow = false;

			
			paused.SetActive(false);
			
			//Mission Complete show
			button_level.SetActive(true);
			button_main.SetActive(true);
			button_rest.SetActive(true);
			PlayerHealthScript.isGamecomplete = true;
			

			if (GamePlayButtons.ads) 
			{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = false;
			}
			else
			{

				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = true;
			}
			
			
			GetComponent<FPSInputController>().enabled = false;
			
			PlayerPrefs.SetInt("levels", 7);
			
			
			// Reset all the variables.
			finishPoint = false;
		}
		
	}

	public void Seven()
	{
		if(continueLevel)
		{
			continueLevel = false;
			dia_missionComplete.SetActive(true);
			
			
			GamePlayButtons.dialogShow = false;

			
			paused.SetActive(false);
			
			//Mission Complete show
			button_level.SetActive(true);
			button_main.SetActive(true);
			button_rest.SetActive(true);
			PlayerHealthScript.isGamecomplete = true;
			

			if (GamePlayButtons.ads) 
			{
				Advertisement.Show();
				GamePlayButtons.ads = false;
			}
			else{
				Advertisement.Show();
				GamePlayButtons.ads = true;
			}
			
			
			GetComponent<FPSInputController>().enabled = false;
			
			PlayerPrefs.SetInt("levels", 8);
			
			
			// Reset all the variables.
			finishPoint = false;
		}
		
	}

	public void Eight()
	{
		if(continueLevel)
		{
			continueLevel = false;
			dia_missionComplete.SetActive(true);
			
			
			GamePlayButtons.dialogShow = false;

			
			paused.SetActive(false);
			
			//Mission Complete show
			button_level.SetActive(true);
			button_main.SetActive(true);
			button_rest.SetActive(true);
			PlayerHealthScript.isGamecomplete = true;
			

			if (GamePlayButtons.ads) 
			{
				Advertisement.Show();
				GamePlayButtons.ads = false;
			}
			else{
				Advertisement.Show();
				// This branch shows both a Unity Ads ad and the Admob interstitial.
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = true;
			}
			
			
			GetComponent<FPSInputController>().enabled = false;
			
			PlayerPrefs.SetInt("levels", 9);
			
			
			// Reset all the variables.
			finishPoint = false;
		}
		
	}
	
	public void Nine()
	{
		if(continueLevel)
		{
			continueLevel = false;
			dia_missionComplete.SetActive(true);
			
			
			GamePlayButtons.dialogShow = false;

			
			paused.SetActive(false);
			
			//Mission Complete show
			button_level.SetActive(true);
			button_main.SetActive(true);
			button_rest.SetActive(true);
			PlayerHealthScript.isGamecomplete = true;
			

			if (GamePlayButtons.ads) 
			{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = false;
			}
			else{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = true;
			}
			
			
			GetComponent<FPSInputController>().enabled = false;
			
			PlayerPrefs.SetInt("levels", 10);
			
			
			// Reset all the variables.
			finishPoint = false;
		}
		
	}

	public void Ten()
	{
		if(continueLevel)
		{
			continueLevel = false;
			dia_missionComplete.SetActive(true);
			
			
			GamePlayButtons.dialogShow = false;

			
			paused.SetActive(false);
			
			//Mission Complete show
			
			button_main.SetActive(true);
			button_rest.SetActive(true);
			PlayerHealthScript.isGamecomplete = true;
			

			if (GamePlayButtons.ads) 
			{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = false;
			}
			else
			{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = true;
			}
			
			
			GetComponent<FPSInputController>().enabled = false;
			
			PlayerPrefs.SetInt("levels", 11);
			
			// Reset all the variables.
			finishPoint = false;
			// Freezes game time while the dialog is up. The restart and main buttons set timeScale
			// back to 1 before loading.
			Time.timeScale = 0;
		}
		
	}

	public void Eleven()
	{
		if(continueLevel)
		{
			dia_missionComplete.SetActive(true);
			
			
			GamePlayButtons.dialogShow = false;

			
			paused.SetActive(false);
			
			//Mission Complete show

			button_main.SetActive(true);
			button_rest.SetActive(true);
			PlayerHealthScript.isGamecomplete = true;

			if (GamePlayButtons.ads) 
			{
				Advertisement.Show();
				GamePlayButtons.ads = false;
			}
			else
			{
				Advertisement.Show();
				GamePlayButtons.ads = true;
			}
			
			
			GetComponent<FPSInputController>().enabled = false;
			
			PlayerPrefs.SetInt("levels", 12);
			
			
			// Reset all the variables.
			finishPoint = false;
			Time.timeScale = 0;
		}
		
	}

	public void Twelve()
	{
		if(continueLevel)
		{
			dia_missionComplete.SetActive(true);
			
			
			GamePlayButtons.dialogShow = false;

			
			paused.SetActive(false);
			
			//Mission Complete show

			button_main.SetActive(true);
			button_rest.SetActive(true);
			PlayerHealthScript.isGamecomplete = true;
			
			if (GamePlayButtons.ads) 
			{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = false;
			}
			else
			{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = true;
			}
			
			
			GetComponent<FPSInputController>().enabled = false;
			
			PlayerPrefs.SetInt("levels", 13);
			
			
			// Reset all the variables.
			finishPoint = false;
			Time.timeScale = 0;
		}
		
	}

	public void Thirteen()
	{
		if(continueLevel)
		{
			dia_missionComplete.SetActive(true);
			
			
			GamePlayButtons.dialogShow = false;

			
			paused.SetActive(false);
			
			//Mission Complete show

			button_main.SetActive(true);
			button_rest.SetActive(true);
			PlayerHealthScript.isGamecomplete = true;
		
			if (GamePlayButtons.ads) 
			{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = false;
			}
			else
			{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = true;
			}
			
			
			GetComponent<FPSInputController>().enabled = false;
			
			PlayerPrefs.SetInt("levels", 14);
			
			
			// Reset all the variables.
			finishPoint = false;
			Time.timeScale = 0;
		}
	}


	
	public void Fourteen()
	{
		if(continueLevel)
		{
			dia_missionComplete.SetActive(true);
			
			
			GamePlayButtons.dialogShow = false;

			
			paused.SetActive(false);
			
			//Mission Complete show
			
			button_main.SetActive(true);
			button_rest.SetActive(true);
			PlayerHealthScript.isGamecomplete = true;
			
			if (GamePlayButtons.ads) 
			{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = false;
			}
			else
			{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = true;
			}
			
			
			GetComponent<FPSInputController>().enabled = false;
			PlayerPrefs.SetInt("levels", 15);
			finishPoint = false;
			Time.timeScale = 0;
		}
	}

	public void Fifteen()
	{

		if(continueLevel)
		{
			dia_missionComplete.SetActive(true);
			
			
			GamePlayButtons.dialogShow = false;

			
			paused.SetActive(false);
			
			//Mission Complete show
			
			
			
			button_main.SetActive(true);
			button_rest.SetActive(true);
			PlayerHealthScript.isGamecomplete = true;
			
			if (GamePlayButtons.ads) 
			{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = false;
			}
			else
			{
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
				GamePlayButtons.ads = true;
			}
			
			
			GetComponent<FPSInputController>().enabled = false;
			
			
			// Reset all the variables.
			finishPoint = false;
			// Fifteen writes no "levels" value; after showing the dialog it only freezes time.
			Time.timeScale = 0;
		}
		
	}

	
}
