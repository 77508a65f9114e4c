using UnityEngine;

/// <summary>
/// Spins the rotor around its local Y axis at a set rate.
/// </summary>
public class HelliRotor : MonoBehaviour {

	public float rotationsPerMinute;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // One rotation per minute is 360 degrees per 60 s, so 6 degrees per second per RPM; at 300
        // RPM this is 1800 degrees per second.
        this.transform.Rotate(new Vector3(0, 6.0f * rotationsPerMinute * Time.deltaTime, 0));
	}
}
