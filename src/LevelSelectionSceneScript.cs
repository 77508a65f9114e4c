using UnityEngine;

/// <summary>
/// Level picker: locks levels past the saved unlock count and shows a dialog when a locked one is
/// tapped.
/// </summary>
public class LevelSelectionSceneScript : MonoBehaviour {

    public AudioClip sound_touch;
	//Game object for level pictures
	public GameObject[] LevelPictures ;
	//RayCast variables
	RaycastHit hit ;
    //Game object variable for showing dialogue when the choosen level is locked
	public GameObject levelLockedDialogue ;
	//Game object for locks for all levels 
	public GameObject[] Locks;
    public GameObject Backbutton;
	public GameObject loading ;
	//checks for unlocked levels
	int unlockedLevels ;
	//checks for choosen level
	int selectedLevel;
	bool IsShowLevelLockDialogue;
	//total levels 
	int totalLevels=20 ;
	void Start () {
		// A missing key reads as 0, so a first run starts with level 1 unlocked.
		if(PlayerPrefs.GetInt ("levels",0) == 0) {
			PlayerPrefs.SetInt ("levels",1) ;
		}
		unlockedLevels = PlayerPrefs.GetInt("levels") ;
		LevelLockDisplay (unlockedLevels) ;
	}

	
	// Update is called once per frame
	void Update () {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        //Mouse click call 
		if (Input.GetMouseButtonDown(0))
		{
			if (Physics.Raycast(ray, out hit))
			{
                //Iterates level pictures game object to check if particular gameobject is the choosen one 
				for (int i = 0; i < LevelPictures.Length; i++) {
					// Ignored while the locked dialog is open so taps behind it do nothing.
					if (hit.collider.gameObject == LevelPictures [i].gameObject && !IsShowLevelLockDialogue) {
						CheckLevelLocked (i);
					}
				}
                //checks if the level is locked or not and shows a dialogue accordingly
				if (hit.collider.gameObject == levelLockedDialogue.transform.GetChild (0).gameObject) {
					Debug.Log ("dissappear");
                    audio.PlayOneShot(sound_touch);
					IsShowLevelLockDialogue=false;
					levelLockedDialogue.transform.GetChild (0).gameObject.SetActive (false);
					levelLockedDialogue.SetActive(false) ;
				}
                //this button sends to the previous scene
                if (hit.collider.gameObject == Backbutton && !IsShowLevelLockDialogue)
                {
                    audio.PlayOneShot(sound_touch);
                    // Assumes the previous scene in build order is the screen before this one.
                    Application.LoadLevel(Application.loadedLevel - 1);
                }
				
			}
		}
	}
    public void sound_click() {
        
        audio.PlayOneShot(sound_touch);
    }
    //it sends to the appropiate scene according to the choosen level
	public void  CheckLevelLocked(int level){
        audio.PlayOneShot(sound_touch);
		// level is zero-based, so with 3 unlocked levels indices 0 to 2 can be played.
		if (level < unlockedLevels) {
			PlayerPrefs.Save() ;
			loading.SetActive(true) ;
			// Loads the tapped level; scenes for levels start at build index 3.
			Application.LoadLevel(level + 3); 
		} else {
			levelLockedDialogue.SetActive(true) ;
			IsShowLevelLockDialogue=true;
			levelLockedDialogue.transform.GetChild (0).gameObject.SetActive (true);
		}
	}
	//displays the locked levels with locks and unlocked levels with nice images
	public void LevelLockDisplay(int unlocked){
		// Locks from index unlocked upward; with 3 unlocked, locks 3 to the end are shown.
		for (int i = unlocked ; i < Locks.Length; i ++) {
			
			Locks[i].gameObject.SetActive(true) ;
			
		}
	}
}
