// Stand-in for the engine's player (host side): holds the world and the build's scenes and runs
// the scripts frame by frame: Awake, Start, Update, Invokes and coroutines, destruction, scene
// loads. Input comes from Tap and Press.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

namespace UnityEngine {

	public static class Player {
		// One frame of Wait, Tap and Press: 1/32 s, so that times add up exactly.
		public const float step = 1f / 32;
		public static bool quit;
		internal static List<GameObject> objects;
		internal static List<(Object obj, float due)> destroys;
		internal static List<(MonoBehaviour owner, string method, float due)> invokes;
		static List<Coroutine> coroutines;
		static List<(string name, Action build)> scenes;
		static int? levelToLoad;
		static int frameCount;

		static Player() { Reset(); }

		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		public static void Reset() {
			objects = new List<GameObject>();
			destroys = new List<(Object, float)>();
			invokes = new List<(MonoBehaviour, string, float)>();
			coroutines = new List<Coroutine>();
			scenes = new List<(string, Action)>();
			levelToLoad = null;
			quit = false;
			Time.time = Time.deltaTime = Time.timeSinceLevelLoad = 0;
			Time.timeScale = 1;
			Input.down = Input.up = false;
			Input.key = null;
			PlayerPrefs.ints.Clear();
			AudioListener.pause = false;
			AudioListener.volume = 1;
			Application.loadedLevel = 0;
		}

		public static void AddScene(string name, Action build) { scenes.Add((name, build)); }

		internal static void Load(int index) {
			if (index < 0 || index >= scenes.Count) {
				Debug.Log("Scene " + index + " is not in the build");
			} else {
				levelToLoad = index;
			}
		}

		internal static void Load(string name) {
			int index = scenes.FindIndex(s => s.name == name);
			if (index < 0) {
				Debug.Log("Scene " + name + " is not in the build");
			} else {
				levelToLoad = index;
			}
		}

		public static void Frame(float seconds) {
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (MonoBehaviour mb in Behaviours().Where(b => !b.awoken && Live(b))) {
				mb.awoken = true;
				Call(mb, "Awake");
			}
			foreach (MonoBehaviour mb in Behaviours().Where(b => !b.started && b.awoken && b.enabled && Live(b))) {
				mb.started = true;
				Call(mb, "Start");
			}
			foreach (MonoBehaviour mb in Behaviours().Where(b => b.started && b.enabled && Live(b))) {
				Call(mb, "Update");
			}
			foreach (var invoke in invokes.Where(i => i.due <= Time.time).ToList()) {
				invokes.Remove(invoke);
				if (!invoke.owner.destroyed) {
					Call(invoke.owner, invoke.method);
				}
			}
			foreach (Coroutine c in coroutines.ToList()) {
				if (!Live(c.owner)) {
					coroutines.Remove(c);
				} else if (c.frame < frameCount && c.due <= Time.time) {
					Step(c);
				}
			}
			foreach (var d in destroys.Where(d => d.due <= Time.time).ToList()) {
				destroys.Remove(d);
				Remove(d.obj);
			}
			if (levelToLoad is int level) {
				levelToLoad = null;
				foreach (GameObject go in objects.ToList()) {
					if (!Kept(go)) {
						Remove(go);
					}
				}
				Application.loadedLevel = level;
				Time.timeSinceLevelLoad = 0;
				Console.WriteLine("Loaded scene " + level + ": " + scenes[level].name);
				// The new scene's scripts get Awake and Start only in the next Frame, whereas
				// Unity calls Awake while the scene loads.
				scenes[level].build();
			}
			Input.down = Input.up = false;
			Input.key = null;
		}

		public static void Wait(float seconds) {
			for (float left = seconds; left > 0; left -= step) {
				Frame(Math.Min(step, left));
			}
		}

		// The mouse over the object's screen point: one frame going down, one going up, which
		// sends the release messages to the object under the pointer.
		public static void Tap(GameObject target) {
			Down(target);
			Input.up = true;
			Camera camera = Camera.main;
			if (camera && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out RaycastHit hit)) {
				// Unity sends OnMouseDown at the press, and sends OnMouseUp to the pressed object
				// wherever the button is released; here nothing is sent at the press, and both
				// release messages go to whatever lies under the pointer.
				Send(hit.collider.gameObject, "OnMouseUp");
				Send(hit.collider.gameObject, "OnMouseUpAsButton");
			}
			Frame(step);
		}

		// The first half of a tap: one frame with the button going down over the object.
		internal static void Down(GameObject target) {
			Vector3 point = target.transform.position - Camera.main.transform.position;
			Input.mousePosition = new Vector3(point.x, point.y, 0);
			Input.down = true;
			Frame(step);
		}

		public static void Press(KeyCode key) {
			Input.key = key;
			Frame(step);
		}

		static List<MonoBehaviour> Behaviours() {
			return objects.ToList().Where(o => o.activeInHierarchy).SelectMany(o => o.components.ToList()).OfType<MonoBehaviour>().ToList();
		}

		static bool Kept(GameObject go) { return go.kept || (go.transform.parent != null && Kept(go.transform.parent.gameObject)); }

		static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.gameObject.activeInHierarchy; }

		static void Remove(Object obj) {
			if (obj.destroyed) {
				return;
			}
			obj.destroyed = true;
			if (obj is GameObject go) {
				foreach (Transform child in go.transform.children.ToList()) {
					Remove(child.gameObject);
				}
				go.components.ForEach(c => c.destroyed = true);
				go.transform.parent?.children.Remove(go.transform);
				objects.Remove(go);
			} else if (obj is Component c) {
				c.gameObject.components.Remove(c);
			}
		}

		internal static void Send(GameObject target, string method, params object[] args) {
			// A message that no script receives is dropped silently, unlike Unity's default
			// SendMessage, which logs an error.
			foreach (MonoBehaviour mb in target.components.OfType<MonoBehaviour>().ToList()) {
				Call(mb, method, args);
			}
		}

		// Calls a method of the script by name, whatever its access; an exception is logged, as
		// the engine logs it, and the frame goes on.
		static object Call(MonoBehaviour mb, string method, params object[] args) {
			for (Type t = mb.GetType(); t != null; t = t.BaseType) {
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
				if (m != null) {
					try {
						return m.Invoke(mb, args);
					} catch (TargetInvocationException e) {
						Log(mb, method, e.InnerException);
						return null;
					}
				}
			}
			return null;
		}

		static void Log(MonoBehaviour mb, string method, Exception e) {
			Debug.Log(e.GetType().Name + " in " + mb.GetType().Name + "." + method + ": " + e.Message);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, string method, params object[] args) {
			Coroutine c = new Coroutine { owner = owner, routine = (IEnumerator)Call(owner, method, args) };
			if (c.routine != null) {
				coroutines.Add(c);
				Step(c);
			}
			return c;
		}

		static void Step(Coroutine c) {
			bool more;
			try {
				more = c.routine.MoveNext();
			} catch (Exception e) {
				Log(c.owner, "coroutine", e);
				more = false;
			}
			if (!more) {
				coroutines.Remove(c);
				return;
			}
			c.frame = frameCount;
			// Any yielded value other than WaitForSeconds, a Coroutine included, resumes in the
			// next frame, whereas Unity waits for a yielded coroutine to finish.
			c.due = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}
	}
}
