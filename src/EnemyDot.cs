using UnityEngine;

public class EnemyDot : MonoBehaviour {

	public Transform enemyDot;
	public Vector3 vec;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Only the x position follows the tracked transform; y and z stay as they are.
		vec.x = enemyDot.position.x;
		transform.position = new Vector3(vec.x, transform.position.y, transform.position.z);
	}
}
