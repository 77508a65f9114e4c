/*
 * An enemy that walks toward the player until it comes within farDist, then plays a firing
 * animation and sound. While the player stays in range it calls PlayerHealthScript.HealthReduce
 * once every 3 seconds. Each frame it also snaps to any ground tagged "scene" up to 10 units below
 * it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StillEnemy : MonoBehaviour {
	public Transform Myself;
	public float Speed = 3.0f;

	public float farDist;

	private RaycastHit hit;
	public string animationPlay;
	public AudioClip[] footstepSound;
	public Vector3 targetPosition;
	public int timethink;
	public Transform Target;
	public float distanceLimit;
	private bool isHit;
	PlayerHealthScript PHS;
	public Transform fireSpark;
	public bool fireSparkCheck;
	public AudioClip enemyshootingSound;
	public AudioClip playerHitSound;
	int timeSpark;
	public bool isPlayerStationary;

	// Use this for initialization
	void Start () {

		isHit = false;
		Target=GameObject.FindGameObjectWithTag("Player").transform;
		// Decrease calls HealthReduce on the first PlayerHealthScript found here.
		PHS= FindObjectOfType(typeof(PlayerHealthScript)) as PlayerHealthScript;
		Myself.animation.CrossFade(animationPlay,0.3f);

	}
	
	// Update is called once per frame
	void Update () 
	{
		Vector3 fireTarget = new Vector3(Target.position.x, transform.position.y, Target.position.z);
		Myself.animation.CrossFade(animationPlay,0.3f);
	if(timethink <= 0)
		{
			targetPosition = new Vector3(Random.Range(-200, 200), 0, Random.Range(-200, 200));
			timethink = Random.Range(100,500);
		}
		else
		{
			timethink--;
		}
		if(Physics.Raycast(transform.position, -Vector3.up, out hit, 10))
		{
			if(hit.collider.tag == "scene")
			{
				// The upward offset is tiny, for example 0.1 × 0.0167 ≈ 0.0017 at 60 fps, so the
				// enemy sits almost on the hit point.
				transform.position = hit.point + Vector3.up * 0.1f * Time.deltaTime;
			}

		}
		if(CalculateDistance(transform.position,Target.position)>farDist)
		{
			transform.animation.Play(animationPlay);
			if(fireSpark)
			fireSpark.gameObject.SetActive(false);
			// Moves at a fixed 0.9 units per second toward the player's full position; Speed is
			// not read.
			transform.position=Vector3.MoveTowards(transform.position, Target.position, 0.9f*Time.deltaTime);
			transform.LookAt(fireTarget);
			audio.Stop();
		}
		else
		{
			transform.animation.Play("Fire_standing");
			// The shooting clip restarts only after the previous play has ended.
			if(!audio.isPlaying && animation.isPlaying)
			{
				audio.clip = enemyshootingSound;
				audio.Play();		
				Debug.Log("Out Side")	;
				if(fireSpark)
					fireSpark.gameObject.SetActive(true);
			}
			transform.LookAt(fireTarget);
		}
		// The test is strict, so at exactly farDist the enemy fires but deals no damage. isHit
		// stays true until Decrease finishes, so each enemy deals at most one hit per 3 seconds.
		if(CalculateDistance(transform.position,Target.position)<farDist && isHit == false)
		{
			Debug.Log("Enter in the Area");
			StartCoroutine("Decrease");
			isHit = true;
		}
		
	}
	
	public float CalculateDistance(Vector3 position, Vector3 target)
	{
		return Vector3.Distance(position, target);
	}
	IEnumerator Decrease () 
	{
		// The hit still lands after the wait even if the player has moved out of range meanwhile.
		yield return new WaitForSeconds(3f);
		PHS.HealthReduce ();
		isHit = false;
	}
}
