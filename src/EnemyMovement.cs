/*
 * Turns this object toward the Player-tagged object each frame, and walks it forward while the
 * player is within range.
 */
using UnityEngine;

public class EnemyMovement : MonoBehaviour {
	private float moveSpeed = 3;
	private float rotationSpeed = 3;
	private float range = 10;
	private float range2 = 10;
	 
	private Transform target;
	/// <summary>
	/// Never assigned here, so it stays 0 and the chase branch covers every distance above 0 up to
	/// 10.
	/// </summary>
	private float stop;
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
		 // With range and range2 both 10, this branch runs only at a distance of exactly 10, and
		 // it turns without moving.
		 if (distance <= range2 && distance >= range)
		 	{
				myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position),rotationSpeed * Time.deltaTime);
			}
		 else if (distance <= range && distance > stop)
		 	{
				myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position),rotationSpeed * Time.deltaTime);
				// Moves along the new facing at 3 units per second, about 0.05 units per frame at
				// 60 frames per second.
				myTransform.position += myTransform.forward*moveSpeed*Time.deltaTime;
			}
		 else if (distance <= stop)
		 	{
				myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position),rotationSpeed * Time.deltaTime);
			}
	}
}
