using UnityEngine;

/// <summary>
/// Attaches nothing yet; both callbacks are empty.
/// </summary>
public class GunSelectionText : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
