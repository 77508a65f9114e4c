/*
 * Handles a bullet hit by disabling the Enemy2 component and playing the knock-back death once at
 * 0.35 speed. It also adds hit audio at the impact point, counts the kill in
 * GamePlayScript.dieEnemy only on the first hit, and then runs the base hit handling.
 */
using UnityEngine;

public class hit_Body_Animation : AS_BulletHiter
{
	int bulet;
	// Set at the first hit, so each enemy counts as one kill.
	bool dead;

	public override void OnHit( RaycastHit hit,AS_Bullet bullet )
	{
		transform.gameObject.GetComponent<Enemy2>().enabled=false;
		animation["Die_knocked_backward"].speed = 0.35f;

		gameObject.animation.Play("Die_knocked_backward");
		animation.wrapMode = WrapMode.Once;
		AddAudio( hit.point );
		if(!dead)
		{
			dead = true;
			GamePlayScript.dieEnemy++;
		}
		base.OnHit( hit,bullet );
		Debug.Log("<color=blue>point checker </color>");
		Debug.Log("hit name is = "+ hit);

		Debug.Log("hit name is = "+ bulet);

	}


}
