using UnityEngine;

public class enableWayPoint : MonoBehaviour {
	public GameObject[] truck;
	// Use this for initialization
	void Start () {

			// Every truck is switched on at start, so trucks can sit inactive in the scene.
			for (int i = 0; i < truck.Length; i++) {		
						truck [i].SetActive (true);
			}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
