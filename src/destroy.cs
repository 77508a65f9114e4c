using UnityEngine;

/// <summary>
/// Removes its own object 0.4 seconds after Start runs.
/// </summary>
public class destroy : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		Destroy (gameObject, 0.4f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
