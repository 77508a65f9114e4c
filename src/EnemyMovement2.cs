/*
 * Makes this object face the Player-tagged object and walk toward it at one unit per second while
 * their distance lies between minRange and maxRange, both ends included.
 */
using UnityEngine;

public class EnemyMovement2 : MonoBehaviour {
	public int maxRange;
	public int minRange;
	 
	private Transform target;
	private Transform myTransform;
	
	void Awake(){
		myTransform = transform;
	}
	
	// Use this for initialization
	void Start () {
		target = GameObject.FindWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		 float distance = Vector3.Distance(myTransform.position,target.position);
		 if (distance <= maxRange  && distance >= minRange)
		{
			Debug.Log("enemies close");
			transform.LookAt(target);
			transform.Translate(Vector3.forward * Time.deltaTime);
			
		}
	}
}
