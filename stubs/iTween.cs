// Stand-in for the iTween tweening library: MoveTo moves its target's y over "time" scaled
// seconds, eased, then sends "oncomplete" to "oncompletetarget" (by default the target).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeInOutSine }

	Hashtable args;
	float from, elapsed;

	public static Hashtable Hash(params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	// A new move on the same target replaces the one running.
	public static void MoveTo(GameObject target, Hashtable args) {
		foreach (Component old in target.GetComponents(typeof(iTween))) {
			Destroy(old);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.from = tween.local ? target.transform.localPosition.y : target.transform.position.y;
	}

	bool local { get { return args["islocal"] is bool b && b; } }

	void Update () {
		elapsed += Time.deltaTime;
		float t = Math.Min(1, elapsed / Convert.ToSingle(args["time"] ?? 1f));
		float eased = -0.5f * (MathF.Cos(MathF.PI * t) - 1);
		float y = from + (Convert.ToSingle(args["y"]) - from) * eased;
		Vector3 p = local ? transform.localPosition : transform.position;
		p.y = y;
		if (local) {
			transform.localPosition = p;
		} else {
			transform.position = p;
		}
		if (t >= 1) {
			Destroy(this);
			if (args["oncomplete"] is string message) {
				(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message);
			}
		}
	}
}
