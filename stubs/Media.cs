// Stand-in for the engine's audio, animation, sprites, text and UI (namespaces UnityEngine and
// UnityEngine.UI). Nothing is heard or drawn: each keeps the state that the scripts set and read.
// Sprites and clips are named blank placeholders.
using System.Collections.Generic;

namespace UnityEngine {

	public static class AudioListener {
		public static bool pause;
		public static float volume = 1;
	}

	public class AudioClip : Object {
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour {
		public float volume = 1;
		public AudioClip clip;
		public bool ignoreListenerPause;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { }
	}

	public enum WrapMode { Default, Once }

	public class AnimationState {
		public float speed = 1;
	}

	public class Animation : Behaviour {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public WrapMode wrapMode;
		public bool isPlaying { get; private set; }
		// The clip last played, so that a run can see which animation the object shows.
		public string lastPlayed { get; private set; }

		public AnimationState this[string name] {
			get {
				if (!states.TryGetValue(name, out AnimationState state)) {
					states[name] = state = new AnimationState();
				}
				return state;
			}
		}

		public void Play() { Play("default"); }
		public void Play(string animation) {
			lastPlayed = animation;
			isPlaying = true;
		}
		public void CrossFade(string animation) { Play(animation); }
		public void CrossFade(string animation, float fadeLength) { Play(animation); }
	}

	public class Sprite : Object {
		public Sprite(string name) { this.name = name; }
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class TextMesh : Component {
		public string text;
	}
}

namespace UnityEngine.UI {

	public class Image : Behaviour {
		public Sprite sprite;
	}

	// Its image is the Image of its own object.
	public class Button : Behaviour {
		public Image image { get { return GetComponent<Image>(); } }
	}
}
