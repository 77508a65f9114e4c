/*
 * Fires a bullet clone from spawner when Return is pressed, at most once every half second, at a
 * speed of 100 along this object's forward axis.
 */
using UnityEngine;

public class EnemybulletShooter : MonoBehaviour {

	public Transform spawner;
	public Transform bullet;
	private float timetofire;
	
	// Use this for initialization
	void Start () {
		timetofire = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown("return") && timetofire + 0.5f < Time.time)
		{
			GameObject clone;
			clone = (GameObject) Instantiate(bullet.gameObject ,spawner.transform.position, spawner.transform.rotation);
			clone.rigidbody.velocity = transform.forward * 100;
			timetofire = Time.time;
		}
		
	}
}
