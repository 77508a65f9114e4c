/*
 * Shows a mission briefing for the loaded scene on a TextMesh, then switches the scene from
 * briefing to play when the player clicks the next button sprite. Start picks the text once, by
 * comparing Application.loadedLevel against a fixed set of scene indices. Update casts a ray from
 * CamHit through the mouse position each frame. A press on button_next swaps in the pressed
 * sprite. A release over it restores the normal sprite, turns on the enemies, pause and player
 * objects, hides the briefing, mission panel, camera and button, and sets
 * GamePlayButtons.dialogShow.
 */
using UnityEngine;

public class MessageText : MonoBehaviour {
	public TextMesh TM;
	private string Message;
	private string finalMessage;
	private int counter;
	/// <summary>
	/// Shared by both raycasts in Update and overwritten by each one.
	/// </summary>
	private RaycastHit hit;

	/// <summary>
	/// Turns the mouse position into a ray; button_next needs a collider for that ray to find it.
	/// </summary>
	public Camera CamHit;
	public GameObject mission;
	public GameObject button_next;
	public Sprite initNext;
	public Sprite pressNext;
	public GameObject player;
	public GameObject pause;
	public GameObject enemies;
	public GameObject cam;
	public AudioClip typeWriterSound;
// Use this for initialization
	void Start () 
	{
		// The briefing camera stays on until the next button is released, which turns it off
		// again.
		cam.SetActive(true);
		// Default text for any scene index that no branch below matches, such as 1 or 17.
		Message = "Commando, you are expected to clear \nthe way through many posts.\n Reach the next post. \nGood Luck!";
		// Each test compares a different index, so at most one branch replaces the default.
		if(Application.loadedLevel == 2)
		{
			Message = "Commando, Your first contract is to find\nout 1 static target and snip him.\nYou have just 2 Bullets.\nGood Luck!";
		}
		if(Application.loadedLevel == 3)
		{
			Message = "Prove Yourself by taking down the 1 static\nand 1 walking target as fast as you can.\nYou have just 3 Bullets.";
		}
		if(Application.loadedLevel == 4)
		{
			Message = "Your contract is to take down 1 target.\nbe fast to find and snip him.\nYou have just 1 Bullets.";
		}
		if(Application.loadedLevel == 5)
		{
			Message = "Your Mission is to hunt down 2 enemies\nbefore they enters into the central building.\nYou have just 3 Bullets. Good Luck!";
		}
		if(Application.loadedLevel == 6)
		{
			Message = "A person has just escaped on top of one of\nour trucks. be fast to find and snip him\nbefore he gets away. Let's Start Mission!";
		}
		if(Application.loadedLevel == 7)
		{
			Message = "Shoot 3 terrorists, they walking towards\nthe main security building. be fast to find\nand snip them.\nYou have just 3 Bullets.";
		}
		if(Application.loadedLevel == 8)
		{
			Message = "Shoot 4 terrorists, be fast to find\nand snip them. Let's Start Mission!";
		}
		if(Application.loadedLevel == 9)
		{
			Message = "Shoot 5 terrorists, be fast to find\nand snip them. Don't waste any bullet.\nLet's Start Mission!";
		}
		if(Application.loadedLevel == 10)
		{
			Message = "Kill 6 militants, they have been\nspotted public after a long time.\nYou have just 6 Bullets.";
		}
		if(Application.loadedLevel == 11)
		{
			Message = "Find and kill 7 terrorists, they have been\nspotted public after a long time.\nDon't waste any bullet.";
		}
		if(Application.loadedLevel == 12)
		{
			Message = "A person has just escaped on top of one of our trucks.\nbe fast to find and snipe him before he gets away.\nLet's Start Mission!";
		}
		if(Application.loadedLevel == 13)
		{
			Message = "there is uprising and there are a few suicide bombers\nwho want to cause havoc. kill them before their mission\ngets accomplished.\ncan you feel the panic in the air?";
		}
		if(Application.loadedLevel == 14)
		{
			Message = "On of the enemyies are planning to plant a bomb on our base\nby using a helecopter.take them out before they reach the ground.\nLet's Start Mission!";
		}
		if(Application.loadedLevel == 15)
		{
			Message = "A group of 7 targets are moving around in this area. loacte\nthem and hunt them all down.show no mercy, just instill fear.";
		}
		if(Application.loadedLevel == 16)
		{
			Message = "You have to prove yourself in this range and we trust \nno one else to accomplish this task. there are 5 most wanted\nsuicide bombers who have sent us threats. kill them all\nand show them what are you made of.\nLet's Start Mission!";
		}
		// The assignments in this block run in order, so only the last one reaches TM.text.
		if(Application.loadedLevel == 0)
		{
			Message = "Kill the spy who is moving around.\nthis is an easy target for a sniper like you.";
			Message = "there are total of 3 spies in this location.\nspot then carefully and take them out as soon as possible.";
			Message = "kill them 2 militants standing on the front of tanks.\nthey have been spotted public after a long time.";
			Message = "there ia a terrorist in this region who is spotted wearing\na cap. find him and take him down stat.";
			Message = "kill them 2 militants standing on the front of tanks.\nthey have been spotted public after a long time.";
			Message = "kill them 2 militants standing on the front of tanks.\nthey have been spotted public after a long time.";
			Message = "kill them 2 militants standing on the front of tanks.\nthey have been spotted public after a long time.";
		}
		// The text is set only here; Update hides the TextMesh but never changes its text.
		TM.text = Message;


		
	}
	
	// Update is called once per frame
	void Update () 
	{

		// The ray is built every frame, even when no button changed state.
		Ray ray = CamHit.ScreenPointToRay(Input.mousePosition);
		// GetMouseButtonUp is true only in the frame of release, and the release must land on
		// button_next. Releasing elsewhere leaves the pressed sprite showing and keeps the
		// briefing up. The button is deactivated with the rest, so it cannot be hit again.
		if(Input.GetMouseButtonUp(0) && Physics.Raycast(ray,out hit) && hit.collider.gameObject == button_next)
		{
			button_next.GetComponent<SpriteRenderer>().sprite = initNext;
			enemies.SetActive(true);
			pause.SetActive(true);
			TM.gameObject.SetActive(false);
			mission.SetActive(false);
			player.SetActive(true);
			cam.SetActive(false);
			button_next.SetActive(false);
			GamePlayButtons.dialogShow = true;
		}
		// Press feedback only; the release branch above puts initNext back.
		if (Input.GetMouseButtonDown (0) && Physics.Raycast (ray,out hit) && hit.collider.gameObject == button_next) {
			button_next.GetComponent<SpriteRenderer>().sprite = pressNext;
			
		}

	}
}
