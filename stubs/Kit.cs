// Stand-ins for asset-store pieces: the first-person controller that the scripts switch on and off
// (FPSInputController), and a sniper kit's bullet (AS_Bullet) and hit receiver (AS_BulletHiter),
// whose OnHit the kit's bullet calls on the object that it hits.
using UnityEngine;

public class FPSInputController : MonoBehaviour {
}

public class AS_Bullet : MonoBehaviour {
}

public class AS_BulletHiter : MonoBehaviour {
	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet) {
	}

	// Plays the hit sound at the point: a printed line.
	public void AddAudio(Vector3 point) {
		Debug.Log("Hit sound at " + point);
	}
}
