using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: does the engine's part. Loads the main menu, then reads one command a line until the
/// input ends or the game quits: tap NAME, key NAME, wait SECONDS, shoot NAME. After each command
/// it runs one more frame and prints the screen: each active object that shows a sprite or a text.
/// </summary>
public static class Program {

	public static void Main () {
		Scenes.Add();
		Application.LoadLevel(0);
		Player.Frame(Player.step);
		Player.Frame(Player.step);
		Show();
		string line;
		while (!Player.quit && (line = Console.ReadLine()) != null) {
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) {
				continue;
			}
			string name = words.Length > 1 ? words[1].Trim() : "";
			GameObject target = GameObject.Find(name);
			Console.WriteLine("> " + line.Trim());
			if (words[0] == "tap" && target) {
				Player.Tap(target);
			} else if (words[0] == "key" && Enum.TryParse(name, true, out KeyCode key)) {
				Player.Press(key);
			} else if (words[0] == "wait" && float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
				Player.Wait(seconds);
			} else if (words[0] == "shoot" && target && target.GetComponent<AS_BulletHiter>() != null) {
				// As the kit's bullet does when it hits the object.
				target.GetComponent<AS_BulletHiter>().OnHit(new RaycastHit { point = target.transform.position }, null);
			} else {
				Console.WriteLine("Unknown command or name: " + line.Trim());
				continue;
			}
			if (!Player.quit) {
				Player.Frame(Player.step);
				Show();
			}
		}
	}

	static void Show () {
		var shown = Player.Objects.Where(o => o.activeInHierarchy).Select(o =>
			o.GetComponent<SpriteRenderer>()?.sprite != null ? o.name + " [" + o.GetComponent<SpriteRenderer>().sprite.name + "]"
			: o.GetComponent<TextMesh>() != null ? o.name + " \"" + o.GetComponent<TextMesh>().text?.Replace("\n", " ") + "\""
			: null).Where(s => s != null);
		Console.WriteLine("screen: " + string.Join(", ", shown));
	}
}
