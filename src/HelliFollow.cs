/*
 * Handles this object's first collision: it re-enables the FPSInputController on target, makes the
 * Rigidbody kinematic so physics stops moving it and starts a fade. After three seconds a
 * coroutine, started by name, disables the HelliRotor on target2.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HelliFollow : MonoBehaviour {

    public Transform target;
    public Transform target2;
    public Transform enemy;
    public Transform mySelf;
    public float speed;
    public bool isFollow;
    float distance;
    public bool checkCol;
    public bool fadeOutMusicCheck;
	void Start () {
        mySelf = this.transform;
	}

    public bool IsFollow
    {
        get { return isFollow; }
        set {  isFollow = value; }
    }
	
	// Update is called once per frame
    float audio1Volume = 1.0f;
    bool colCheck ;
	void Update () {

        if (fadeOutMusicCheck) {
            FadeOut();
        }
	}
    void OnCollisionEnter(Collision col) {

        // colCheck limits this handler to the first collision; later ones do nothing.
        if (!colCheck) {
            colCheck = true;
            target.gameObject.GetComponent<FPSInputController>().enabled = true;
            fadeOutMusicCheck = true;
            StartCoroutine("HelliFanOff", 3f);
            this.gameObject.GetComponent<Rigidbody>().isKinematic = true;
        }
        

    }
    IEnumerator HelliFanOff(float t) {
        yield return new WaitForSeconds(t);
        target2.gameObject.GetComponent<HelliRotor>().enabled =false; 
    }
    void FadeOut()
    {
        // audio1Volume falls 0.2 per second from 1.0, and the fade stops at 0.1 or below, about
        // 4.5 seconds later.
        if (audio1Volume > 0.1f)
        {
            audio1Volume -= 0.2f * Time.deltaTime;

        }
        else { fadeOutMusicCheck = false;
        }
    }
}
