/*
 * Puts the unPressed sprite back on the object's SpriteRenderer when the mouse is released over
 * it, released as a click, or moved off it. Each case also logs Exit.
 */
using UnityEngine;

public class hoverButton : MonoBehaviour {
	public Sprite unPressed;
	public Sprite pressed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUp()
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = unPressed;
		Debug.Log ("Exit");
	}

	void OnMouseUpAsButton()
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = unPressed;	
		Debug.Log ("Exit");
		
	}
	void OnMouseExit()
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = unPressed;	
		Debug.Log ("Exit");
		
	}

}
