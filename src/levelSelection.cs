/*
 * Drives the level selection screen. The music volume follows the saved preference. The saved
 * count of unlocked levels is clamped to 1 through 10, and that many level buttons are shown with
 * their locks hidden. Escape loads scene 0, and each LevelN method loads the scene named levelN.
 */
using UnityEngine;

public class levelSelection : MonoBehaviour
{
	private int totalLevels=10;
	public AudioClip sound_touch;
	private RaycastHit hit;

	public GameObject[] Level;
	public  Camera mainCamera;
	public GameObject[] Locks;
	int unlockedLevels;
	private int selectedLevel;
    bool IsShowLevelLockDialogue = false;
	void Awake () {		
			// Music on is stored as 0, so a missing key also gives full volume.
			if (PlayerPrefs.GetInt ("music") == 0) {
				mainCamera.audio.volume = 1;
			} else {
				mainCamera.audio.volume = 0;
			}
		}


	void Start()
	{
		// A missing key reads as 0, so a first run starts with one level unlocked. A saved value
		// of 12 is then cut to totalLevels, 10.
		if (PlayerPrefs.GetInt ("levels") == 0){
			PlayerPrefs.SetInt("levels",1);
		}
		if (PlayerPrefs.GetInt ("levels") > totalLevels) {
			PlayerPrefs.SetInt ("levels", totalLevels);
		}		
		unlockedLevels = PlayerPrefs.GetInt ("levels");
		UnlockLevel (unlockedLevels);

	}
	
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(0);
		}	
	}


	public void Level1(){
		Application.LoadLevel("level1");
	}	
	public void Level2(){
		Application.LoadLevel("level2");
	}	
	public void Level3(){
		Application.LoadLevel("level3");
	}	
	public void Level4(){
		Application.LoadLevel("level4");
	}	
	public void Level5(){
		Application.LoadLevel("level5");
	}	
	public void Level6(){
		Application.LoadLevel("level6");
	}	
	public void Level7(){
		Application.LoadLevel("level7");
	}	
	public void Level8(){
		Application.LoadLevel("level8");
	}	
	public void Level9(){
		Application.LoadLevel("level9");
	}	
	public void Level10(){
		Application.LoadLevel("level10");
	}
		/// <summary>
		/// Shows the first unlocked levels and hides their locks. unlocked must not exceed Level.Length or
		/// Locks.Length.
		/// </summary>
		public void UnlockLevel(int unlocked){
		// For a saved value of 3, indices 0 to 2 are shown and unlocked. Higher entries keep
		// whatever state the scene gave them.
		for (int i = 0; i < unlocked; i++) {
				Level [i].SetActive (true);
				Locks [i].SetActive (false);
		}
		}

				
}
