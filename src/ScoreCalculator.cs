/*
 * Adds 300 to a private score per headshot and moves HeadShotScore from its starting local
 * position to local y 15.25125 over 2 s with iTween, hiding it when the move completes.
 */
using UnityEngine;

public class ScoreCalculator : MonoBehaviour 
{
	private int Score;
	public GameObject HeadShotScore;
	private Vector3 StartPosition;
// Use this for initialization
	void Start () 
	{
		StartPosition = HeadShotScore.transform.localPosition;
	}
	public void ScoreCalculate()
	{
	}
	public void ScoreCalculateHeadShot()
	{
		Score = Score+300;
		HeadShotScore.transform.localPosition = StartPosition;
		HeadShotScore.SetActive(true);
		iTween.MoveTo(HeadShotScore, iTween.Hash("y",15.25125f,"islocal", true, "time", 2f, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "Disappear", "oncompletetarget", gameObject));
	}
	void OnGUI()
	{
	}
	void Disappear()
	{
		HeadShotScore.SetActive(false);
	}
}
