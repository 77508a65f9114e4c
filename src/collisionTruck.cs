using UnityEngine;

public class collisionTruck : MonoBehaviour {
	public GameObject enemy ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Any collision with this object fails the task through the enemy's PlayerHealthScript.
	/// </summary>
	void OnCollisionEnter(Collision col){
		Debug.Log ("chal pai chal "+ col.collider.name);
		enemy.GetComponent<PlayerHealthScript>().TaskFail();
	}
}
