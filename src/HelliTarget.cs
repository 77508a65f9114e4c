/*
 * Moves this object toward target by speed units per second each frame without overshooting. On
 * its first collision it starts fading hellisound, shows the enemies object hidden in Start and
 * sets IsFollow on the HelliFollow of hellicopter.
 */
using UnityEngine;

public class HelliTarget : MonoBehaviour {

	public Transform target ;
    public Transform enmeies ;
	public float speed ;
	public AudioSource hellisound ;
	public bool checkCol ;
	public bool fadeOutMusicCheck ;
	public Transform hellicopter ;
	void Start () {

		if (enmeies) {
			enmeies.gameObject.SetActive (false);
				}
	}
	
	// Update is called once per frame
	void Update () {


		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards (transform.position, target.position, step);



		if (fadeOutMusicCheck) {
			FadeOut ();
		}
	}


	float audio1Volume = 1.0f;

	void OnCollisionEnter(Collision col) {

		Debug.Log("hit");
		//reaching it's destination
		if (!checkCol) {
			checkCol = true;
			fadeOutMusicCheck = true;
			if (enmeies) {
                enmeies.gameObject.SetActive(true);

			}
            if (hellicopter) {
                hellicopter.gameObject.GetComponent<HelliFollow>().IsFollow = true;
			}
		}
		

	}
	void FadeOut()
	{
		// Volume drops 0.2 per second from 1.0 and the fade ends once it reaches 0.1 or below,
		// about 4.5 seconds in.
		if (audio1Volume > 0.1f)
		{
            audio1Volume -= 0.2f * Time.deltaTime;
            hellisound.volume = audio1Volume;
		}
		else {fadeOutMusicCheck = false;}
	}
}
