/*
 * Each frame, drives a character that loops its animation and turns toward the object tagged
 * dumyTarget. While it is farther than farDist, it also walks toward that object unless
 * isPlayerStationary is set.
 */
using UnityEngine;

public class dontShoot : MonoBehaviour {
	public Transform Myself;
	public string animationPlay;
	public Transform Target;
	public int timethink;
	public Vector3 targetPosition;
	public float farDist;
	public bool isPlayerStationary;
	
	private float dinoSpeed = 2f;
	// Use this for initialization
	void Start () {
		Myself.animation.CrossFade( animationPlay ,0.3f);

		Target = GameObject.FindGameObjectWithTag ("dumyTarget").transform;
	}
	void Update () {
		// Keeps this object's own height, so LookAt only turns it horizontally and it does not
		// tilt toward the target.
		Vector3 position = new Vector3 (Target.position.x, transform.position.y, Target.position.z);
		Myself.animation.CrossFade (animationPlay, 0.3f);
		
		// Counts down once per frame, so the interval depends on frame rate. At zero it picks a
		// point with x and z in [-200, 200) and a new count in [100, 500), because the integer
		// Random.Range excludes its maximum.
		if (timethink <= 0) {
			targetPosition = new Vector3 (UnityEngine.Random.Range (-200, 200), 0, UnityEngine.Random.Range (-200, 200));
			timethink = UnityEngine.Random.Range (100, 500);
		}
		else {
			timethink -= 1;
		}
		// Movement, turning and stopping audio happen only outside farDist; with farDist 5, the
		// character stands still once it is within 5 units.
		if (CalculateDistance (transform.position, Target.position) > farDist) {
			transform.animation.Play( animationPlay );		
			if(!isPlayerStationary)
			{
				// MoveTowards caps each step at dinoSpeed times the frame time, about 2 units per
				// second, and never overshoots the target.
				transform.position =  Vector3.MoveTowards(transform.position,Target.position,dinoSpeed * Time.deltaTime);
			}		
			transform.LookAt( position);		
			audio.Stop();
		}
	}
	void OnCollisionEnter(Collision col){
		Debug.Log ("Dont Shoot "+ col.collider.name);
			}
	public float CalculateDistance(Vector3 position, Vector3 target)
	{		
		return Vector3.Distance(position, target);
	}
}
