using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests' one wiring helper: a fresh game (an empty world, the scripts' statics as at launch,
/// the output captured), the example's scenes, and the user's taps by name.
/// </summary>
static class Game {
	static StringWriter output;
	// The scripts' static fields as the game launched.
	static readonly (FieldInfo field, object value)[] launch = typeof(BulletHit).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral).Select(f => (f, f.GetValue(null))).ToArray();
	public static string Log { get { return output.ToString(); } }

	public static void Fresh () {
		Player.Reset();
		foreach (var (field, value) in launch) {
			field.SetValue(null, value);
		}
		output = new StringWriter();
		Console.SetOut(output);
	}

	// Loads the scene and runs its first frame.
	public static void Load (int index) {
		Application.LoadLevel(index);
		Player.Frame(Player.step);
		Player.Frame(Player.step);
	}

	public static void Open (int index) {
		Fresh();
		Scenes.Add();
		Load(index);
	}

	// From the menu, which makes the "Admob" object, into a level scene's mission.
	public static void Level (int index) {
		Open(0);
		Load(index);
		Tap("button_next");
	}

	public static GameObject Find (string name) { return GameObject.Find(name); }
	public static void Tap (string name) { Player.Tap(Find(name)); }
	public static T Script<T> () { return (T)(object)UnityEngine.Object.FindObjectOfType(typeof(T)); }
	public static string Shows (string name) { return Find(name).GetComponent<SpriteRenderer>().sprite.name; }
	public static int Count (string text) { return Log.Split(text).Length - 1; }
	public static int Objects (string name) { return Player.Objects.Count(o => o.name == name); }

	// A frame with the button going down over the object, and not up.
	public static void Down (string name) { Player.Down(Find(name)); }

	public static GameObject Make (string name, float x = 0, float y = 0, float z = 0) {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}
}
