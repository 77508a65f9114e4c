using UnityEngine;

/// <summary>
/// Alternate level picker that loads a scene named after the tapped collider.
/// </summary>
public class Levels : MonoBehaviour {
//For Levels
	public GameObject[] levels ;
	public GameObject[] locked ;
	int unlockedLevels ;
	//rayCast
	public Camera cam ;
	//MainCamera
	public GameObject maincamera; 
	RaycastHit hit ;

	void Awake(){
//Turn on/off music 
		if(	PlayerPrefs.GetInt ("music") == 0) {
			maincamera.audio.volume = 1 ;
		} else {
			maincamera.audio.volume = 0 ;
	}
	}
	void Start () {

		//checks for the level lock
		if (	PlayerPrefs.GetInt("levels",0) == 0) {
			PlayerPrefs.SetInt ("levels",1) ;
		}
		//checks the levels
		unlockedLevels = PlayerPrefs.GetInt ("levels") ;
		
		// Needs levels and locked to hold at least unlockedLevels entries, or the index goes out
		// of range.
		for (int i= 0; i<unlockedLevels; i++) {
			levels[i].GetComponent<BoxCollider>().enabled = true ;
			locked[i].SetActive(false) ;	
		
		}
	}
	
	// Update is called once per frame
	void Update () {
		//Press back buttion to load the mainMenu
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel(Application.loadedLevel - 1) ;
		}
		Ray ray = cam.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown(0))
		{	
			if (Physics.Raycast(ray, out hit))
			{
				// Every collider other than the terrain must be named exactly after a scene in the
				// build.
				if ( hit.collider.name != "Terrain") {
					Application.LoadLevel (hit.collider.name); 
					Debug.Log (hit.collider.name) ;
				}
			}
		}
	}


}
