using UnityEngine;

/// <summary>
/// Holds the static kill count that the pause menu resets before reloading or leaving a level.
/// </summary>
public class GamePlayScript : MonoBehaviour {

    GameObject timer;
    Timer t;
    /// <summary>
    /// Static, so it survives Application.LoadLevel; callers reset it to 0 by hand.
    /// </summary>
    public static int dieEnemy;
	void Start () {
        timer = new GameObject("timerForgame");
        timer.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
