using UnityEngine;

/// <summary>
/// The player's gun: ammoNumber is 0 while playing, 1 once out of bullets, which fails the level,
/// and 2 once the level's target is met.
/// </summary>
public class Gun : MonoBehaviour {

	public static int ammoNumber;
}
