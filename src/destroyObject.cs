using UnityEngine;

public class destroyObject : MonoBehaviour {
	GameObject obj ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The colliding object is destroyed, and this object stays.
	/// </summary>
	void OnCollisionEnter(Collision obj){
		Debug.Log ("gfdsbgsdfhdsbkj");
		Destroy (obj.gameObject);
	}
}
