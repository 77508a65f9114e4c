/*
 * Removes this object 0.8 seconds after any collider tagged Bullet hits it.
 */
using UnityEngine;

public class CollisionDetection : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnCollisionEnter(Collision collision) {
		if(collision.collider.tag == "Bullet") {
			Destroy(transform.gameObject, 0.8f);
		}
	}
}
