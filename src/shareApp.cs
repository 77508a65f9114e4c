/*
 * Holds a subject string and a body string for a share message as private fields.
 */
using UnityEngine;

public class shareApp : MonoBehaviour {
	string subject = "WORD-O-MAZE";
	string body = "PLAY THIS AWESOME GAME. GET IT ON THE PLAYSTORE AT LINK";


}
