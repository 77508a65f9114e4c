using UnityEngine;

public class dinoDie : AS_BulletHiter {
	RaycastHit hit;
	public Camera Cam;

	public GameObject dia_missionfailed ;
	public GameObject button_rest ;
	public GameObject button_main ;


	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Any hit plays Death and sets the shared PlayerHealthScript.hitsLeft to zero, which is logged as
	/// game over.
	/// </summary>
	public override void OnHit( RaycastHit hit,AS_Bullet bullet )
	{	
		gameObject.animation.Play("Death");
		Debug.Log ("Game Over");
		PlayerHealthScript.hitsLeft = 0;
	}
	// Update is called once per frame
	void Update () {
		 }
}
