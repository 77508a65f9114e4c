// Stand-in for the engine's scripting API (namespace UnityEngine): objects, game objects,
// components, behaviours, and the static services that the scripts call. The player that runs
// them frame by frame is Player.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }
		internal bool destroyed;

		// A destroyed Object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o && this == o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public static implicit operator bool(Object o) { return o != null; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { Player.destroys.Add((obj, Time.time + t)); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be copied, and only its own components: children are not
			// cloned, localScale is not carried over, and the copy's Awake waits for the next
			// Frame, whereas Unity clones the whole hierarchy and calls Awake at once for an
			// active copy.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.components) {
				if (!(c is Transform)) {
					copy.components.Add(c.CloneTo(copy));
				}
			}
			return copy;
		}

		public static Object FindObjectOfType(Type type) {
			return Player.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
		}

		public static void DontDestroyOnLoad(Object target) {
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Player.objects.Add(this);
		}

		/// <summary>
		/// Only the flag changes; Unity also calls OnEnable or OnDisable on the object's scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(string className) {
			return AddComponent(AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes()).First(t => t.Name == className && typeof(Component).IsAssignableFrom(t)));
		}
		Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public Component[] GetComponents(Type type) { return components.Where(type.IsInstanceOfType).ToArray(); }
		public void SendMessage(string methodName) { Player.Send(this, methodName); }
		public void SendMessage(string methodName, object value) { Player.Send(this, methodName, value); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		static IEnumerable<GameObject> Active { get { return Player.objects.Where(o => o.activeInHierarchy); } }
		/// <summary>
		/// Matches the exact name only; Unity's Find also takes a path with slashes.
		/// </summary>
		public static GameObject Find(string name) { return Active.FirstOrDefault(o => o.name == name); }
		public static GameObject FindWithTag(string tag) { return Active.FirstOrDefault(o => o.tag == tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Active.Where(o => o.tag == tag).ToArray(); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component[] GetComponents(Type type) { return gameObject.GetComponents(type); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		internal virtual Component CloneTo(GameObject copy) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = copy;
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void Invoke(string methodName, float time) { Player.invokes.Add((this, methodName, Time.time + time)); }
		public Coroutine StartCoroutine(string methodName) { return Player.StartCoroutine(this, methodName); }
		public Coroutine StartCoroutine(string methodName, object value) { return Player.StartCoroutine(this, methodName, value); }
		public static void print(object message) { Debug.Log(message); }

		internal override Component CloneTo(GameObject copy) {
			MonoBehaviour c = (MonoBehaviour)base.CloneTo(copy);
			c.awoken = c.started = false;
			return c;
		}
	}

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator routine;
		internal int frame;
		internal float due;
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		/// <summary>
		/// Rotation is stored per object and does not follow a parent's turning, unlike Unity's.
		/// </summary>
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 position {
			// Adds only the parent's position, ignoring its rotation and scale, which Unity's
			// transform applies.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		// Keeps the world position, as a scene's parenting does.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Transform GetChild(int index) { return children[index]; }
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void Rotate(Vector3 eulerAngles) { rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Handheld {
		public static void Vibrate() { Console.WriteLine("Vibrate"); }
	}

	public static class Time {
		public static float timeScale = 1;
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	/// <summary>
	/// Only two keys exist here, whereas Unity's KeyCode lists every key.
	/// </summary>
	public enum KeyCode { Return, Escape }

	public static class Input {
		internal static bool down, up;
		internal static KeyCode? key;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode code) { return key == code; }
		public static bool GetKeyDown(string name) { return key != null && key.ToString().Equals(name, StringComparison.OrdinalIgnoreCase); }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) { Player.Load(index); }
		public static void LoadLevel(string name) { Player.Load(name); }
		public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
		public static void Quit() {
			Console.WriteLine("Quit");
			Player.quit = true;
		}
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out int value) ? value : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		/// <summary>
		/// Nothing is written to storage; values live only in memory until Player.Reset clears
		/// them.
		/// </summary>
		public static void Save() { }
	}
}
