using UnityEngine;

public class animation : MonoBehaviour {
	public GameObject[]	army;
	// Use this for initialization
	void Start () {
		// army must hold at least three objects, each with a legacy Animation component.
		army[0].animation.Play();
		army[1].animation.Play();
		army[2].animation.Play();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
