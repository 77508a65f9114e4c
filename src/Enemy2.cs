using UnityEngine;
using System.Collections;

public class Enemy2 : MonoBehaviour {
	
	public float Speed = 15;
	private float dinoSpeed = 2f;
	
	
	private int value;
	public int attack; //Declaring attack Variable Integer
	public Transform Myself; // Declaring myself variable as a Transform
	public float farDist; //Declaring FarDist variable.As a Float
	public string animationPlay; // For animation Name
	public AudioClip[] footstepSound; //my Enemy Var. for Sound.
	public Vector3 targetPosition; // decating a target position Variable.
	public int timethink; //Declaring timethink Variable.
	public Transform Target; //Declaring Target as a variable
	public float distanceLimit; //Declaring distanceLimit f = floating 
	RaycastHit hit; //declaring variable Hit called As RaycastHit
	bool isHit;
	
	private PlayerHealthScript PHS;
	
	public string animationName;
	public Transform fireSpark;
	public bool fireSparkCheck;
	
	bool healthDecrease;
	public AudioClip enemyshootingSound;
	public AudioClip playerHitSound;
	
	private int timeSpark;
	public bool isPlayerStationary;
	// Use this for initialization
	void Start () {
		
		Target = GameObject.FindGameObjectWithTag("Player").transform; //Finding the object tagged Player as Target
		
		
		PHS = FindObjectOfType(typeof(PlayerHealthScript)) as PlayerHealthScript; //Calling PlayerScript
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 Playerbody = new Vector3 (Target.position.x, transform.position.y, Target.position.z);
		
		// timethink counts frames, so a new random point is chosen every 100 to 499 frames (the
		// integer Random.Range excludes its upper bound).
		if(timethink <= 0)
		{
			targetPosition = new Vector3( Random.Range(-200, 200),0f, Random.Range(-200, 200));
			timethink = Random.Range(100, 500); 
		}
		else
		{
			timethink--;
		}
		
		#region Floor Position
		//To place the enemies on the floor. 
		if(Physics.Raycast(transform.position,-Vector3.up,out hit,10f))
		{
			if(hit.collider.tag == "scene"){
				
				// This snaps the enemy onto the ground point found by the downward ray, plus a
				// tiny frame-scaled lift. Only colliders tagged "scene" count as ground.
				transform.position = hit.point + Vector3.up* 0.1f*Time.deltaTime;
				
			}
		}
		#endregion
		
		#region Out of area
		// When the player is far from the enemies they stop attacking and stop reducing the health of the player.
		if(CalculateDistance(transform.position,Target.position) > farDist)
		{
			healthDecrease = false;
			if(fireSpark)
			{
			fireSpark.gameObject.SetActive(false);	
			}
			
			audio.Stop();
			
		}
		else
		{
			healthDecrease = true;
		
			animation.CrossFade(animationName);
			
			// A shot sound starts only while no dialog is open and the previous clip has finished,
			// so sounds never overlap on one enemy.
			if(GamePlayButtons.dialogShow && !audio.isPlaying && animation.isPlaying)
			{
				audio.clip = enemyshootingSound;
				audio.Play();
				Debug.Log("Out Side");
				
				if(fireSpark)
				{
				fireSpark.gameObject.SetActive(true);	
				}
				
			}
			
			transform.LookAt(Playerbody);
		}
		#endregion
		
		
		#region Reduce Health
		//When the enemies get into the radius they attack and reduce the health of the player.
		if(CalculateDistance(transform.position,Target.position) < farDist && !isHit && healthDecrease)
		{
			Debug.Log("Enter in the Area");
			StartCoroutine("Decrease");
			isHit = true;
		
			// On build index 2, a second coroutine starts too, so health drops twice per cycle.
			if(Application.loadedLevel == 2){
			Debug.Log("Enter in the Area");
			StartCoroutine("Decrease");
			isHit = true;
			}
			else
			{
				Debug.Log("false");
			}
			
		}
		
		#endregion
	}
	
	//Calculating the distance
	public float CalculateDistance(Vector3 position,Vector3 target)
	{
		return Vector3.Distance(position, target);
	}
	
	
	//Health reduce after getting into the area.
	IEnumerator Decrease()
	{
		yield return new WaitForSeconds(3);
		PHS.HealthReduce();
		isHit = false;
		
	}
	void OnTriggerEnter(Collider other)
	{
		Debug.Log("TriggerEnter");
		if(other.tag == "empty")
		{
			// value turns to 1 after the first "empty" trigger, so this trigger hits the player
			// only once per enemy.
			if(value == 0){
			
			StartCoroutine("Decrease");
			isHit = true;
				value = 1;
				Debug.Log(value);
			}
			else
			{
				Debug.Log("chal chal apna kam kar");
			}
		}
	}
	
}
